/*
 * Holds one day of statistics as 24 hour buckets plus a total built from them. Hours creates all
 * 24 buckets on first read. Fact merges the hour totals once and caches the result, so the hours
 * must be filled before Fact is first read.
 */
using System.Collections.Generic;

namespace BriveZo.Business.Domain
{
    public class FactDay
    {
        #region Member Variables

        private FactHour[] _hours;
        private SessionFact _fact;

        #endregion

        #region Public Properties

        public FactHour[] Hours
        {
            get
            {
                if (_hours == null)
                {
                    _hours = new FactHour[24];
                    for (int i = 0; i < 24; i++)
                    {
                        _hours[i] = new FactHour();
                    }
                }
                return _hours;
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
                // If Hours was never read, the cached total stays an empty SessionFact.
                if (_hours != null)
                {
                    IList<SessionFact> factList = new List<SessionFact>();
                    foreach (FactHour factHour in Hours)
                    {
                        factList.Add(factHour.Fact);
                    }
                    // The merge also reads each hour's Fact, which caches that hour's total in
                    // turn.
                    _fact = SessionFact.MergeAll(factList, true);
                }
                return _fact;
            }
        }

        #endregion
    }
}
