/*
 * Holds one hour of statistics as 60 minute buckets, created on first read of Minutes, plus a
 * total. Fact merges the minute totals with MergeAll on its first read and caches the result, so
 * later changes to minutes are not reflected.
 */
using System.Collections.Generic;

namespace BriveZo.Business.Domain
{
    public class FactHour
    {
        #region Member Variables

        private FactMinute[] _minutes;
        private SessionFact _fact;

        #endregion

        public FactMinute[] Minutes
        {
            get
            {
                if (_minutes == null)
                {
                    _minutes = new FactMinute[60];
                    for (int i = 0; i < 60; i++)
                    {
                        _minutes[i] = new FactMinute();
                    }
                }
                return _minutes;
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
                // Without a prior read of Minutes there are no buckets, and the total stays an
                // empty SessionFact.
                if (_minutes != null)
                {
                    IList<SessionFact> factList = new List<SessionFact>();
                    foreach (FactMinute factMinute in Minutes)
                    {
                        factList.Add(factMinute.Fact);
                    }
                    _fact = SessionFact.MergeAll(factList, true);
                }
                return _fact;
            }
        }
    }
}
