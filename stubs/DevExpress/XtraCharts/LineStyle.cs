// Stand-in for DevExpress (not served): a plain chart drawn with System.Drawing.
namespace DevExpress.XtraCharts
{
    public class LineStyle
    {
        public LineStyle()
        {
            DashStyle = DashStyle.Solid;
            Thickness = 1;
        }

        public DashStyle DashStyle { get; set; }

        public int Thickness { get; set; }

        internal System.Drawing.Pen CreatePen(System.Drawing.Color color)
        {
            var pen = new System.Drawing.Pen(color, System.Math.Max(1, Thickness));
            switch (DashStyle)
            {
                case DashStyle.Dash: pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash; break;
                case DashStyle.Dot: pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot; break;
                case DashStyle.DashDot: pen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot; break;
                case DashStyle.DashDotDot: pen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDotDot; break;
            }
            return pen;
        }
    }
}
