// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>A colour editor: EditValue is a Color, chosen in a colour dialog when the button is pressed.</summary>
    public class ColorEdit : PopupBaseEdit
    {
        public ColorEdit()
        {
            Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
        }

        public new RepositoryItemColorEdit Properties
        {
            get { return (RepositoryItemColorEdit)base.Properties; }
        }

        public Color Color
        {
            get { return EditValue is Color ? (Color)EditValue : Color.Empty; }
            set { EditValue = value; }
        }

        protected override RepositoryItemTextEdit CreateProperties()
        {
            return new RepositoryItemColorEdit();
        }

        protected override string GetDisplayText(object value)
        {
            if (!(value is Color))
                return base.GetDisplayText(value);
            var color = (Color)value;
            return color.IsNamedColor ? color.Name : color.R + ", " + color.G + ", " + color.B;
        }

        public override void ShowPopup()
        {
            using (var dialog = new ColorDialog { Color = Color })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    EditValue = dialog.Color;
            }
        }
    }
}
