/*
 * Keeps key/value pairs in the order they were added while still allowing lookup by key.
 * InsertionOrderedMap holds each pair twice: in a Hashtable for lookup by key, and as a
 * DictionaryEntry in an ArrayList that fixes its position. Every method that changes the map
 * updates both stores. Reads by key go to the Hashtable, while Keys, Values, positional access and
 * enumeration walk the list. InsertionOrderedMapEnumerator steps through that same list by index,
 * so it yields pairs in list order.
 */
namespace HardwareInfo
{
    using System;
    using System.Collections;
    internal sealed partial class LicenseStore
    {
        /// <summary>
        /// Invariant: indexByKey and entries hold the same keys with the same values. Count reads
        /// the list and Contains reads the Hashtable, so if the two drifted apart they would
        /// disagree.
        /// </summary>
        internal sealed class InsertionOrderedMap : IDictionary, ICollection, IEnumerable
        {
            /// <summary>
            /// Fetches a numbered message from the shared string table; the methods here use it as
            /// exception text.
            /// </summary>
            internal static object GetMessage(int e)
            {
                return ResourceResolver.StringTable.L3hoFlcqP6(e);
            }
            public object GetKeyAt(int e)
            {
                DictionaryEntry x = (DictionaryEntry)this.entries[e];
                return x.Value;
            }
            public void SetValueAt(int e, object o)
            {
                // Rejects negative and too-large positions before either store is touched, so a
                // bad index changes nothing.
                if (e < 0 || e >= this.Count)
                {
                    throw new System.ArgumentOutOfRangeException(
                           (string)GetMessage(5014));
                }
                // DictionaryEntry is a struct, so the pair is rebuilt with the old key and stored
                // back rather than edited in place. The key and its position stay the same.
                DictionaryEntry y = (DictionaryEntry)this.entries[e];
                object x = y.Key;
                this.entries[e] = new DictionaryEntry(x, o);
                this.indexByKey[x] = o;
            }
            public int Count
            {
                get
                {
                    return this.entries.Count;
                }
            }
            public bool IsFixedSize
            {
                get
                {
                    return false;
                }
            }
            public bool IsReadOnly
            {
                get
                {
                    return false;
                }
            }
            public bool IsSynchronized
            {
                get
                {
                    return false;
                }
            }
            public object this[object e]
            {
                get
                {
                    return this.indexByKey[e];
                }
                set
                {
                    // An existing key keeps its position: the Hashtable value is replaced, and the
                    // list entry found by IndexOfKey is rebuilt at the same index. A new key is
                    // appended through Add.
                    if (this.indexByKey.Contains(e))
                    {
                        this.indexByKey[e] = value;
                        this.entries[IndexOfKey(e)] = new DictionaryEntry(e, value);
                    }
                    else
                    {
                        Add(e, value);
                    }
                }
            }
            public ICollection Keys
            {
                get
                {
                    // Builds a fresh list on each call, in insertion order. Later changes to the
                    // map do not show up in a list already returned.
                    ArrayList e = new ArrayList();
                    for (int o = 0; o < this.entries.Count; o++)
                    {
                        DictionaryEntry y = (DictionaryEntry)this.entries[o];
                        e.Add(y.Key);
                    }
                    return e;
                }
            }
            public ICollection Values
            {
                get
                {
                    ArrayList e = new ArrayList();
                    for (int o = 0; o < this.entries.Count; o++)
                    {
                        DictionaryEntry y = (DictionaryEntry)this.entries[o];
                        e.Add(y.Value);
                    }
                    return e;
                }
            }
            public object SyncRoot
            {
                get
                {
                    return this;
                }
            }
            public void Add(object e, object o)
            {
                // The Hashtable is updated first, so a duplicate key makes Hashtable.Add throw
                // ArgumentException before the list is changed, and both stores stay in step.
                this.indexByKey.Add(e, o);
                this.entries.Add(new DictionaryEntry(e, o));
            }
            public void Clear()
            {
                this.indexByKey.Clear();
                this.entries.Clear();
            }
            public bool Contains(object e)
            {
                return this.indexByKey.Contains(e);
            }
            public void CopyTo(System.Array e, int o)
            {
                this.indexByKey.CopyTo(e, o);
            }
            public void CopyEntriesTo(DictionaryEntry[] e, int o)
            {
                this.indexByKey.CopyTo(e, o);
            }
            public void InsertPairAt(int e, object o, object x)
            {
                // A position equal to Count is allowed and appends. For example, after Add("a",1)
                // and Add("b",2), InsertPairAt(0,"c",3) makes Keys return c, a, b.
                if (e > this.Count)
                {
                    throw new System.ArgumentOutOfRangeException(
                          (string)GetMessage(5014));
                }
                // Same order as in Add: a duplicate key throws here, before anything is inserted
                // into the list.
                this.indexByKey.Add(o, x);
                this.entries.Insert(e, new DictionaryEntry(o, x));
            }
            public void Remove(object e)
            {
                // For an absent key, the Hashtable is left unchanged and IndexOfKey returns -1, so
                // the call does nothing rather than throwing.
                this.indexByKey.Remove(e);
                int index = IndexOfKey(e);
                if (index >= 0)
                {
                    this.entries.RemoveAt(index);
                }
            }
            public void RemoveAt(int e)
            {
                if (e >= Count)
                {
                    throw new System.ArgumentOutOfRangeException(
                          (string)ResourceResolver.StringTable.L3hoFlcqP6(5014));
                }
                // The key is read from the list entry so that the matching Hashtable entry can be
                // removed before the list slot itself.
                DictionaryEntry x = (DictionaryEntry)this.entries[e];
                this.indexByKey.Remove(x.Key);
                this.entries.RemoveAt(e);
            }
            public IEnumerator GetEnumerator2()
            {
                // Returns the same enumerator type as the two interface methods, and all three
                // walk the live entries list.
                return new InsertionOrderedMapEnumerator(this.entries);
            }
            IDictionaryEnumerator IDictionary.GetEnumerator()
            {
                return new InsertionOrderedMapEnumerator(this.entries);
            }
            IEnumerator IEnumerable.GetEnumerator()
            {
                return new InsertionOrderedMapEnumerator(this.entries);
            }
            private int IndexOfKey(object e)
            {
                // Linear scan calling Equals on each stored key, so its cost grows with Count. The
                // first match is the only one, because the Hashtable rejects duplicate keys.
                for (int o = 0; o < this.entries.Count; o++)
                {
                    DictionaryEntry x = (DictionaryEntry)this.entries[o];
                    if (x.Key.Equals(e))
                    {
                        return o;
                    }
                }
                return -1;
            }
            public InsertionOrderedMap()
            {
                this.indexByKey = new System.Collections.Hashtable();
                this.entries = new System.Collections.ArrayList();
            }
            private Hashtable indexByKey;
            private ArrayList entries;
        }
        internal sealed class InsertionOrderedMapEnumerator : System.Collections.IDictionaryEnumerator, System.Collections.IEnumerator
        {
            /// <summary>
            /// Holds a reference to the map's list rather than a copy, so changes made to the map
            /// during enumeration are seen by later MoveNext and Current calls. Position -1 means
            /// before the first item.
            /// </summary>
            internal InsertionOrderedMapEnumerator(ArrayList e)
            {
                this.position = -1;
                this.list = e;
            }
            object System.Collections.IEnumerator.Current
            {
                get
                {
                    // Valid only after a MoveNext that returned true; before the first MoveNext or
                    // past the last item it throws.
                    if (this.position < 0 || this.position >= this.list.Count)
                    {
                        throw new System.InvalidOperationException();
                    }
                    return this.list[this.position];
                }
            }
            public DictionaryEntry GetEntry()
            {
                if (this.position < 0 || this.position >= this.list.Count)
                {
                    throw new System.InvalidOperationException();
                }
                return (DictionaryEntry)this.list[this.position];
            }
            public DictionaryEntry Entry
            {
                get
                {
                    return GetEntry();
                }
            }
            public object Key
            {
                get
                {
                    DictionaryEntry e = Entry;
                    return e.Key;
                }
            }
            public object Value
            {
                get
                {
                    DictionaryEntry o = Entry;
                    return o.Value;
                }
            }
            public bool MoveNext()
            {
                // Keeps advancing past the end. Once position reaches Count, every further call
                // returns false, and Current, Entry, Key and Value throw.
                this.position++;
                return this.position < this.list.Count;
            }
            public void Reset()
            {
                this.position = -1;
            }
            private int position;
            private ArrayList list;
        }
    }
}
