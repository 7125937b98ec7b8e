/*
 * Holds four values of independent types as one mutable, serializable object with value equality,
 * so it can be used as a dictionary key. Equality compares the four fields pairwise. The hash sums
 * the fields' hashes with different multipliers, so equal instances always get equal hashes.
 */
using System;

namespace BriveZo.Business.Domain.Base
{
    [Serializable]
    public class Quatro<TFirst, TSecond, TThird, TFourth>
    {
        public Quatro()
        {
            
        }

        public Quatro(TFirst first, TSecond second, TThird third, TFourth fourth)
        {
            this.first = first;
            this.second = second;
            this.third = third;
            this.fourth = fourth;
        }

        private TFirst first;
        public TFirst First
        {
            get { return first; }
            set { first = value; }
        }

        private TSecond second;
        public TSecond Second
        {
            get { return second; }
            set { second = value; }
        }

        private TThird third;
        public TThird Third
        {
            get { return third; }
            set { third = value; }
        }

        private TFourth fourth;
        public TFourth Fourth
        {
            get { return fourth; }
            set { fourth = value; }
        }

        public override bool Equals(object obj)
        {
            // The same reference is equal; null or a different generic type fails the cast and is
            // unequal.
            if (this == obj)
                return true;

            Quatro<TFirst, TSecond, TThird, TFourth> that 
                = obj as Quatro<TFirst, TSecond, TThird, TFourth>;

            if (that == null)
                return false;

            return object.Equals(first, that.first) &&
                   object.Equals(second, that.second) &&
                   object.Equals(third, that.third) &&
                   object.Equals(fourth,that.fourth);
        }

        public override int GetHashCode()
        {
            // Null fields add 0 and the others are scaled before summing; for ints (1,2,3,4) this
            // gives 1 + 2*29 + 3*69 + 4*99 = 662.
            return ((first != null ? first.GetHashCode() : 0) ) +
                   ((second != null ? second.GetHashCode() * 29 : 0) ) +
                   ((third != null ? third.GetHashCode() * 69 : 0)) +
                   ((fourth != null ? fourth.GetHashCode() * 99 : 0) );
        }
    }
}
