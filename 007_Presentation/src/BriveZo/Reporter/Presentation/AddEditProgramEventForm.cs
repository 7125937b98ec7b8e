using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BriveZo.Business.Domain;
using DevExpress.XtraEditors;
using BriveZo.Settings;
using BriveZo.Core.Win.Logging;
using log4net;

namespace BriveZo.Reporter.Presentation
{
    public partial class AddEditProgramEventForm : XtraForm
    {
        #region Fields and properties

        private ProgramEvent programEvent;
        private ProgramEvent programEventBackup;
        private static readonly ILog log = LogManager.GetLogger(typeof(AddEditProgramEventForm));
        /// <summary>
        /// Gets or sets the programEvent.
        /// </summary>
        /// <value>The programEvent.</value>
        public ProgramEvent ProgramEvent
        {
            get { return programEvent; }
            set
            {
                if (programEvent != value)
                {
                    programEvent = value;
                    UpdateBackup();
                    if (IsLoaded)
                    {
                        UpdateForm();
                    }
                }
            }
        }

        private bool isLoaded;

        private bool IsLoaded
        {
            get { return isLoaded; }
            set { isLoaded = value; }
        }

        private ProgramEvent ProgramEventBackup
        {
            get
            {
                return programEventBackup;
            }
            set
            {
                programEventBackup = value;
            }
        }


        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="AddEditProgramEventForm"/> class.
        /// </summary>
        public AddEditProgramEventForm()
            : this(null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AddEditProgramEventForm"/> class.
        /// </summary>
        /// <param name="programEvent">The input programEvent.</param>
        public AddEditProgramEventForm(ProgramEvent programEvent)
        {
            InitializeComponent();
            LoadAvailableImportaces();
            LoadAvailableMediaPrograms();
            RegisterControlHandlers();
            ProgramEvent = programEvent;
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Handles the FormClosing event of the AddEditProgramEventForm control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.FormClosingEventArgs"/> instance containing the event data.</param>
        private void AddEditProgramEventForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult != DialogResult.OK)
            {
                RestoreFromBackup();
            }
        }

        /// <summary>
        /// Handles the FormClosed event of the AddEditProgramEventForm control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.FormClosedEventArgs"/> instance containing the event data.</param>
        private void AddEditProgramEventForm_FormClosed(object sender, FormClosedEventArgs e)
        {
			NorlaTiaHelper.LogUsageAsync("BriveZo.Reporter.Presentation.AddEditProgramEventForm.FormClosed", this.GetType().ToString());  		
        }

        /// <summary>
        /// Handles the Shown event of the AddEditProgramEventForm control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void AddEditProgramEventForm_Shown(object sender, EventArgs e)
        {
            NorlaTiaHelper.LogUsageAsync(ResourceStrings.GetString(2007273648), this.GetType().ToString());
        }

        /// <summary>
        /// Handles the Load event of the AddEditProgramEventForm control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void AddEditProgramEventForm_Load(object sender, EventArgs e)
        {
            if (IsLoaded)
            {
                return;
            }

            UpdateForm();
            IsLoaded = true;
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the cbImportance control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        void cbImportance_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ProgramEvent == null) return;
            ProgramEvent.Importance = (Importance)cbImportance.SelectedItem;
        }

