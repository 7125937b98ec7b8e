/*
 * Orders AggregatedHistory objects by timestamp ascending. On equal timestamps, null keys come
 * first, and non-null keys sort in descending culture-sensitive string order.
 */
using System.Collections;

namespace BriveZo.Business.Domain.Summaries
{
    public class  AggregatedHistoryTimeStampComparer : IComparer
    {
        public AggregatedHistoryTimeStampComparer()
        {
            
        }

        public int Compare(object x, object y)
        {
            AggregatedHistory compareX = (AggregatedHistory)x;
            AggregatedHistory compareY = (AggregatedHistory)y;

            int result = compareX.TimeStamp.CompareTo(compareY.TimeStamp);
            if (result == 0)
            {
                if (compareX.Key == null)
                {
                    if (compareY.Key == null)
                        return 0;
                    return -1;
                }
                else
                {
                    if (compareY.Key == null)
                        return 1;
                    // The operands are reversed here, so "b" sorts before "a".
                    return compareY.Key.CompareTo(compareX.Key);
                }                
            }
            return result;
        }
    }
}
