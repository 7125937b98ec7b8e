/*
 * Lists processes by name and window title and reports the user's choice through DialogResult:
 * Retry closes the form, Exit sets Cancel. The list is rebuilt on Load and each time a caller
 * passes a new set of processes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using System.Collections.ObjectModel;

namespace BriveZo.Core.Win.Presentation.Forms.IncompatibleProcessesCheck.View
{
    public partial class IncompatibleProcessesCheckForm : Form
    {
        public IncompatibleProcessesCheckForm() : this(null) { }

        public IncompatibleProcessesCheckForm(IEnumerable<Process> incompatibleProcesses)
        {
            InitializeComponent();

            // A null argument becomes an empty collection, so RefreshProcessList can enumerate
            // without a null check.
            IncompatibleProcesses = incompatibleProcesses ?? new Collection<Process>();
        }

        private IEnumerable<Process> IncompatibleProcesses { get; set; }

        public void SetIncompatibleProcessesList(IEnumerable<Process> incompatibleProcesses)
        {
            IncompatibleProcesses = incompatibleProcesses ?? new Collection<Process>();
            RefreshProcessList();
        }

        private void IncompatibleProcessesCheckForm_Load(Object s, EventArgs e)
        {
            RefreshProcessList();
        }

        private void RecheckButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Retry;

            this.Close();
        }

        private void ExitCheckButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void RefreshProcessList()
        {
            ProcessesListView.BeginUpdate();

            // Clearing also removes the two placeholder items the designer adds.
            ProcessesListView.Items.Clear();

            // Format swaps its arguments, so a process named app whose window title is Editor
            // shows as "app (Editor)"; the designer sorts the list ascending.
            foreach (String p in IncompatibleProcesses.Select(p => String.Format("{1} ({0})", p.MainWindowTitle.Trim(), p.ProcessName.Trim())))
            {
                ProcessesListView.Items.Add(p);
            }

            ProcessesListView.EndUpdate();
        }
    }
}
