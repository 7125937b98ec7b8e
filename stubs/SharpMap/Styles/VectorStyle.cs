// Stand-in for SharpMap (not served), a plain renderer: how a layer's shapes are drawn: polygons filled with Fill and
// outlined with Outline when EnableOutline; points drawn as Symbol, or as a PointColor dot of PointSize pixels.
using System.Drawing;

namespace SharpMap.Styles
{
    public class VectorStyle
    {
        public VectorStyle()
        {
            Fill = Brushes.White;
            Outline = Pens.Black;
            PointColor = Brushes.Red;
            PointSize = 10f;
        }

        public Brush Fill { get; set; }
        public Pen Outline { get; set; }
        public bool EnableOutline { get; set; }
        public Brush PointColor { get; set; }
        public float PointSize { get; set; }
        public Image Symbol { get; set; }
    }
}
