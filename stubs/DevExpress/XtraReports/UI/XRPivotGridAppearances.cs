// Stand-in for DevExpress (not served): a plain report renderer drawing with System.Drawing.
using System.Drawing;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    public class XRPivotGridAppearances
    {
        public XRPivotGridAppearances()
        {
            FieldValue = new PrintAppearanceObject(TextAlignment.MiddleLeft, Color.FromArgb(225, 225, 225));
            FieldHeader = new PrintAppearanceObject(TextAlignment.MiddleLeft, Color.FromArgb(200, 200, 200));
            Cell = new PrintAppearanceObject(TextAlignment.MiddleRight, Color.White);
        }

        /// <summary>Row and column values and grand total headers.</summary>
        public PrintAppearanceObject FieldValue { get; private set; }

        /// <summary>The row field captions in the corner.</summary>
        public PrintAppearanceObject FieldHeader { get; private set; }

        public PrintAppearanceObject Cell { get; private set; }
    }
}
