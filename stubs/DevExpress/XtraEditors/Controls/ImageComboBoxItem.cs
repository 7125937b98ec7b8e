// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
namespace DevExpress.XtraEditors.Controls
{
    /// <summary>A combo item showing a description for its value.</summary>
    public class ImageComboBoxItem : ListBoxItem
    {
        public ImageComboBoxItem(string description, object value)
            : base(value)
        {
            Description = description;
        }

        public string Description { get; set; }

        public override string ToString()
        {
            return Description ?? base.ToString();
        }
    }
}
