/*
 * Sorts Media objects in ascending order of their Sessions value; a null x or y throws when its
 * Sessions is read.
 */
using System;
using System.Collections.Generic;

namespace BriveZo.Business.Domain
{
    public class MediaSessionsComparer : IComparer<Media>
    {
        #region IComparer<Media> Members

        public MediaSessionsComparer()
	    {
	    }

        public int Compare(Media x, Media y)
        {
            return x.Sessions.CompareTo(y.Sessions);
        }

        #endregion
    }
}
