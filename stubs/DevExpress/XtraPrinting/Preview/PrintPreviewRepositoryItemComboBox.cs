// Stand-in for DevExpress (not served): the print preview bar over the bars stand-in, acting on a PrintControl.
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraPrinting.Preview
{
    /// <summary>The zoom list of the preview bar ("100%" ...).</summary>
    public class PrintPreviewRepositoryItemComboBox : RepositoryItemComboBox
    {
        public PrintPreviewRepositoryItemComboBox()
        {
            Items.AddRange(new object[] { "10%", "25%", "50%", "75%", "100%", "150%", "200%", "300%", "500%" });
        }
    }
}
