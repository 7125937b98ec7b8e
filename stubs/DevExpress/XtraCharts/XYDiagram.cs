// Stand-in for DevExpress (not served): a plain chart drawn with System.Drawing.
using System.Collections.Generic;

namespace DevExpress.XtraCharts
{
    public class XYDiagram
    {
        public XYDiagram()
        {
            AxisX = new AxisX();
            AxisY = new AxisY();
            SecondaryAxesY = new List<SecondaryAxisY>();
        }

        public AxisX AxisX { get; private set; }

        public AxisY AxisY { get; private set; }

        public List<SecondaryAxisY> SecondaryAxesY { get; private set; }
    }
}
