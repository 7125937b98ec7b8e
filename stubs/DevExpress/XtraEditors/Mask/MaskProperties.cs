// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
namespace DevExpress.XtraEditors.Mask
{
    /// <summary>The input mask of an editor; a numeric editor takes its decimal places from it.</summary>
    public class MaskProperties
    {
        public MaskProperties()
        {
            EditMask = string.Empty;
        }

        public string EditMask { get; set; }
    }
}
