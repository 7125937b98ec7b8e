/*
 * Holds reporting points with a timestamp, primary and secondary keys, four values and four
 * compared values, plus derived totals and percent changes, and a CollectionBase list of such
 * points that treats TimeStamp plus PrimaryKey as the identity of a point. Add, AddSum and AddAvg
 * first look for a point with the same identity and then merge into it, add to it or average into
 * it instead of appending. GroupSum and GroupAvg copy each point, truncate its timestamp to a
 * HistoryPrecision and feed the copy through AddSum or AddAvg, so points in the same bucket and
 * key combine. Fill and FillWithZeros insert missing points on a regular time grid for every key,
 * and three comparers order points by timestamp, total or value, breaking ties on primary key.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Drawing;

namespace BriveZo.Business.Domain.Reporting
{
    public class HistoricalData
    {
        public HistoricalData()
        { }

        #region Properties

        public DateTime TimeStamp { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// XmlIgnore keeps the bitmap out of XML serialization; every other public property is
        /// serialized.
        /// </summary>
        [XmlIgnore]
        public Bitmap BinaryData { get; set; }
        public string PrimaryKey { get; set; }
        public string SecondaryKey { get; set; }

        public double Value { get; set; }
        public double Value2 { get; set; }
        public double Value3 { get; set; }
        public double Value4 { get; set; }
        /// <summary>
        /// Sum of the four values, recomputed on each read.
        /// </summary>
        public double Total { get { return Value + Value2 + Value3 + Value4; } }

        public double ValueCompared { get; set; }
        public double Value2Compared { get; set; }
        public double Value3Compared { get; set; }
        public double Value4Compared { get; set; }
        public double TotalCompared { get { return ValueCompared + Value2Compared + Value3Compared + Value4Compared; } }

        /// <summary>
        /// Percent change against the compared value, e.g. Value 150 and ValueCompared 120 give 25.
        /// A compared value of zero, a negative one or NaN fails the &gt; 0 test and yields a fixed
        /// 100.
        /// </summary>
        public double ValueChange { get { if (!(ValueCompared > 0)) return 100; else return 100 * Value / ValueCompared - 100; } }
        public double Value2Change { get { if (!(Value2Compared > 0)) return 100; else return 100 * Value2 / Value2Compared - 100; } }
        public double Value3Change { get { if (!(Value3Compared > 0)) return 100; else return 100 * Value3 / Value3Compared - 100; } }
        public double Value4Change { get { if (!(Value4Compared > 0)) return 100; else return 100 * Value4 / Value4Compared - 100; } }
        public double TotalChange { get { if (!(TotalCompared > 0)) return 100; else return 100 * Total / TotalCompared - 100; } }

        /// <summary>
        /// Nested list that lets a point carry its own breakdown of points.
        /// </summary>
        public HistoricalDataList Details { get; set; }

        #endregion Properties


        #region Business Methods

        /// <summary>
        /// Fills gaps rather than overwriting: each reference field takes the other item's value
        /// only when this one is null, and each number takes the other's only when this one is
        /// exactly 0 and the other is positive. Example: this.Value 0 and item.Value 7 give 7,
        /// while this.Value 3 stays 3; negative values are never copied in.
        /// </summary>
        internal void MergeWith(HistoricalData item)
        {
            this.PrimaryKey = MergeObject(this.PrimaryKey, item.PrimaryKey);
            this.BinaryData = MergeObject(this.BinaryData, item.BinaryData);
            this.Description = MergeObject(this.Description, item.Description);
            this.Details = MergeObject(this.Details, item.Details);
            this.SecondaryKey = MergeObject(this.SecondaryKey, item.SecondaryKey);
            // DateTime is a value type and never null, so MergeObject always keeps this point's
            // own timestamp; GroupSum and GroupAvg therefore set TimeStamp before calling
            // MergeWith.
            this.TimeStamp = MergeObject(this.TimeStamp, item.TimeStamp);

            if (this.Value == 0 && item.Value > 0)
                this.Value = item.Value;

            if (this.Value2 == 0 && item.Value2 > 0)
                this.Value2 = item.Value2;

            if (this.Value3 == 0 && item.Value3 > 0)
                this.Value3 = item.Value3;

            if (this.Value4 == 0 && item.Value4 > 0)
                this.Value4 = item.Value4;


            if (this.ValueCompared == 0 && item.ValueCompared > 0)
                this.ValueCompared = item.ValueCompared;

            if (this.Value2Compared == 0 && item.Value2Compared > 0)
                this.Value2Compared = item.Value2Compared;

            if (this.Value3Compared == 0 && item.Value3Compared > 0)
                this.Value3Compared = item.Value3Compared;

            if (this.Value4Compared == 0 && item.Value4Compared > 0)
                this.Value4Compared = item.Value4Compared;
        }

        /// <summary>
        /// For value types first == null is always false, so first is returned unchanged.
        /// </summary>
        private static T MergeObject<T>(T first, T second)
        {
            // if first value is null then put the second, 
            // if second value is null then leave first value untouch it, 
            if (first == null && second != null)
                return second;
            return first;
        }

        #endregion


        public override string ToString()
        {
            return TimeStamp + " : " + Value;
        }

        /// <summary>
        /// Types not listed fall to default and leave the point unchanged.
        /// </summary>
        internal void SetValue(double data, HistoryDataValueType valueType)
        {
            switch (valueType)
            {

                case HistoryDataValueType.Value: { Value = data; break; }
                case HistoryDataValueType.Value2: { Value2 = data; break; }
                case HistoryDataValueType.Value3: { Value3 = data; break; }
                case HistoryDataValueType.Value4: { Value4 = data; break; }

                case HistoryDataValueType.ValueCompared: { ValueCompared = data; break; }
                case HistoryDataValueType.Value2Compared: { Value2Compared = data; break; }
                case HistoryDataValueType.Value3Compared: { Value3Compared = data; break; }
                case HistoryDataValueType.Value4Compared: { Value4Compared = data; break; }

                default: { return; }
            }
        }

        /// <summary>
        /// The default branch returns Value, which covers HistoryDataValueType.Value and any type
        /// not listed.
        /// </summary>
        internal double GetValue(HistoryDataValueType valueType)
        {
            switch (valueType)
            {

                default: return Value;
                case HistoryDataValueType.Value2: return Value2;
                case HistoryDataValueType.Value3: return Value3;
                case HistoryDataValueType.Value4: return Value4;

                case HistoryDataValueType.ValueCompared: return ValueCompared;
                case HistoryDataValueType.Value2Compared: return Value2Compared;
                case HistoryDataValueType.Value3Compared: return Value3Compared;
                case HistoryDataValueType.Value4Compared: return Value4Compared;

            }
        }
    }

    /// <summary>
    /// Points are kept as object references, so a point added to several lists, or changed after
    /// being added, is the same object everywhere.
    /// </summary>
    public class HistoricalDataList : System.Collections.CollectionBase
    {
        public HistoricalDataList()
        { }

        /// <summary>
        /// Returns the new index when the point is appended and 0 when it is merged into an
        /// existing point with MergeWith.
        /// </summary>
        public int Add(HistoricalData item)
        {
            // Linear scan for the same TimeStamp and PrimaryKey, so each Add costs time
            // proportional to the list length.
            HistoricalData toMerge = this.FindByUniqueID(item);

            if (toMerge == null)
                return base.List.Add(item);
            else
            {
                toMerge.MergeWith(item);
                return 0;
            }
        }

        /// <summary>
        /// On a match all eight values are added to the existing point; its keys, description and
        /// other fields stay as they are.
        /// </summary>
        public int AddSum(HistoricalData item)
        {
            HistoricalData toMerge = this.FindByUniqueID(item);

            if (toMerge == null)
                return base.List.Add(item);
            else
            {
                toMerge.Value += item.Value;
                toMerge.Value2 += item.Value2;
                toMerge.Value3 += item.Value3;
                toMerge.Value4 += item.Value4;

                toMerge.ValueCompared += item.ValueCompared;
                toMerge.Value2Compared += item.Value2Compared;
                toMerge.Value3Compared += item.Value3Compared;
                toMerge.Value4Compared += item.Value4Compared;

                return 0;
            }
        }

        /// <summary>
        /// count must be the number of points already averaged into the existing one, and the new
        /// mean is (new + old × count) / (count + 1). Example: old 10 with count 1 and new 4 give
        /// 7; then old 7 with count 2 and new 1 give 5. With no match the point is appended and
        /// count is ignored.
        /// </summary>
        public int AddAvg(HistoricalData item, int count)
        {
            HistoricalData toMerge = this.FindByUniqueID(item);

            if (toMerge == null)
                return base.List.Add(item);
            else
            {
                toMerge.Value = (item.Value + toMerge.Value * count) / (count + 1);
                toMerge.Value2 = (item.Value2 + toMerge.Value2 * count) / (count + 1);
                toMerge.Value3 = (item.Value3 + toMerge.Value3 * count) / (count + 1);
                toMerge.Value4 = (item.Value4 + toMerge.Value4 * count) / (count + 1);

                toMerge.ValueCompared = (item.ValueCompared + toMerge.ValueCompared * count) / (count + 1);
                toMerge.Value2Compared = (item.Value2Compared + toMerge.Value2Compared * count) / (count + 1);
                toMerge.Value3Compared = (item.Value3Compared + toMerge.Value3Compared * count) / (count + 1);
                toMerge.Value4Compared = (item.Value4Compared + toMerge.Value4Compared * count) / (count + 1);

                return 0;
            }
        }


        /// <summary>
        /// Overwrites PrimaryKey on every source point, so the caller's list sees the new key as
        /// well, and appends without the identity check, which can leave duplicates.
        /// </summary>
        public void Add(HistoricalDataList itemList, string key)
        {
            foreach (HistoricalData item in itemList)
            {
                item.PrimaryKey = key;
                List.Add(item);
            }
        }

        public void AddWithoutCheck(HistoricalData history)
        {
            List.Add(history);
        }

        public void Insert(int index, HistoricalData item)
        {
            List.Insert(index, item);
        }

        public void Remove(HistoricalData item)
        {
            base.List.Remove(item);
        }

        /// <summary>
        /// Matches only an exact timestamp down to the tick together with ordinal string equality
        /// of PrimaryKey, where two null keys count as equal.
        /// </summary>
        public HistoricalData FindByUniqueID(HistoricalData viewersSummary)
        {
            foreach (HistoricalData item in base.List)
                if (item.TimeStamp == viewersSummary.TimeStamp && item.PrimaryKey == viewersSummary.PrimaryKey)
                    return item;

            return null;
        }


        /// <summary>
        /// Lazily yields typed points in list order.
        /// </summary>
        public IEnumerable<HistoricalData> Items
        {
            get
            {
                for (int i = 0; i < List.Count; i++)
                    yield return List[i] as HistoricalData;
            }
        }


        /// <summary>
        /// Distinct primary keys in first-seen order, null included; builds a new list on each
        /// read.
        /// </summary>
        public IList<string> Keys
        {
            get
            {
                IList<string> keys = new List<string>();
                foreach (HistoricalData item in this)
                {
                    if (!keys.Contains(item.PrimaryKey))
                        keys.Add(item.PrimaryKey);

                }
                return keys;
            }
        }


        public bool Contains(HistoricalData item)
        {
            return base.List.Contains(item);
        }

        public int IndexOf(HistoricalData item)
        {
            return base.List.IndexOf(item);
        }

        public void CopyTo(HistoricalData[] array, int index)
        {
            base.List.CopyTo(array, index);
        }

        public HistoricalData this[int index]
        {
            get { return (HistoricalData)(base.List[index]); }
            set { base.List[index] = value; }
        }

        /// <summary>
        /// Returns the first point with this timestamp, whatever its key.
        /// </summary>
        public HistoricalData this[DateTime timeStamp]
        {
            get
            {
                foreach (HistoricalData item in base.List)
                    if (item.TimeStamp == timeStamp)
                        return item;

                return null;
            }
        }

        public HistoricalData this[DateTime timeStamp, string key]
        {
            get
            {
                foreach (HistoricalData item in base.List)
                    if (item.TimeStamp == timeStamp && item.PrimaryKey == key)
                        return item;

                return null;
            }
        }

        /// <summary>
        /// The description is upper-cased but name is not, so name must already be upper-case to
        /// match; a point with a null Description throws before later points are checked.
        /// </summary>
        public HistoricalData this[string name]
        {
            get
            {
                foreach (HistoricalData item in base.List)
                    if (item.Description.ToUpperInvariant() == name)
                        return item;
                return null;
            }
        }

        /// <summary>
        /// primary chooses whether PrimaryKey or SecondaryKey is compared; the first match is
        /// returned.
        /// </summary>
        public HistoricalData this[string key, bool primary]
        {
            get
            {
                if (primary)
                {
                    foreach (HistoricalData item in base.List)
                        if (item.PrimaryKey == key)
                            return item;
                }
                else
                {
                    foreach (HistoricalData item in base.List)
                        if (item.SecondaryKey == key)
                            return item;
                }

                return null;
            }
        }

        /// <summary>
        /// Removes points outside the inclusive range in two passes, because removing while
        /// enumerating the list would invalidate the enumerator; returns this same list.
        /// </summary>
        public HistoricalDataList Trim(DateTime from, DateTime to)
        {
            IList<HistoricalData> toRemove = new List<HistoricalData>();

            foreach (HistoricalData item in this)
                if (item.TimeStamp < from || item.TimeStamp > to)
                    toRemove.Add(item);

            foreach (HistoricalData item in toRemove)
                Remove(item);

            return this;
        }

        /// <summary>
        /// For every key, walks a grid that starts one period before from and steps by period up to
        /// to, inserting missing points that carry the last known Value forward. Points whose
        /// timestamps are off the grid are never matched. Example: from 10:00, to 10:30, period 10
        /// minutes, points 10:10=5 and 10:30=9 give new points 09:50=5, 10:00=5 and 10:20=5.
        /// </summary>
        public HistoricalDataList Fill(DateTime from, DateTime to, TimeSpan period)
        {
            from = from.Subtract(period); // reduce the initial date

            // Keys returns a fresh list, so the Add calls below do not disturb this loop.
            foreach (string key in Keys)
            {
                double lastValue = 0;

                // look for the first value in the period, or use the first -1 value
                for (DateTime dt = from; dt <= to; dt = dt.Add(period))
                {
                    if (this[dt, key] != null)
                    {
                        lastValue = this[dt, key].Value;
                        break;
                    }
                }

                // fill in the blanks with the last value
                for (DateTime dt = from; dt <= to; dt = dt.Add(period))
                {
                    if (this[dt, key] == null)
                    {
                        HistoricalData item = new HistoricalData();
                        item.TimeStamp = dt;
                        item.Value = lastValue;
                        item.PrimaryKey = key;
                        // The slot was empty, so this Add always appends rather than merges.
                        Add(item);
                    }
                    else
                        lastValue = this[dt, key].Value;
                }
            }

            return this;
        }

        /// <summary>
        /// Unlike Fill, the grid starts exactly at from, and new points get Value 0 with the other
        /// values left at their default of 0.
        /// </summary>
        public HistoricalDataList FillWithZeros(DateTime from, DateTime to, TimeSpan period)
        {


            foreach (string key in Keys)
            {

                // fill in the blanks with zeros
                for (DateTime dt = from; dt <= to; dt = dt.Add(period))
                {
                    if (this[dt, key] == null)
                    {
                        HistoricalData item = new HistoricalData();
                        item.TimeStamp = dt;
                        item.Value = 0;
                        item.PrimaryKey = key;
                        Add(item);
                    }
                }

            }

            return this;
        }

        /// <summary>
        /// The first point of each primary key goes into the result as the same object, so summing
        /// the later Values into it also changes that point in this list; the other values are not
        /// summed.
        /// </summary>
        public HistoricalDataList GroupSumByPrimaryKey()
        {
            HistoricalDataList result = new HistoricalDataList();

            foreach (HistoricalData item in this)
            {
                HistoricalData original = result[item.PrimaryKey, true];
                if (original != null)
                    original.Value = original.Value + item.Value;
                else
                    result.Add(item);
            }
            return result;
        }


        /// <summary>
        /// Sums Value and Value3 per primary key and adds 1 to Value2 for each further point.
        /// Example: three points with a key whose first point has Value2 0 end with Value2 2. As in
        /// GroupSumByPrimaryKey, the first point of each key is the object that gets changed.
        /// </summary>
        public HistoricalDataList GroupSumForATH()
        {
            HistoricalDataList result = new HistoricalDataList();

            foreach (HistoricalData item in this)
            {
                HistoricalData original = result[item.PrimaryKey, true];
                if (original != null)
                {
                    original.Value = original.Value + item.Value;
                    original.Value2 = original.Value2 + 1;
                    original.Value3 = original.Value3 + item.Value3;
                }
                else
                    result.Add(item);
            }
            return result;
        }

        /// <summary>
        /// Takes the first top points in the current order, so sort first, and writes the 1-based
        /// rank into Value4 of those same objects; a zero or negative top gives an empty list.
        /// </summary>
        public HistoricalDataList returnTop(int top)
        {
            HistoricalDataList result = new HistoricalDataList();

            if (this.Count > 0)
                for (int i = 0, c = Math.Min(top, this.Count); i < c; i++)
                {
                    HistoricalData data = this[i];
                    data.Value4 = i + 1;
                    result.Add(data);
                }

            return result;
        }

        /// <summary>
        /// Sums points that fall into the same truncated time bucket and primary key. Each point is
        /// copied into a fresh object first, so the source points are not changed; because
        /// MergeWith copies only positive numbers into the zeroed copy, negative values add
        /// nothing.
        /// </summary>
        public HistoricalDataList GroupSum(HistoryPrecision precision)
        {
            HistoricalDataList result = new HistoricalDataList();

            foreach (HistoricalData item in this)
            {
                HistoricalData reduced = new HistoricalData();
                // Set before MergeWith because MergeWith never replaces a timestamp.
                reduced.TimeStamp = item.TimeStamp;

                reduced.MergeWith(item);

                reduced.TimeStamp = Reduce(reduced.TimeStamp, precision);

                result.AddSum(reduced);
            }
            return result;
        }

        public HistoricalDataList GroupAvg(HistoryPrecision precision)
        {
            HistoricalDataList result = new HistoricalDataList();
            // Counts how many points have already been averaged into each bucket and key pair,
            // which AddAvg needs for its running mean.
            Dictionary<Tuple<DateTime, string>, int> counts = new Dictionary<Tuple<DateTime, string>, int>();

            foreach (HistoricalData item in this)
            {
                HistoricalData reduced = new HistoricalData();
                reduced.TimeStamp = item.TimeStamp;

                reduced.MergeWith(item);

                reduced.TimeStamp = Reduce(reduced.TimeStamp, precision);

                Tuple<DateTime, string> group = Tuple.Create(reduced.TimeStamp, reduced.PrimaryKey);
                // Example: values 2, 4 and 9 in one bucket give 2, then (4 + 2×1)/2 = 3, then (9 +
                // 3×2)/3 = 5, the plain mean.
                int count = counts.ContainsKey(group) ? counts[group] : 0;
                result.AddAvg(reduced, count);
                counts[group] = count + 1;
            }
            return result;
        }

        /// <summary>
        /// Truncates a timestamp to the start of its year, month, day, hour, minute or second; any
        /// other precision returns it unchanged. The DateTime constructors used here give Kind
        /// Unspecified and drop milliseconds.
        /// </summary>
        private DateTime Reduce(DateTime dt, HistoryPrecision precision)
        {
            switch (precision)
            {
                case HistoryPrecision.Years: { return new DateTime(dt.Year, 1, 1); }
                case HistoryPrecision.Seconds: { return new DateTime(dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, dt.Second); }
                default: { return dt; }
                case HistoryPrecision.Months: { return new DateTime(dt.Year, dt.Month, 1, 0, 0, 0); }
                case HistoryPrecision.Minutes: { return new DateTime(dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, 0); }
                case HistoryPrecision.Hours: { return new DateTime(dt.Year, dt.Month, dt.Day, dt.Hour, 0, 0); }
                case HistoryPrecision.Days: { return new DateTime(dt.Year, dt.Month, dt.Day, 0, 0, 0); }

            }
        }


        /// <summary>
        /// Sorts the inner ArrayList directly, whose sort is not stable, so points that compare
        /// equal may change order.
        /// </summary>
        public void Sort(System.Collections.IComparer comparer)
        {
            InnerList.Sort(comparer);
        }

        public void Reverse()
        {
            InnerList.Reverse();
        }

        public double Total
        {
            get
            {
                double converted = 0;
                foreach (HistoricalData item in this)
                    converted += item.Value;

                return converted;
            }
        }

        /// <summary>
        /// Starts from 0, so an empty list or one with only negative values reports 0.
        /// </summary>
        public double Maximum
        {
            get
            {
                double max = 0;
                foreach (HistoricalData item in this)
                    if (item.Value > max)
                        max = item.Value;

                return max;
            }
        }

        /// <summary>
        /// Starts from the first point's Value so negative minimums are found; an empty list gives
        /// 0.
        /// </summary>
        public double Minimum
        {
            get
            {
                double min = Count > 0 ? this[0].Value : 0;
                foreach (HistoricalData item in this)
                    if (item.Value < min)
                        min = item.Value;

                return min;
            }
        }

        /// <summary>
        /// An empty list divides 0 by 0 and returns NaN.
        /// </summary>
        public double Average
        {
            get
            {
                double sum = 0;
                foreach (HistoricalData item in this)
                    sum += item.Value;

                return Convert.ToDouble(sum / Count);
            }
        }


        /// <summary>
        /// Finds the latest timestamp and, when it is less than five minutes before the local
        /// current time, returns the sum of Values at that timestamp, each truncated to int.
        /// Example: two points at the latest time with 3.7 and 2.2 give 5. An empty or older list
        /// returns 0.
        /// </summary>
        public int LastCount
        {
            get
            {
                DateTime last = DateTime.MinValue;
                foreach (HistoricalData item in this)
                    if (last < item.TimeStamp)
                        last = item.TimeStamp;

                if (last < DateTime.Now.AddMinutes(-5))
                    return 0;

                int count = 0;

                foreach (HistoricalData item in this)
                    if (last == item.TimeStamp)
                        count += (int)item.Value;

                return count;
            }
        }

    }

    /// <summary>
    /// Orders by timestamp ascending, then puts a null key first, then orders non-null keys in
    /// descending culture-sensitive order.
    /// </summary>
    public class HistoricalDataTimeStampComparer : System.Collections.IComparer
    {

        public HistoricalDataTimeStampComparer()
            : base()
        {
        }

        public int Compare(object x, object y)
        {
            HistoricalData aux1 = (HistoricalData)x;
            HistoricalData aux2 = (HistoricalData)y;

            int result = aux1.TimeStamp.CompareTo(aux2.TimeStamp);
            if (result != 0)
                return result;
            else
                if (aux1.PrimaryKey == null)
                {
                    if (aux2.PrimaryKey == null)
                        return 0;
                    else
                        return -1;
                }
                else
                {
                    if (aux2.PrimaryKey == null)
                        return 1;
                    else
                        return aux2.PrimaryKey.CompareTo(aux1.PrimaryKey);
                }
        }
    }

    /// <summary>
    /// Orders by Total descending, breaking ties on primary key the same way as the timestamp
    /// comparer.
    /// </summary>
    public class HistoricalDataTotalDescendingComparer : System.Collections.IComparer
    {

        public HistoricalDataTotalDescendingComparer()
            : base()
        {
        }

        public int Compare(object x, object y)
        {
            HistoricalData aux1 = (HistoricalData)x;
            HistoricalData aux2 = (HistoricalData)y;

            int result = aux2.Total.CompareTo(aux1.Total);
            if (result != 0)
                return result;
            else
                if (aux1.PrimaryKey == null)
                {
                    if (aux2.PrimaryKey == null)
                        return 0;
                    else
                        return -1;
                }
                else
                {
                    if (aux2.PrimaryKey == null)
                        return 1;
                    else
                        return aux2.PrimaryKey.CompareTo(aux1.PrimaryKey);
                }
        }
    }

    /// <summary>
    /// With desc true this compares the first point's Value to the second's, which sorts ascending;
    /// with false it sorts descending. Ties are broken on primary key as in the other comparers.
    /// </summary>
    public class HistoricalDataValueComparer : System.Collections.IComparer
    {

        bool _desc;

        public HistoricalDataValueComparer(bool desc)
            : base()
        {
            _desc = desc;
        }

        public int Compare(object x, object y)
        {
            HistoricalData aux1 = (HistoricalData)x;
            HistoricalData aux2 = (HistoricalData)y;

            int result = 0;

            if (_desc)
                result = aux1.Value.CompareTo(aux2.Value);
            else
                result = aux2.Value.CompareTo(aux1.Value);
            if (result != 0)
                return result;
            else
                if (aux1.PrimaryKey == null)
                {
                    if (aux2.PrimaryKey == null)
                        return 0;
                    else
                        return -1;
                }
                else
                {
                    if (aux2.PrimaryKey == null)
                        return 1;
                    else
                        return aux2.PrimaryKey.CompareTo(aux1.PrimaryKey);
                }
        }
    }
}