        /// <summary>
        /// Event Handlers the SelectedIndexChanged event of the cbProgram control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        void cbProgram_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ProgramEvent == null) return;
            ProgramEvent.Program = cbProgram.SelectedItem as MediaProgram;
        }

        /// <summary>
        /// Handles the EditValueChanged event of the deStart control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        void deStart_EditValueChanged(object sender, EventArgs e)
        {
            if (ProgramEvent == null) return;
            ProgramEvent.Begin = deStart.EditValue as DateTime?;
        }

        /// <summary>
        /// Handles the EditValueChanged event of the deEnd control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        void deEnd_EditValueChanged(object sender, EventArgs e)
        {
            if (ProgramEvent == null) return;
            ProgramEvent.End = deEnd.EditValue as DateTime?;
        }

        /// <summary>
        /// Handles the TextChanged event of the tbShortDescription control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        void tbShortDescription_TextChanged(object sender, EventArgs e)
        {
            if (ProgramEvent == null) return;
            ProgramEvent.ShortDescription = tbShortDescription.Text;
        }

        /// <summary>
        /// Handles the TextChanged event of the tbDescription control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        void tbDescription_TextChanged(object sender, EventArgs e)
        {
            if (ProgramEvent == null) return;
            ProgramEvent.Description = tbDescription.Text;
        }

        /// <summary>
        /// Handles the TextChanged event of the tbDetails control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        void tbDetails_TextChanged(object sender, EventArgs e)
        {
            if (ProgramEvent == null) return;
            ProgramEvent.Details = tbDetails.Text;
        }

        /// <summary>
        /// Handles the Click event of the btnOk control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        void btnOk_Click(object sender, EventArgs e)
        {
            if (IsValidData())
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// Handles the Click event of the btnCancel control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        #endregion

        #region Helper methods

        /// <summary>
        /// Updates the form.
        /// </summary>
        private void UpdateForm()
        {
            UnregisterControlHandlers();

            if (ProgramEvent == null)
            {
                ClearControls();
            }
            else
            {
                UpdateImportanceComboBox(ProgramEvent.Importance);
                UpdateMediaProgramComboBox(ProgramEvent.Program);
                deStart.EditValue = ProgramEvent.Begin;
                deEnd.EditValue = ProgramEvent.End;
                tbShortDescription.Text = ProgramEvent.ShortDescription;
                tbDescription.Text = ProgramEvent.Description;
                tbDetails.Text = ProgramEvent.Details;
                btnOk.Enabled = true;
            }


            RegisterControlHandlers();
        }

        /// <summary>
        /// Loads the available importaces and fills the combo box.
        /// </summary>
        private void LoadAvailableImportaces()
        {
            cbImportance.Properties.Items.Clear();
            cbImportance.Properties.Items.Add(Importance.High);
            cbImportance.Properties.Items.Add(Importance.Medium);
            cbImportance.Properties.Items.Add(Importance.Low);
            cbImportance.Properties.Items.Add(Importance.Low2);
            ClearImportaceComboBox();
        }

        /// <summary>
        /// Loads the available media programs and fills the dropdown nox.
        /// </summary>
        private void LoadAvailableMediaPrograms()
        {
            IList<MediaProgram> mediaPrograms = MediaProgram.GetAll();
            
            cbProgram.Properties.Items.Clear();
            foreach (var programItem in mediaPrograms)
            {
                cbProgram.Properties.Items.Add(programItem);
            }

            ClearMediaProgramComboBox();
        }

        /// <summary>
        /// Clears the input fields.
        /// </summary>
        private void ClearControls()
        {
            ClearImportaceComboBox();
            ClearMediaProgramComboBox();

            deStart.EditValue = DateTime.Now;
            deEnd.EditValue = null;
            tbShortDescription.Text = null;
            tbDescription.Text = null;
            tbDetails.Text = null;
            btnOk.Enabled = false;
        }

        /// <summary>
        /// Clears the importace combo box.
        /// </summary>
        private void ClearImportaceComboBox()
        {
            UpdateImportanceComboBox((Importance) cbImportance.Properties.Items[0]);
        }

        /// <summary>
        /// Clears the combo box.
        /// </summary>
        private void ClearMediaProgramComboBox()
        {
            if (cbProgram.Properties.Items.Count > 0)
            {
                UpdateMediaProgramComboBox(cbProgram.Properties.Items[0] as MediaProgram);
            }
        }

        /// <summary>
        /// Updates the importance combo box.
        /// </summary>
        /// <param name="importance">The importance.</param>
        private void UpdateImportanceComboBox(Importance importance)
        {
            cbImportance.SelectedItem = importance;
        }

        /// <summary>
        /// Updates the media program combo box.
        /// </summary>
        /// <param name="mediaProgram">The media program.</param>
        private void UpdateMediaProgramComboBox(MediaProgram mediaProgram)
        {
            cbProgram.SelectedItem = mediaProgram;
        }

        /// <summary>
        /// Registers the control handlers.
        /// </summary>
        private void RegisterControlHandlers()
        {

            deStart.EditValueChanged += deStart_EditValueChanged;
            deEnd.EditValueChanged += deEnd_EditValueChanged;

            cbImportance.SelectedIndexChanged += cbImportance_SelectedIndexChanged;
            cbProgram.SelectedIndexChanged += cbProgram_SelectedIndexChanged;
            tbShortDescription.TextChanged += tbShortDescription_TextChanged;
            tbDescription.TextChanged += tbDescription_TextChanged;
            tbDetails.TextChanged += tbDetails_TextChanged;
        }

        /// <summary>
        /// Unregisters the control handlers.
        /// </summary>
        private void UnregisterControlHandlers()
        {
            deStart.EditValueChanged -= deStart_EditValueChanged;
            deEnd.EditValueChanged -= deEnd_EditValueChanged;

            cbImportance.SelectedIndexChanged -= cbImportance_SelectedIndexChanged;
            cbProgram.SelectedIndexChanged -= cbProgram_SelectedIndexChanged;
            tbShortDescription.TextChanged -= tbShortDescription_TextChanged;
            tbDescription.TextChanged -= tbDescription_TextChanged;
            tbDetails.TextChanged -= tbDetails_TextChanged;
        }

        /// <summary>
        /// Determines whether [is valid data].
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if [is valid data]; otherwise, <c>false</c>.
        /// </returns>
        private bool IsValidData()
        {
            if(ProgramEvent == null)
            {
                return false;
            }

            bool isValid = true;
            errorProvider.Clear();

            if (string.IsNullOrEmpty(tbShortDescription.Text.Trim()))
            {
                errorProvider.SetError(tbShortDescription, Captions.EnterShortDescription);
                isValid = false;
            }

            if (tbShortDescription.Text.Length > 50)
            {
                errorProvider.SetError(tbShortDescription, Captions.ShortDescriptionLabelError);
                isValid = false;
            }

            if (tbDescription.Text.Length > 200)
            {
                errorProvider.SetError(tbDescription, Captions.DescriptionLabelError);
                isValid = false;
            }

            if (tbDetails.Text.Length > 200)
            {
                errorProvider.SetError(tbDetails, Captions.DetailsLabelError);
                isValid = false;
            }

            if (deStart.EditValue == null)
            {
                errorProvider.SetError(deStart, Captions.EnterStartTime);
                isValid = false;
            }

            if((deStart.EditValue != null)&&(deEnd.EditValue != null) && ((DateTime)deStart.EditValue > (DateTime)deEnd.EditValue))
            {
                errorProvider.SetError(deStart, Captions.InvalidDateRange);
                errorProvider.SetError(deEnd, Captions.InvalidDateRange);
                isValid = false;
            }

            if(cbProgram.SelectedItem == null)
            {
                errorProvider.SetError(cbProgram, Captions.SelectProgram);
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Updates the backup.
        /// </summary>
        private void UpdateBackup()
        {
            if (ProgramEvent == null)
            {
                return;
            }

            var programEventBackup = new ProgramEvent
                                         {
                                             Begin = ProgramEvent.Begin,
                                             End = ProgramEvent.End,
                                             ShortDescription = ProgramEvent.ShortDescription,
                                             Description = ProgramEvent.Description,
                                             Details = ProgramEvent.Details,
                                             Importance = ProgramEvent.Importance,
                                             Program = ProgramEvent.Program
                                         };

            ProgramEventBackup = programEventBackup;
        }

        /// <summary>
        /// Restores the from backup.
        /// </summary>
        private void RestoreFromBackup()
        {
            if((ProgramEvent == null) || (ProgramEventBackup == null))
            {
                return;
            }

            ProgramEvent.Begin = ProgramEventBackup.Begin;
            ProgramEvent.End = ProgramEventBackup.End;
            ProgramEvent.ShortDescription = ProgramEventBackup.ShortDescription;
            ProgramEvent.Description = ProgramEventBackup.Description;
            ProgramEvent.Details = ProgramEventBackup.Details;
            ProgramEvent.Importance = ProgramEventBackup.Importance;
            ProgramEvent.Program = ProgramEventBackup.Program;


        }
        #endregion

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            UnregisterControlHandlers();
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


    }

}
