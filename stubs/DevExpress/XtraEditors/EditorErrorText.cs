// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    /// <summary>Shows an editor's ErrorText as an error icon beside it (nothing when empty).</summary>
    internal sealed class EditorErrorText
    {
        private readonly Control editor;
        private ErrorProvider provider;

        public EditorErrorText(Control editor)
        {
            this.editor = editor;
        }

        public string Text
        {
            get { return provider == null ? string.Empty : provider.GetError(editor); }
            set
            {
                if (provider == null && string.IsNullOrEmpty(value))
                    return;
                if (provider == null)
                    provider = new ErrorProvider();
                provider.SetError(editor, value ?? string.Empty);
            }
        }
    }
}
