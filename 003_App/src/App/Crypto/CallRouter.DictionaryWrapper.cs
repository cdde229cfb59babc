using System;
using System.Collections;

namespace App.Crypto
{
    internal sealed partial class CallRouter
    {
        /// <summary>
        /// A dictionary that keeps its entries in the order they were added: a Hashtable for the
        /// lookups (inner) and a list of DictionaryEntry for the order (entries).
        /// </summary>
        internal sealed partial class DictionaryWrapper
        {
            public DictionaryWrapper()
            {
                inner = new Hashtable();
                entries = new ArrayList();
            }

            public ICollection Keys
            {
                get
                {
                    ArrayList keys = new ArrayList();
                    foreach (DictionaryEntry entry in (ArrayList)entries)
                        keys.Add(entry.Key);
                    return keys;
                }
            }

            public ICollection Values
            {
                get
                {
                    ArrayList values = new ArrayList();
                    foreach (DictionaryEntry entry in (ArrayList)entries)
                        values.Add(entry.Value);
                    return values;
                }
            }

            public object SyncRoot => this;

            public void Add(object key, object value)
            {
                // The Hashtable throws on a null or repeated key before the list changes.
                ((IDictionary)inner).Add(key, value);
                ((ArrayList)entries).Add(new DictionaryEntry(key, value));
            }

            public void Clear()
            {
                ((IDictionary)inner).Clear();
                ((ArrayList)entries).Clear();
            }

            public bool Contains(object key) => ((IDictionary)inner).Contains(key);

            public void CopyTo(Array array, int index) => ((ArrayList)entries).CopyTo(array, index);

            public void Remove(object key)
            {
                ((IDictionary)inner).Remove(key);
                int index = IndexOfKey(key);
                if (index >= 0)
                    ((ArrayList)entries).RemoveAt(index);
            }

            private int IndexOfKey(object key)
            {
                for (int index = 0; index < Count; index++)
                    if (((DictionaryEntry)((ArrayList)entries)[index]).Key.Equals(key))
                        return index;
                return -1;
            }

            /// <summary>The entries in the order they were added.</summary>
            public IDictionaryEnumerator GetEnumerator()
            {
                return new OrderedEnumerator((ArrayList)entries);
            }

            IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

            private sealed class OrderedEnumerator : IDictionaryEnumerator
            {
                private readonly IEnumerator list;

                public OrderedEnumerator(ArrayList entries)
                {
                    list = entries.GetEnumerator();
                }

                public DictionaryEntry Entry => (DictionaryEntry)list.Current;

                public object Key => Entry.Key;

                public object Value => Entry.Value;

                public object Current => list.Current;

                public bool MoveNext() => list.MoveNext();

                public void Reset() => list.Reset();
            }
        }
    }
}
