/*
 * Collects the session facts of one minute, at most one per combination of country code, player
 * code and player version. Fact merges them into a total on its first read and caches it.
 */
using System.Collections.Generic;

namespace BriveZo.Business.Domain
{
    public class FactMinute
    {
        #region Member Variables

        private IList<SessionFact> _facts;
        private SessionFact _fact;

        #endregion

        public IList<SessionFact> Facts
        {
            get { return _facts; }
        }

        /// <summary>
        /// Searches linearly on the three codes with string ==, so matching is exact and
        /// case-sensitive; a miss appends a new fact that carries those codes.
        /// </summary>
        public SessionFact GetOrCreate(string countryCode, string playerCode, string playerVersion)
        {
            if (_facts == null)
            {
                _facts = new List<SessionFact>();
            }
            else
            {
                foreach (SessionFact factCheck in _facts)
                {
                    if (factCheck.CountryCode == countryCode && factCheck.PlayerCode == playerCode
                        && factCheck.PlayerVersion == playerVersion)
                    {
                        return factCheck;
                    }
                }
            }
            SessionFact fact = new SessionFact();
            fact.CountryCode = countryCode;
            fact.PlayerCode = playerCode;
            fact.PlayerVersion = playerVersion;
            _facts.Add(fact);
            return fact;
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
                // Facts stays null until GetOrCreate is first called; this level passes false to
                // MergeAll, where the higher levels pass true.
                _fact = SessionFact.MergeAll(Facts, false);
                return _fact;
            }
        }
    }
}
