/*
 * Shows a media program's weekly hourly show slots as one-hour appointments in a seven-day
 * scheduler and writes the user's changes back to the program. The constructor finds the start of
 * the current week, pins the scheduler to that week, then reads each Day{n}Hour{hh} string
 * property by reflection and adds an appointment for every non-empty value. On OK, all slot
 * properties are cleared and each remaining appointment is written to the property matching its
 * day offset and start hour. Cancel closes without touching the program.
 */
using System;

namespace BriveZo.Settings.Presentation {
	public class EditShowsForm : DevExpress.XtraEditors.XtraForm {
		#region - Constructors/Destructors -
		public EditShowsForm(BriveZo.Business.Domain.MediaProgram channel) {
 
			InitializeComponent();
			this.MediaProgram = channel;
			// This must run first, because it fills StartDateOfWeek, which the next lines use.
			SetSchedulerDateRange();

			this.SchedulerControl.Start = StartDateOfWeek;
			this.SchedulerControl.LimitInterval.Start = StartDateOfWeek;
			// Limits navigation to exactly one week, ending one second before the next week
			// starts.
			this.SchedulerControl.LimitInterval.Duration = new TimeSpan(6,23,59,59);

			// Appointments are placed relative to SchedulerControl.Start, so this must come after
			// Start is set.
			SetChannelInScheduler();

		}
		#endregion
		#region - Dispose -
		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region - Windows Form Designer generated code -
		private System.ComponentModel.IContainer components;

		private new DevExpress.XtraEditors.SimpleButton CancelButton;
		private DevExpress.XtraEditors.SimpleButton OkButton;
		private DevExpress.XtraScheduler.SchedulerControl SchedulerControl;
		private DevExpress.XtraScheduler.SchedulerStorage SchedulerStorage;

		private System.Windows.Forms.HelpProvider HelpProvider;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();

