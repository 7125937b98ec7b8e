/*
 * Provides a two-level map in which an outer dictionary keyed by K holds inner dictionaries keyed
 * by T. Add and the indexer setter upsert, while the indexer getter throws KeyNotFoundException
 * when either key is missing. Enumeration flattens the map into DoubleKeyPairValue triples, and
 * Equals compares both the keys and the values of two instances.
 */
using System;
using System.Collections.Generic;

namespace BriveZo.Business.Domain.Summaries
{
    public class DoubleKeyDictionary<K, T, V> : IEnumerable<DoubleKeyPairValue<K, T, V>>, IEquatable<DoubleKeyDictionary<K, T, V>>     
    {
        /// <summary>
        /// A working reference, assigned in Add to the inner dictionary being filled.
        /// </summary>
        private Dictionary<T, V> _innerDictionary;
        private Dictionary<K, Dictionary<T, V>> _outerDictionnary;

        public DoubleKeyDictionary()
        {
            OuterDictionary = new Dictionary<K, Dictionary<T, V>>();
        }

        private Dictionary<K, Dictionary<T, V>> OuterDictionary
        {
            get { return _outerDictionnary; }
            set { _outerDictionnary = value; }
        }

        /// <summary>
        /// Overwrites the value when the pair already exists, adds key2 to the existing inner
        /// dictionary when only key1 exists, and otherwise creates a new inner dictionary holding
        /// the pair.
        /// </summary>
        public void Add(K key1, T key2, V value)
        {
            if (OuterDictionary.ContainsKey(key1))
            {
                if (OuterDictionary[key1].ContainsKey(key2))
                {
                    OuterDictionary[key1][key2] = value;
                }
                else
                {
                    _innerDictionary = OuterDictionary[key1];
                    _innerDictionary.Add(key2, value);
                    OuterDictionary[key1]= _innerDictionary;
                }
            }
            else
            {
                _innerDictionary = new Dictionary<T, V>
                                       {
                                           {key2, value}
                                       };
                OuterDictionary.Add(key1, _innerDictionary);
            }
        }

        /// <summary>
        /// Reading throws KeyNotFoundException if key1 or key2 is missing; writing goes through Add
        /// and never throws for a missing key.
        /// </summary>
        public V this[K index1, T index2]
        {
            get { return OuterDictionary[index1][index2]; }
            set { Add(index1, index2, value); }
        }

        /// <summary>
        /// Yields a new triple per entry in Dictionary enumeration order, so changing a yielded
        /// triple does not change the map.
        /// </summary>
        public IEnumerator<DoubleKeyPairValue<K, T, V>> GetEnumerator()
        {
            foreach (KeyValuePair<K, Dictionary<T, V>> outer in OuterDictionary)
                foreach (KeyValuePair<T, V> inner in outer.Value)
                    yield return new DoubleKeyPairValue<K, T, V>(outer.Key, inner.Key, inner.Value);
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// Requires equal outer key counts, every outer key present in other, equal inner counts,
        /// and equal values under EqualityComparer&lt;V&gt;.Default. Because the counts match and
        /// every key is found, the key sets are identical. For example, {a:{x:1}} and {a:{x:2}} are
        /// not equal.
        /// </summary>
        public bool Equals(DoubleKeyDictionary<K, T, V> other)
        {
            if (OuterDictionary.Keys.Count != other.OuterDictionary.Keys.Count)
                return false;

            var isEqual = true;
            foreach (var outer in OuterDictionary)
            {
                if (!other.OuterDictionary.ContainsKey(outer.Key))
                {
                    isEqual = false;
                }
                if (!isEqual)
                    break;
                var inners = other.OuterDictionary[outer.Key];
                if (inners.Count != outer.Value.Count)
                    isEqual = false;
                foreach (KeyValuePair<T, V> inner in outer.Value)
                {
                    V otherValue;
                    if (!inners.TryGetValue(inner.Key, out otherValue) || !EqualityComparer<V>.Default.Equals(otherValue, inner.Value))
                    {
                        isEqual = false;    
                    }
                    if (!inners.ContainsKey(inner.Key))
                    {
                        isEqual = false;
                    }
                }
                if (!isEqual)
                    break;
            }
            return isEqual;
        }
    }
}
