/*
 * Keeps an ordered collection of AggregatedHistory points, built on CollectionBase, where a point
 * is identified by its TimeStamp together with its Key, so each key forms its own series. The
 * single-item Add skips duplicates of that identity, while the keyed-list Add and AddWithoutCheck
 * append unconditionally. Trim removes points outside a range, and Fill and FillWithZeros add
 * missing points on a regular grid for every key present. Sort reorders the inner list, and Total,
 * Maximum, Minimum, Average and LastCount summarise the values. Every lookup is a linear scan, so
 * filling costs grow with the number of points times the number of grid steps.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace BriveZo.Business.Domain.Summaries
{
    public class AggregatedHistoryList : CollectionBase
    {
        public AggregatedHistoryList()
        {
            
        }

        /// <summary>
        /// Returns the index of the appended item, or 0 without adding when FindByUniqueID finds a
        /// point with the same timestamp and key.
        /// </summary>
        public int Add(AggregatedHistory item)
        {
            AggregatedHistory find = FindByUniqueID(item);
            return find == null ? List.Add(item) : 0;
        }

        /// <summary>
        /// Overwrites Key on every item of itemList; the items are the same objects, so the source
        /// list sees the new key too. Items are appended with no duplicate check.
        /// </summary>
        public void Add(AggregatedHistoryList itemList, string key)
        {
            foreach (AggregatedHistory value in itemList)
            {
                value.Key = key;
                List.Add(value);    
            }
        }

        public void AddWithoutCheck(AggregatedHistory history)
        {
            List.Add(history);
        }

        public void Insert(int index, AggregatedHistory item)
        {
            List.Insert(index, item);
        }

        public void Remove(AggregatedHistory item)
        {
            List.Remove(item);
        }

        /// <summary>
        /// Returns the first item whose TimeStamp and Key both equal the argument's, where two null
        /// keys count as equal, or null when there is no match.
        /// </summary>
        public AggregatedHistory FindByUniqueID(AggregatedHistory viewersSummary)
        {
            foreach (AggregatedHistory item in List)
            {
                if (item.TimeStamp == viewersSummary.TimeStamp && item.Key == viewersSummary.Key)
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// Builds a new list of distinct keys in order of first appearance; a null key is included
        /// once if any point has one.
        /// </summary>
        public IList<string> Keys
        {
            get
            {
                IList<string> keys = new List<string>();
                foreach (AggregatedHistory value in this)
                {
                    if (!keys.Contains(value.Key))
                    {
                        keys.Add(value.Key);            
                    }
                }
                return keys;
            }
        }

        public bool Contains(AggregatedHistory item)
        {
            return List.Contains(item);
        }

        public int IndexOf(AggregatedHistory item)
        {
            return List.IndexOf(item);
        }

        public void CopyTo(AggregatedHistory[] array, int index)
        {
            List.CopyTo(array, index);
        }

        public AggregatedHistory this[int index]
        {
            get { return (AggregatedHistory)List[index]; }
            set { List[index] = value; }
        }

        /// <summary>
        /// Matches on timestamp only, so with several keys it returns whichever point comes first
        /// in list order.
        /// </summary>
        public AggregatedHistory this[DateTime timeStamp]
        {
            get
            {
                foreach (AggregatedHistory item in List)
                {
                    if (item.TimeStamp == timeStamp)
                    {
                        return item;
                    }
                }
                return null;
            }
        }

        public AggregatedHistory this[DateTime timeStamp, string key]
        {
            get
            {
                foreach (AggregatedHistory item in List)
                {
                    if (item.TimeStamp == timeStamp && item.Key == key)
                    {
                        return item;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Keeps points with from &lt;= TimeStamp &lt;= to, both ends inclusive. Removals are
        /// collected first because changing the list inside foreach would invalidate the
        /// enumerator. The list is changed in place and returned.
        /// </summary>
        public AggregatedHistoryList Trim(DateTime from, DateTime to)
        {
            IList<AggregatedHistory> toRemove = new List<AggregatedHistory>();
            foreach (AggregatedHistory viewersSummary in this)
            {
                if (viewersSummary.TimeStamp < from || viewersSummary.TimeStamp > to)
                {
                    toRemove.Add(viewersSummary);
                }
            }
            foreach (AggregatedHistory viewersSummary in toRemove)
            {
                Remove(viewersSummary);
            }
            return this;
        }

        /// <summary>
        /// For each key, walks from `from` to `to` in steps of period. A missing slot gets the last
        /// value seen for that key, and that value is 0 until a real point appears. Example: key
        /// "a" has 10:00=5 and 10:20=7, with a 10-minute period from 10:00 to 10:30; 10:10 gets 5
        /// and 10:30 gets 7. Slots match only on exact timestamp equality. New points are appended,
        /// so call Sort afterwards for chronological order. period must be positive for the loop to
        /// end.
        /// </summary>
        public AggregatedHistoryList Fill(DateTime from, DateTime to, TimeSpan period, string format)
        {
            foreach (string key in Keys)
            {
                long? lastvalue = 0;
                for (var cursor = from; cursor <= to; cursor = cursor.Add(period))
                {
                    if (this[cursor, key] == null)
                    {
                        Add(new AggregatedHistory(cursor, lastvalue, format, key));
                    }
                    else
                    {
                        lastvalue = this[cursor, key].Value;
                    }
                }
            }
            return this;
        }

        /// <summary>
        /// Uses the same grid walk as Fill, but every missing slot gets 0 instead of a
        /// carried-forward value.
        /// </summary>
        public AggregatedHistoryList FillWithZeros(DateTime from, DateTime to, TimeSpan period, string format)
        {
            foreach (string key in Keys)
            {
                for (var cursor = from; cursor <= to; cursor = cursor.Add(period))
                {
                    if (this[cursor, key] == null)
                    {
                        Add(new AggregatedHistory(cursor, 0, format, key));
                    }
                }
            }
            return this;
        }

        /// <summary>
        /// Sorts InnerList directly, so CollectionBase's change hooks are not raised.
        /// AggregatedHistoryTimeStampComparer is one comparer that fits here.
        /// </summary>
        public void Sort(IComparer comparer)
        {
            InnerList.Sort(comparer);
        }

        /// <summary>
        /// An empty list gives 0. Adding a null Value makes the sum null, and it stays null, so one
        /// null point makes Total null.
        /// </summary>
        public long? Total
        {
            get
            {
                long? sum = 0;
                foreach (AggregatedHistory viewersSummary in this)
                {
                    sum += viewersSummary.Value;
                }
                return sum;
            }
        }

        /// <summary>
        /// Comparisons with null are false, so the first non-null Value seeds the maximum and later
        /// null Values are ignored. An empty list, or one where every Value is null, gives null.
        /// </summary>
        public long? Maximum
        {
            get
            {
                long? maximum = null;
                foreach (AggregatedHistory viewersSummary in this)
                {
                    if (viewersSummary.Value > maximum ||
                        !maximum.HasValue)
                    {
                        maximum = viewersSummary.Value;
                    }
                }
                return maximum;
            }
        }

        /// <summary>
        /// Mirrors Maximum: null Values never replace an existing minimum, and an empty list gives
        /// null.
        /// </summary>
        public long? Minimum
        {
            get
            {
                long? minimum = null;
                foreach (AggregatedHistory viewersSummary in this)
                {
                    if (viewersSummary.Value < minimum ||
                        !minimum.HasValue)
                    {
                        minimum = viewersSummary.Value;
                    }
                }
                return minimum;
            }
        }

        /// <summary>
        /// Uses integer division, so the result is truncated: values 10 and 11 give 21/2 = 10.
        /// Count includes null-valued points, and any null Value makes the result null.
        /// </summary>
        public long? Average
        {
            get
            {
                long? sum = 0;
                foreach (AggregatedHistory viewersSummary in this)
                {
                    sum += viewersSummary.Value;
                }
                return Count == 0 ? (long?)null : sum/Count;
            }
        }

        /// <summary>
        /// Finds the latest timestamp in the list. It returns 0 if that timestamp is more than five
        /// minutes before local DateTime.Now, which includes the empty list, where the timestamp
        /// stays at MinValue. Otherwise it sums the non-null Values of every key at that latest
        /// timestamp.
        /// </summary>
        public int LastCount
        { 
            get
            {
                DateTime lastTimeStamp = DateTime.MinValue;
                foreach (AggregatedHistory viewersSummary in this)
                {
                    if (lastTimeStamp < viewersSummary.TimeStamp)
                    {
                        lastTimeStamp = viewersSummary.TimeStamp;
                    }
                }

                if (lastTimeStamp < DateTime.Now.AddMinutes(-5))
                {
                    return 0;
                }

                var lastCount = 0;
                foreach (AggregatedHistory viewersSummary in this)
                {
                    if (lastTimeStamp == viewersSummary.TimeStamp &&
                        viewersSummary.Value != null)
                    {
                        lastCount += (int)viewersSummary.Value;
                    }
                }
                return lastCount;
            }
        }
    }
}
