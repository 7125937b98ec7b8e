// Stand-in for AgileComponents (not served), a plain Windows Forms control: edits a connection string as one text box per keyword of the
// chosen engine. ConnectionString reads the boxes back (keywords left empty are dropped; keywords the control
// has no box for, given in a set connection string, are kept as they were).
using System.Collections.Generic;
using System.Data.Common;
using System.Drawing;
using System.Windows.Forms;

namespace AgileComponents.DataConnection
{
    public class DataConnectionControl : UserControl
    {
        private readonly Dictionary<string, TextBox> _boxes = new Dictionary<string, TextBox>();
        private readonly DbConnectionStringBuilder _others = new DbConnectionStringBuilder();

        protected DataConnectionControl(string passwordKeyword, params string[] keywords)
        {
            TableLayoutPanel layout = new TableLayoutPanel();
            layout.Dock = DockStyle.Fill;
            layout.ColumnCount = 2;
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            foreach (string keyword in keywords)
            {
                Label label = new Label();
                label.Text = keyword;
                label.AutoSize = true;
                label.Anchor = AnchorStyles.Left;
                TextBox box = new TextBox();
                box.Name = keyword;
                box.Dock = DockStyle.Fill;
                box.UseSystemPasswordChar = keyword == passwordKeyword;
                layout.Controls.Add(label);
                layout.Controls.Add(box);
                _boxes.Add(keyword, box);
            }
            Controls.Add(layout);
            Size = new Size(320, 28 * keywords.Length + 8);
        }

        public string ConnectionString
        {
            get
            {
                DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
                builder.ConnectionString = _others.ConnectionString;
                foreach (KeyValuePair<string, TextBox> box in _boxes)
                {
                    if (box.Value.Text.Length > 0)
                    {
                        builder[box.Key] = box.Value.Text;
                    }
                }
                return builder.ConnectionString;
            }
            set
            {
                DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
                builder.ConnectionString = value ?? string.Empty;
                _others.Clear();
                foreach (TextBox box in _boxes.Values)
                {
                    box.Text = string.Empty;
                }
                foreach (string keyword in builder.Keys)
                {
                    TextBox box = FindBox(keyword);
                    if (box != null)
                    {
                        box.Text = builder[keyword].ToString();
                    }
                    else
                    {
                        _others[keyword] = builder[keyword];
                    }
                }
            }
        }

        private TextBox FindBox(string keyword)
        {
            foreach (KeyValuePair<string, TextBox> box in _boxes)
            {
                if (string.Equals(box.Key, keyword, System.StringComparison.OrdinalIgnoreCase))
                {
                    return box.Value;
                }
            }
            return null;
        }
    }
}
