/*
 * Pairs a selected and a compared AggregatedHistoryList under a name. It exposes each list's
 * Total, Maximum, Minimum and Average as decimals, along with the relative change from compared to
 * selected. Both lists must be set before any figure is read. Convert.ToDecimal turns a null
 * aggregate into 0, and every getter rescans its list.
 */
using System;

namespace BriveZo.Business.Domain.Summaries
{
    public class HistoryComparison
    {
        private AggregatedHistoryList _selected;
        private AggregatedHistoryList _compared;
        private string _name;

        public HistoryComparison()
        {
            
        }

        public AggregatedHistoryList Selected
        {
            get { return _selected; }
            set { _selected = value; }
        }

        public AggregatedHistoryList Compared
        {
            get { return _compared; }
            set { _compared = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public decimal TotalSelected
        {
            get { return Convert.ToDecimal(_selected.Total); }
        }

        public decimal TotalCompared
        {
            get { return Convert.ToDecimal(_compared.Total); }
        }

        /// <summary>
        /// Computes the ratio minus one, so selected 150 against compared 100 gives 0.5, a 50%
        /// rise. A compared value of 0 returns 0 instead of dividing by zero.
        /// </summary>
        public decimal TotalChange
        {
            get { return TotalCompared == 0 ? 0 : (TotalSelected / TotalCompared) - 1; }
        }

        public decimal MaximumSelected
        {
            get { return Convert.ToDecimal(_selected.Maximum); }
        }

        public decimal MaximumCompared
        {
            get { return Convert.ToDecimal(_compared.Maximum); }
        }

        /// <summary>
        /// Follows the same ratio rule, applied to the maxima.
        /// </summary>
        public decimal MaximumChange
        {
            get { return MaximumCompared == 0 ? 0 : (MaximumSelected / MaximumCompared) - 1; }
        }

        public decimal MinimumSelected
        {
            get { return Convert.ToDecimal(_selected.Minimum); }
        }

        public decimal MinimumCompared
        {
            get { return Convert.ToDecimal(_compared.Minimum); }
        }
        /// <summary>
        /// Follows the same ratio rule, applied to the minima.
        /// </summary>
        public decimal MinimumChange
        {
            get { return MinimumCompared == 0 ? 0 : (MinimumSelected / MinimumCompared) -1; }
        }

        public decimal AverageSelected
        {
            get
            {
                return Convert.ToDecimal(_selected.Average);
            }
        }

        public decimal AverageCompared
        {
            get
            {
                return Convert.ToDecimal(_compared.Average);
            }
        }

        /// <summary>
        /// Follows the same ratio rule, applied to the truncated integer averages.
        /// </summary>
        public decimal AverageChange
        {
            get { return AverageCompared == 0 ? 0 : (AverageSelected / AverageCompared) - 1; }
        }
    }
}
