// Stand-in for SharpMap (not served), a plain renderer: the world position under the mouse on a MapBox.
using System;
using SharpMap.Geometries;

namespace SharpMap.Forms
{
    public class MapMouseMoveEventArgs : EventArgs
    {
        public MapMouseMoveEventArgs(Point worldPos)
        {
            WorldPos = worldPos;
        }

        public Point WorldPos { get; private set; }
    }
}
