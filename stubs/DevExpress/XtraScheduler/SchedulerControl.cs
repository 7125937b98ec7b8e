// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraScheduler.Drawing;

namespace DevExpress.XtraScheduler
{
    /// <summary>
    /// Shows the storage's appointments in a day view: one column per day from Start, one row per
    /// TimeScale slot. Typing in a slot sets the subject of the appointment starting there (empty
    /// text or Delete removes it); days outside LimitInterval cannot be edited. Double-clicking a
    /// slot raises EditAppointmentFormShowing and edits it unless handled; a right click opens
    /// the menu PreparePopupMenu leaves.
    /// </summary>
    public class SchedulerControl : Control, ISupportInitialize
    {
        private readonly DataGridView grid;
        private SchedulerStorage storage;
        private DateTime start = DateTime.Today;
        private int initCount;
        private bool settingSubject;

        public SchedulerControl()
        {
            LimitInterval = new TimeInterval();
            Views = new SchedulerViewRepository();
            OptionsBehavior = new SchedulerOptionsBehavior();
            OptionsCustomization = new SchedulerOptionsCustomization();
            Views.DayView.Changed += delegate { Rebuild(); };
            grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false,
                SelectionMode = DataGridViewSelectionMode.CellSelect,
                EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                RowHeadersWidth = 60,
                BackgroundColor = SystemColors.Window
            };
            grid.CellEndEdit += (sender, e) => SetSubject(e.ColumnIndex, e.RowIndex, Convert.ToString(grid[e.ColumnIndex, e.RowIndex].Value));
            grid.CellDoubleClick += (sender, e) => EditSlot(e.ColumnIndex, e.RowIndex);
            grid.KeyDown += (sender, e) =>
            {
                if (e.KeyCode == Keys.Delete && grid.CurrentCell != null && !grid.CurrentCell.ReadOnly)
                    SetSubject(grid.CurrentCell.ColumnIndex, grid.CurrentCell.RowIndex, null);
            };
            grid.CellMouseDown += (sender, e) =>
            {
                if (e.Button == MouseButtons.Right && e.ColumnIndex >= 0 && e.RowIndex >= 0)
                    ShowMenu(e.ColumnIndex, e.RowIndex);
            };
            Controls.Add(grid);
            Rebuild();
        }

        public event AppointmentFormEventHandler EditAppointmentFormShowing;

        public event CustomDrawObjectEventHandler CustomDrawDayHeader;

        public event PreparePopupMenuEventHandler PreparePopupMenu;

        public SchedulerStorage Storage
        {
            get { return storage; }
            set
            {
                if (storage != null)
                    storage.Appointments.Changed -= AppointmentsChanged;
                storage = value;
                if (storage != null)
                    storage.Appointments.Changed += AppointmentsChanged;
                Rebuild();
            }
        }

        /// <summary>The first day shown.</summary>
        public DateTime Start
        {
            get { return start; }
            set { start = value.Date; Rebuild(); }
        }

        /// <summary>The days appointments may be set on.</summary>
        public TimeInterval LimitInterval { get; private set; }

        public SchedulerViewRepository Views { get; private set; }

        public SchedulerOptionsBehavior OptionsBehavior { get; private set; }

        public SchedulerOptionsCustomization OptionsCustomization { get; private set; }

        public void BeginInit()
        {
            initCount++;
        }

        public void EndInit()
        {
            if (initCount > 0 && --initCount == 0)
                Rebuild();
        }

        private void AppointmentsChanged(object sender, EventArgs e)
        {
            if (!settingSubject)
                ShowAppointments();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            ShowAppointments();
        }

        private DateTime SlotStart(int column, int row)
        {
            return start.AddDays(column) + TimeSpan.FromTicks(Views.DayView.TimeScale.Ticks * row);
        }

        private Appointment[] AppointmentsIn(int column, int row)
        {
            if (storage == null)
                return new Appointment[0];
            DateTime from = SlotStart(column, row);
            DateTime to = from + Views.DayView.TimeScale;
            return storage.Appointments.Where(a => a.Start >= from && a.Start < to).ToArray();
        }