			DevExpress.XtraScheduler.TimeRuler t = new DevExpress.XtraScheduler.TimeRuler();
			DevExpress.XtraScheduler.TimeRuler t2 = new DevExpress.XtraScheduler.TimeRuler();

			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditShowsForm));

			CancelButton = new DevExpress.XtraEditors.SimpleButton();
			OkButton = new DevExpress.XtraEditors.SimpleButton();
			SchedulerControl = new DevExpress.XtraScheduler.SchedulerControl();
			SchedulerStorage = new DevExpress.XtraScheduler.SchedulerStorage(this.components);
			HelpProvider = new System.Windows.Forms.HelpProvider();
			((System.ComponentModel.ISupportInitialize)(this.SchedulerControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.SchedulerStorage)).BeginInit();
			this.SuspendLayout();

			this.CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelButton.Location = new System.Drawing.Point(762, 542);
			this.CancelButton.Name = "CancelButton";
			this.CancelButton.Size = new System.Drawing.Size(75, 23);
			this.CancelButton.TabIndex = 6;
			this.CancelButton.Text = "Cancel";
			this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);

			this.OkButton.Location = new System.Drawing.Point(843, 542);
			this.OkButton.Name = "OkButton";
			this.OkButton.Size = new System.Drawing.Size(75, 23);
			this.OkButton.TabIndex = 5;
			this.OkButton.Text = "OK";
			this.OkButton.Click += new System.EventHandler(this.OkButton_Click);

			this.SchedulerControl.Dock = System.Windows.Forms.DockStyle.Top;
			this.SchedulerControl.Location = new System.Drawing.Point(0, 0);
			this.SchedulerControl.Name = "SchedulerControl";
			this.SchedulerControl.OptionsBehavior.RecurrentAppointmentDeleteAction = DevExpress.XtraScheduler.RecurrentAppointmentAction.OpenOccurrence;
			this.SchedulerControl.OptionsBehavior.RecurrentAppointmentEditAction = DevExpress.XtraScheduler.RecurrentAppointmentAction.OpenOccurrence;
			this.SchedulerControl.OptionsBehavior.SelectOnRightClick = true;
			this.SchedulerControl.OptionsCustomization.AllowAppointmentConflicts = DevExpress.XtraScheduler.AppointmentConflictsMode.Allowed;
			this.SchedulerControl.OptionsCustomization.AllowAppointmentResize = DevExpress.XtraScheduler.UsedAppointmentType.None;
			this.SchedulerControl.Size = new System.Drawing.Size(930, 531);
			this.SchedulerControl.Start = new System.DateTime(2010, 6, 19, 0, 0, 0, 0);
			this.SchedulerControl.Storage = this.SchedulerStorage;
			this.SchedulerControl.TabIndex = 7;
			this.SchedulerControl.Text = "SchedulerControl";
			this.SchedulerControl.Views.DayView.AppointmentDisplayOptions.ShowRecurrence = false;
			this.SchedulerControl.Views.DayView.AppointmentDisplayOptions.ShowReminder = false;
			this.SchedulerControl.Views.DayView.AppointmentDisplayOptions.StartTimeVisibility = DevExpress.XtraScheduler.AppointmentTimeVisibility.Never;
			this.SchedulerControl.Views.DayView.DateTimeScrollbarVisible = false;
			this.SchedulerControl.Views.DayView.DayCount = 7;
			this.SchedulerControl.Views.DayView.NavigationButtonVisibility = DevExpress.XtraScheduler.NavigationButtonVisibility.Never;
			this.SchedulerControl.Views.DayView.ShowAllDayArea = false;
			this.SchedulerControl.Views.DayView.ShowMoreButtons = false;
			this.SchedulerControl.Views.DayView.ShowMoreButtonsOnEachColumn = true;
			this.SchedulerControl.Views.DayView.TimeRulers.Add(t);
			this.SchedulerControl.Views.DayView.TimeScale = System.TimeSpan.Parse("01:00:00");
			this.SchedulerControl.Views.MonthView.Enabled = false;
			this.SchedulerControl.Views.TimelineView.Enabled = false;
			this.SchedulerControl.Views.WeekView.Enabled = false;
			this.SchedulerControl.Views.WorkWeekView.Enabled = false;
			this.SchedulerControl.Views.WorkWeekView.TimeRulers.Add(t2);
			this.SchedulerControl.PreparePopupMenu += new DevExpress.XtraScheduler.PreparePopupMenuEventHandler(this.SchedulerControl_PreparePopupMenu);
			this.SchedulerControl.EditAppointmentFormShowing += new DevExpress.XtraScheduler.AppointmentFormEventHandler(this.SchedulerControl_EditAppointmentFormShowing);
			this.SchedulerControl.CustomDrawDayHeader += new DevExpress.XtraScheduler.CustomDrawObjectEventHandler(this.SchedulerControl_CustomDrawDayHeader);

			this.HelpProvider.HelpNamespace = Data.Default.DocumentationFile;

			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.CancelButton = this.CancelButton;
			this.ClientSize = new System.Drawing.Size(930, 579);
			this.Controls.Add(this.SchedulerControl);
			this.Controls.Add(this.CancelButton);
			this.Controls.Add(this.OkButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpProvider.SetHelpKeyword(this, "forms/edit-shows-form.htm");
			this.HelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "EditShowsForm";
			this.HelpProvider.SetShowHelp(this, true);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Edit Shows";

			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.EditShowsForm_FormClosed);
			this.Shown += new System.EventHandler(this.EditShowsForm_Shown);

			((System.ComponentModel.ISupportInitialize)(this.SchedulerControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.SchedulerStorage)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region - Member Fields -

		private Business.Domain.MediaProgram m_MediaProgram;
		private System.DateTime StartDateOfWeek;

		#endregion
		#region - Properties -

		private Business.Domain.MediaProgram MediaProgram {
			get { return m_MediaProgram; }
			set { m_MediaProgram = value; }
		}
		#endregion

		#region - Methods -

		private void SetSchedulerDateRange() {

			System.Globalization.CultureInfo CurrentCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
			System.DayOfWeek FirstDayOfWeek = CurrentCulture.DateTimeFormat.FirstDayOfWeek;
			System.DayOfWeek DayOfWeek = CurrentCulture.Calendar.GetDayOfWeek(System.DateTime.Now);
			// For example, if the first day is Monday (1) and today is Thursday (4), Distance is
			// 3, so StartDateOfWeek becomes this Monday at midnight.
			int Distance = (int)DayOfWeek - (int)FirstDayOfWeek;
			StartDateOfWeek = System.DateTime.Now.Date.AddDays(-Distance);

		}

		private void SetChannelInScheduler() {

			for (int day = 1; day <= 7; day++) {

				for (int hour = 0; hour < 24; hour++) {

					// For example, day 3 and hour 7 give "Day3Hour07". The hour is padded to two
					// digits.
					string Property = string.Format("Day{0}Hour{1}", day, hour.ToString().PadLeft(2, '0'));
					// The "as" cast makes a non-string value null, so that slot is skipped.
					string ShowName = typeof(Business.Domain.MediaProgram).GetProperty(Property).GetValue(this.MediaProgram, null) as string;

					if (!String.IsNullOrEmpty(ShowName)) {
						// Day 1 maps to the scheduler's start date, so day n is n-1 days later.
						AddAppointmentToScheduler(this.SchedulerControl.Start.AddDays(day - 1).AddHours(hour), ShowName);
					}

				}

			}

		}

		private void AddAppointmentToScheduler(System.DateTime Start, string Subject) {

			// Each show occupies exactly one hour slot, matching the hourly property layout.
			SchedulerControl.Storage.Appointments.Add(new DevExpress.XtraScheduler.Appointment(Start, Start.AddHours(1), Subject));

		}

		#endregion

		#region - Event Handlers -

		private void EditShowsForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e) {

			// Logs a usage event on close with a fixed identifier and the form's type name.
			Core.Win.Logging.NorlaTiaHelper.LogUsageAsync("23606ADA-FEBA-4E0E-B43E-5610E24F724F", this.GetType().ToString());

		}

		private void EditShowsForm_Shown(object sender, System.EventArgs e) {

			Core.Win.Logging.NorlaTiaHelper.LogUsageAsync("7D0B9D94-9E6C-48BA-A17F-C421FB9598F7", this.GetType().ToString());

		}

		private void OkButton_Click(object sender, System.EventArgs e) {

			this.DialogResult = System.Windows.Forms.DialogResult.OK;

			// delete existing show form channel

			for (int day = 1; day <= 7; day++) {

				for (int hour = 0; hour < 24; hour++) {

					string Property = String.Format("Day{0}Hour{1}", day, hour.ToString().PadLeft(2, '0'));
					// Clears all 168 slots first, so shows whose appointments were deleted do not
					// remain on the program.
					typeof(Business.Domain.MediaProgram).GetProperty(Property).SetValue(this.MediaProgram, string.Empty, null);

				}

			}

			// add new channel

			for (int i = 0; i < SchedulerControl.Storage.Appointments.Count; i++) {
				DevExpress.XtraScheduler.Appointment Appt = this.SchedulerControl.Storage.Appointments[i];

				// For example, an appointment starting 2 days 5 hours after Start gives Days = 2,
				// so the property is "Day3Hour05".
				double Day = (Appt.Start - SchedulerControl.Start).Days;
				string Property = String.Format("Day{0}Hour{1}", Day + 1, Appt.Start.Hour.ToString().PadLeft(2, '0'));
				string Value = SchedulerControl.Storage.Appointments[i].Subject;

				// If two appointments fall in the same slot, the later one in the collection
				// overwrites the earlier.
				typeof(Business.Domain.MediaProgram).GetProperty(Property).SetValue(this.MediaProgram, Value, null);

			}

			this.Close();

		}

		private void CancelButton_Click(object sender, System.EventArgs e) {

			this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Close();

		}

		/// <summary>
		/// Setting the menu to null suppresses the right-click context menu entirely.
		/// </summary>
		private void SchedulerControl_PreparePopupMenu(object sender, DevExpress.XtraScheduler.PreparePopupMenuEventArgs e) {

			// Remove menu

			e.Menu = null;

		}

		private void SchedulerControl_CustomDrawDayHeader(object sender, DevExpress.XtraScheduler.CustomDrawObjectEventArgs e) {

			DevExpress.XtraScheduler.Drawing.DayHeader Header = e.ObjectInfo as DevExpress.XtraScheduler.Drawing.DayHeader;

			if (Header != null) {

				// Shows only the abbreviated weekday name in the current culture, since the real
				// dates carry no meaning for a repeating weekly schedule.
				Header.Caption = Header.Interval.Start.ToString("ddd");

			}

		}

		/// <summary>
		/// Marking the event handled stops the built-in appointment edit dialog from opening.
		/// </summary>
		private void SchedulerControl_EditAppointmentFormShowing(object sender, DevExpress.XtraScheduler.AppointmentFormEventArgs e) {

			// disable edit form

			e.Handled = true;

		}

		#endregion

	}
}
