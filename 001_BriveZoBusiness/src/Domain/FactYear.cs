/*
 * Roots the statistics tree: twelve FactMonth buckets, each with its days, hours and minutes, and
 * a yearly total merged from the month totals. Months builds all twelve on first read. Fact merges
 * once and caches the result, so every minute must be filled before any Fact in the tree is read,
 * or the cached totals will miss later data.
 */
using System;
using System.Collections.Generic;

namespace BriveZo.Business.Domain
{
    public class FactYear
    {
        public FactYear()
        {
        }

        /// <summary>
        /// Year is only stored; nothing here reads it.
        /// </summary>
        public Int32 Year { get; set; }
        private FactMonth[] _month;
        private SessionFact _fact;

        public FactMonth[] Months
        {
            get
            {
                if (_month == null)
                {
                    _month = new FactMonth[12];
                    _month[0] = new FactMonth(31);
                    // February always gets 29 day slots, so a leap day has a place; in other years
                    // that slot stays empty.
                    _month[1] = new FactMonth(29);
                    _month[2] = new FactMonth(31);
                    _month[3] = new FactMonth(30);
                    _month[4] = new FactMonth(31);
                    _month[5] = new FactMonth(30);
                    _month[6] = new FactMonth(31);
                    _month[7] = new FactMonth(31);
                    _month[8] = new FactMonth(30);
                    _month[9] = new FactMonth(31);
                    _month[10] = new FactMonth(30);
                    _month[11] = new FactMonth(31);
                }
                return _month;
            }
        }

        public SessionFact Fact
        {
            get
            {
                if (_fact == null)
                {
                    _fact = new SessionFact();
                }
                else
                {
                    return _fact;
                }
                if (_month != null)
                {
                    IList<SessionFact> factList = new List<SessionFact>();
                    foreach (FactMonth factMonth in Months)
                    {
                        factList.Add(factMonth.Fact);
                    }
                    _fact = SessionFact.MergeAll(factList, true);
                }
                return _fact;
            }
        }
    }
}
