/*
 * Holds one month of statistics as one bucket per day plus a merged total. The day count is fixed
 * at construction, and Days builds that many FactDay objects on first read. The parameterless
 * constructor leaves the count at 0, which gives an empty Days array. Fact merges the day totals
 * once and caches the result.
 */
using System.Collections.Generic;

namespace BriveZo.Business.Domain
{
    public class FactMonth
    {
        #region Member Variables

        private int _numberOfDays;
        private FactDay[] _days;
        private SessionFact _fact;

        #endregion

        #region Constructors

        public FactMonth()
        {
        }

        public FactMonth(int days)
        {
            _numberOfDays = days;
        }

        #endregion

        #region Public Properties

        public FactDay[] Days
        {
            get
            {
                if (_days == null)
                {
                    _days = new FactDay[_numberOfDays];
                    for(int i = 0; i < _numberOfDays; i++)
                    {
                        _days[i] = new FactDay();
                    }
                }
                return _days;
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
                // If Days was never read, the cached total stays an empty SessionFact.
                if (_days != null)
                {
                    IList<SessionFact> factList = new List<SessionFact>();
                    foreach (FactDay factDay in Days)
                    {
                        factList.Add(factDay.Fact);
                    }
                    _fact = SessionFact.MergeAll(factList, true);
                }
                return _fact;
            }
        }


        #endregion
    }
}
