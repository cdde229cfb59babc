using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using Licensing2;

namespace SystemInfo {
  internal sealed partial class CryptoDispatcher {
    internal sealed partial class IndexedDictionary : IDictionary, ICollection, IEnumerable {

      public ICollection Values {
        get {
          ArrayList arrayList = new ArrayList();
          for (int num = 0; num < ((ArrayList)entryList).Count; num++) {
            DictionaryEntry dictionaryEntry = (DictionaryEntry)((ArrayList)entryList)[num];
            arrayList.Add(dictionaryEntry.Value);
          }
          return arrayList;
        }
      }

      public object SyncRoot => this;

      public void Add(object key, object value) {
        ((Hashtable)hashtable).Add(key, value);
        ((ArrayList)entryList).Add(new DictionaryEntry(key, value));
      }

      public void Clear() {
        ((Hashtable)hashtable).Clear();
        ((ArrayList)entryList).Clear();
      }

      public bool Contains(object key) => ((Hashtable)hashtable).Contains(key);

      public void CopyTo(Array array, int index) {
        ((Hashtable)hashtable).CopyTo(array, index);
      }

      public void CopyTo2(DictionaryEntry[] array, int index) {
        ((Hashtable)hashtable).CopyTo(array, index);
      }

      public void Insert(int index, object key, object value) {
        if (index > Count) {
          throw new ArgumentOutOfRangeException(Localization.StringTable.hlkq7NtrdK(10706));
        }
        ((Hashtable)hashtable).Add(key, value);
        ((ArrayList)entryList).Insert(index, new DictionaryEntry(key, value));
      }

      public void Remove(object key) {
        ((Hashtable)hashtable).Remove(key);
        int index = IndexOfKey(key);
        if (index >= 0) {
          ((ArrayList)entryList).RemoveAt(index);
        }
      }

      public void RemoveAt(int index) {
        if (index >= Count) {
          throw new ArgumentOutOfRangeException((string)GetResourceString(10706));
        }
        DictionaryEntry dictionaryEntry = (DictionaryEntry)((ArrayList)entryList)[index];
        ((Hashtable)hashtable).Remove(dictionaryEntry.Key);
        ((ArrayList)entryList).RemoveAt(index);
      }

      public IEnumerator GetEnumerator() => new OrderedDictionaryEnumerator((ArrayList)entryList);

      public IEnumerator iMPnJDXlis() => GetEnumerator();

      IDictionaryEnumerator IDictionary.GetEnumerator() => new OrderedDictionaryEnumerator((ArrayList)entryList);

      IEnumerator IEnumerable.GetEnumerator() => new OrderedDictionaryEnumerator((ArrayList)entryList);

      private int IndexOfKey(object key) {
        for (int num = 0; num < ((ArrayList)entryList).Count; num++) {
          DictionaryEntry dictionaryEntry = (DictionaryEntry)((ArrayList)entryList)[num];
          if (dictionaryEntry.Key.Equals(key)) {
            return num;
          }
        }
        return -1;
      }

      public IndexedDictionary() {
        InitializeResources();
        InitializeRuntime();
        hashtable = new Hashtable();
        entryList = new ArrayList();
      }

      internal static bool IsSlotEmpty() => defaultSlot == null;

      internal static IndexedDictionary GetCachedInstance() => (IndexedDictionary)defaultSlot;

      internal static object GetResourceString(int a) => Localization.StringTable.hlkq7NtrdK(a);

      internal static void InitializeResources() {
        Localization.StringTable.FIhqKk7tvL();
      }

      internal static void InitializeRuntime() {
        Bootstrapper.Initializer.k998bJqzh5uKx();
      }
    }

    internal sealed class OrderedDictionaryEnumerator : IDictionaryEnumerator, IEnumerator {
      private int position;

      private ArrayList list;

      internal OrderedDictionaryEnumerator(ArrayList list) {
        InitializeEnumerator();
        Bootstrapper.Initializer.k998bJqzh5uKx();
        position = -1;
        this.list = list;
      }

      object IEnumerator.Current {
        get {
          if (position < 0 || position >= list.Count) {
            throw new InvalidOperationException();
          }
          return list[position];
        }
      }

      [SpecialName]
      public DictionaryEntry GetCurrentEntry() {
        if (position < 0 || position >= list.Count) {
          throw new InvalidOperationException();
        }
        return (DictionaryEntry)list[position];
      }

      public DictionaryEntry Entry => GetCurrentEntry();

      public object Key => Entry.Key;

      public object Value => Entry.Value;

      public bool MoveNext() {
        position++;
        if (position >= list.Count) {
          return false;
        }
        return true;
      }

      public void Reset() {
        position = -1;
      }

      internal static void InitializeEnumerator() {
        Localization.StringTable.FIhqKk7tvL();
      }
    }

  }
}
