/*
 * Keeps values reachable both by key and by position: a list holds the keys in an order callers
 * can change, and a dictionary maps each key to its value. Position indexing, enumeration and
 * ToArray all walk the key list, so Sort and Reverse reorder the values without moving them.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace CmnLib.Collections
{
    internal class HashList<TKey, TValue> : IEnumerable<TValue>
    {
        /// <summary>
        /// Mirrors the dictionary's keys in their current order; Add, Remove and Clear update both
        /// together.
        /// </summary>
        private List<TKey> _keys;
        private Dictionary<TKey, TValue> _values;

        public TValue this[int index] { get { return _values[_keys[index]]; } set { _values[_keys[index]] = value; } }

        public TValue this[TKey key] { get { return _values[key]; } set { _values[key] = value; } }
        public int Count { get { return _keys.Count; } }

        public HashList()
        {
            _keys = new List<TKey>();
            _values = new Dictionary<TKey, TValue>();
        }

        public HashList(int capacity)
        {
            _keys = new List<TKey>(capacity);
            _values = new Dictionary<TKey, TValue>(capacity);
        }

        public void Add(TKey key, TValue value)
        {
            // The dictionary is updated first so a duplicate key throws before the list changes.
            _values.Add(key, value);
            _keys.Add(key);
        }

        public bool Remove(int index)
        {
            // The list entry is dropped only if the dictionary held the key found at that index.
            bool ret = _values.Remove(_keys[index]);
            if (ret) _keys.RemoveAt(index);
            return ret;
        }

        public bool Remove(TKey key)
        {
            bool ret = _values.Remove(key);
            // Removing from the list is a linear scan for the key.
            if (ret) _keys.Remove(key);
            return ret;
        }

        public void Clear()
        {
            _values.Clear();
            _keys.Clear();
        }

        public bool ContainsKey(TKey key)
        {
            return _values.ContainsKey(key);
        }

        public int IndexOf(TKey key)
        {
            return _keys.IndexOf(key);
        }

        public TValue[] ToArray()
        {
            TValue[] ret = new TValue[_keys.Count];
            for (int i = 0; i < _keys.Count; ++i) { ret[i] = _values[_keys[i]]; }
            return ret;
        }

        public IEnumerator<TValue> GetEnumerator()
        {
            foreach (TKey key in _keys) { yield return _values[key]; }
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public void Sort()
        {
            // Only the keys are sorted, which changes what position access and enumeration return;
            // with no comparer TKey's default ordering is used, e.g. keys 5, 1, 3 yield values in
            // key order 1, 3, 5.
            _keys.Sort();
        }

        public void Sort(Comparison<TKey> comparison)
        {
            _keys.Sort(comparison);
        }

        public void Sort(IComparer<TKey> comparer)
        {
            _keys.Sort(comparer);
        }

        public void Reverse()
        {
            _keys.Reverse();
        }
    }
}