        private void Rebuild()
        {
            if (initCount > 0)
                return;
            DayView view = Views.DayView;
            grid.Columns.Clear();
            for (int day = 0; day < view.DayCount; day++)
            {
                DateTime date = start.AddDays(day);
                var header = new DayHeader(new TimeInterval(date, TimeSpan.FromDays(1)), date.ToShortDateString());
                CustomDrawObjectEventHandler handler = CustomDrawDayHeader;
                if (handler != null)
                    handler(this, new CustomDrawObjectEventArgs(header));
                var column = new DataGridViewTextBoxColumn { HeaderText = header.Caption, SortMode = DataGridViewColumnSortMode.NotSortable };
                grid.Columns.Add(column);
            }
            int slots = (int)Math.Max(1, TimeSpan.FromDays(1).Ticks / view.TimeScale.Ticks);
            grid.Rows.Add(slots);
            for (int row = 0; row < slots; row++)
                grid.Rows[row].HeaderCell.Value = TimeSpan.FromTicks(view.TimeScale.Ticks * row).ToString(@"hh\:mm");
            ShowAppointments();
        }

        private void ShowAppointments()
        {
            foreach (DataGridViewRow row in grid.Rows)
            {
                foreach (DataGridViewCell cell in row.Cells)
                {
                    DateTime slot = SlotStart(cell.ColumnIndex, cell.RowIndex);
                    cell.ReadOnly = !LimitInterval.Contains(slot);
                    cell.Style.BackColor = cell.ReadOnly ? SystemColors.Control : SystemColors.Window;
                    cell.Value = string.Join(", ", AppointmentsIn(cell.ColumnIndex, cell.RowIndex).Select(a => a.Subject));
                }
            }
        }

        /// <summary>Makes the slot hold one appointment with the subject, or none for an empty subject.</summary>
        private void SetSubject(int column, int row, string subject)
        {
            if (storage == null || column < 0 || row < 0)
                return;
            Appointment[] existing = AppointmentsIn(column, row);
            settingSubject = true;
            try
            {
                if (existing.Length == 1 && !string.IsNullOrEmpty(subject))
                    existing[0].Subject = subject;
                else
                {
                    foreach (Appointment appointment in existing)
                        storage.Appointments.Remove(appointment);
                    if (!string.IsNullOrEmpty(subject))
                    {
                        DateTime from = SlotStart(column, row);
                        storage.Appointments.Add(new Appointment(from, from + Views.DayView.TimeScale, subject));
                    }
                }
            }
            finally
            {
                settingSubject = false;
            }
            BeginInvokeShow();
        }

        private void BeginInvokeShow()
        {
            if (IsHandleCreated)
                BeginInvoke(new MethodInvoker(ShowAppointments));
            else
                ShowAppointments();
        }

        private void EditSlot(int column, int row)
        {
            if (column < 0 || row < 0 || grid[column, row].ReadOnly)
                return;
            var args = new AppointmentFormEventArgs(AppointmentsIn(column, row).FirstOrDefault());
            AppointmentFormEventHandler handler = EditAppointmentFormShowing;
            if (handler != null)
                handler(this, args);
            if (!args.Handled)
                grid.BeginEdit(true);
        }

        private void ShowMenu(int column, int row)
        {
            grid.CurrentCell = grid[column, row];
            var menu = new ContextMenuStrip();
            ToolStripItem delete = menu.Items.Add("Delete");
            delete.Enabled = !grid[column, row].ReadOnly && AppointmentsIn(column, row).Length > 0;
            delete.Click += delegate { SetSubject(column, row, null); };
            var args = new PreparePopupMenuEventArgs(menu);
            PreparePopupMenuEventHandler handler = PreparePopupMenu;
            if (handler != null)
                handler(this, args);
            if (args.Menu != null)
                args.Menu.Show(grid, grid.PointToClient(MousePosition));
        }
    }
}
