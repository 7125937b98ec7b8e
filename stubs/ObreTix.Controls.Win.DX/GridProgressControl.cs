// Stand-in for ObreTix.Controls.Win.DX (not served): a thin control over the DevExpress stand-in showing one row
// per task: its name, its last message and a progress bar. The state number colours the message:
// 0 running, 1 failed (red), 2 done (green), 3 stopped or incomplete (orange).
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ObreTix.Controls.Win.DX
{
    public class GridProgressControl : UserControl
    {
        private readonly TableLayoutPanel _rows = new TableLayoutPanel();
        private readonly Dictionary<string, LabelControl> _messages = new Dictionary<string, LabelControl>();
        private readonly Dictionary<string, ProgressBarControl> _bars = new Dictionary<string, ProgressBarControl>();

        public GridProgressControl()
        {
            AutoScroll = true;
            _rows.Dock = DockStyle.Top;
            _rows.AutoSize = true;
            _rows.ColumnCount = 3;
            _rows.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30));
            _rows.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
            _rows.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20));
            Controls.Add(_rows);
        }

        public bool ContainsTask(string task)
        {
            return _messages.ContainsKey(task);
        }

        /// <summary>Adds a row for the task, or updates it when it is already shown.</summary>
        public void AddUpdateTask(string task, string message, int percentage, int state)
        {
            if (!ContainsTask(task))
            {
                LabelControl name = new LabelControl();
                name.Text = task;
                name.AutoSize = true;
                LabelControl text = new LabelControl();
                text.AutoSize = true;
                ProgressBarControl bar = new ProgressBarControl();
                bar.Anchor = AnchorStyles.Left | AnchorStyles.Right;
                _rows.RowStyles.Add(new RowStyle(SizeType.AutoSize));
                _rows.Controls.Add(name);
                _rows.Controls.Add(text);
                _rows.Controls.Add(bar);
                _messages.Add(task, text);
                _bars.Add(task, bar);
            }
            UpdateTask(task, message, percentage, state);
        }

        /// <summary>Updates a shown task; a null message keeps the last one. An unknown task is ignored.</summary>
        public void UpdateTask(string task, string message, int percentage, int state)
        {
            LabelControl text;
            if (!_messages.TryGetValue(task, out text))
            {
                return;
            }
            if (message != null)
            {
                text.Text = message;
            }
            text.ForeColor = state == 1 ? Color.Red : state == 2 ? Color.Green : state == 3 ? Color.DarkOrange : ForeColor;
            _bars[task].EditValue = percentage;
        }
    }
}
