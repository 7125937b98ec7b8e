/*
 * Holds one mutable key-key-value triple produced by DoubleKeyDictionary enumeration. ToString
 * joins the three with hyphens, so 1, "x" and 5 give "1-x-5", and a null part becomes empty text.
 */
using System;

namespace BriveZo.Business.Domain.Summaries
{
    public class DoubleKeyPairValue<K, T, V>
    {
        private K _key1;
        private T _key2;
        private V _value;

        public DoubleKeyPairValue(K key1, T key2, V value)
        {
            Key1 = key1;
            Key2 = key2;
            Value = value;
        }

        public K Key1
        {
            get{ return _key1; }
            set{ _key1 = value; }
        }
        public T Key2
        {
            get{ return _key2; }
            set{ _key2 = value; }
        }
        public V Value
        {
            get{ return _value; }
            set{ _value = value; }
        }
        public override String ToString()
        {
            return Key1 + "-" + Key2 + "-" + Value;
        }
    }
}
