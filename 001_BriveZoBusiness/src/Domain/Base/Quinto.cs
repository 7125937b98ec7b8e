/*
 * Holds five values of independent types as one mutable, serializable object with value equality,
 * so it can be used as a dictionary key. Equality compares the five fields pairwise. The hash sums
 * the fields' hashes with different multipliers, so equal instances always get equal hashes.
 */
using System;

namespace BriveZo.Business.Domain.Base
{
    [Serializable]
    public class Quinto<TFirst, TSecond, TThird, TFourth, TFifth>
    {
        public Quinto()
        {
            
        }

        public Quinto(TFirst first, TSecond second, TThird third, TFourth fourth, TFifth fifth)
        {
            this.first = first;
            this.second = second;
            this.third = third;
            this.fourth = fourth;
            this.fifth = fifth;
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

        private TFifth fifth;
        public TFifth Fifth
        {
            get { return fifth; }
            set { fifth = value; }
        }

        public override bool Equals(object obj)
        {
            // The same reference is equal; null or a different generic type fails the cast and is
            // unequal.
            if (this == obj)
                return true;

            Quinto<TFirst, TSecond, TThird, TFourth, TFifth> that 
                = obj as Quinto<TFirst, TSecond, TThird, TFourth, TFifth>;

            if (that == null)
                return false;

            // object.Equals treats two null fields as equal and compares non-null fields with
            // their own Equals.
            return object.Equals(first, that.first) &&
                   object.Equals(second, that.second) &&
                   object.Equals(third, that.third) &&
                   object.Equals(fourth, that.fourth) &&
                   object.Equals(fifth, that.fifth);
        }

        public override int GetHashCode()
        {
            // Uses the four-value scheme plus the fifth hash times 12; for ints (1,2,3,4,5) this
            // gives 1 + 58 + 207 + 396 + 60 = 722.
            return ((first != null ? first.GetHashCode() : 0) ) +
                   ((second != null ? second.GetHashCode() * 29 : 0) ) +
                   ((third != null ? third.GetHashCode() * 69 : 0)) +
                   ((fourth != null ? fourth.GetHashCode() * 99 : 0) ) +
                   ((fifth != null ? fifth.GetHashCode() * 12 : 0) );
        }

    }
}
