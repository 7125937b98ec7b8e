// Stand-in for ObreTix.Controls.Win.DX (not served): a thin control over the DevExpress stand-in listing the files
// the user picked (Add opens a multi-select file dialog, Remove drops the selected ones).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace ObreTix.Controls.Win.DX
{
    public class FileSelectorControl : UserControl
    {
        private readonly ListBoxControl _list = new ListBoxControl();
        private readonly AppearanceObject _appearance = new AppearanceObject();

        public FileSelectorControl()
        {
            SimpleButton add = new SimpleButton();
            add.Text = "Add...";
            add.Click += OnAddClicked;
            SimpleButton remove = new SimpleButton();
            remove.Text = "Remove";
            remove.Click += OnRemoveClicked;
            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.Dock = DockStyle.Right;
            buttons.FlowDirection = FlowDirection.TopDown;
            buttons.AutoSize = true;
            buttons.Controls.Add(add);
            buttons.Controls.Add(remove);
            _list.Dock = DockStyle.Fill;
            _list.SelectionMode = SelectionMode.MultiExtended;
            Controls.Add(_list);
            Controls.Add(buttons);
            _appearance.Changed += delegate
            {
                if (_appearance.Options.UseBackColor)
                {
                    BackColor = _appearance.BackColor;
                }
            };
        }

        public AppearanceObject Appearance
        {
            get { return _appearance; }
        }

        /// <summary>The picked files' full paths, in the order picked.</summary>
        public IList<string> Files
        {
            get
            {
                List<string> files = new List<string>();
                foreach (object item in _list.Items)
                {
                    files.Add((string)item);
                }
                return new ReadOnlyCollection<string>(files);
            }
        }

        public int FileCount
        {
            get { return _list.Items.Count; }
        }

        private void OnAddClicked(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Multiselect = true;
                if (dialog.ShowDialog(FindForm()) != DialogResult.OK)
                {
                    return;
                }
                foreach (string file in dialog.FileNames)
                {
                    if (!_list.Items.Contains(file))
                    {
                        _list.Items.Add(file);
                    }
                }
            }
        }

        private void OnRemoveClicked(object sender, EventArgs e)
        {
            List<object> selected = new List<object>();
            foreach (object item in _list.SelectedItems)
            {
                selected.Add(item);
            }
            foreach (object item in selected)
            {
                _list.Items.Remove(item);
            }
        }
    }
}
