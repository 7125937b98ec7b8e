/*
 * Lets the user pick a past moment in a date editor and turns it into an elapsed offset, meaning
 * the span from that moment to now. The constructor stores the incoming offset and shows now minus
 * that offset, so the editor opens on the start point that offset implies. OK recomputes the
 * offset from the chosen date unless that date is within five minutes of now. The other button
 * resets the offset to zero. Callers read the result through GetElapsed after the dialog closes.
 */
#region Imports

using System;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraEditors;

#endregion

/// <summary>
/// Dialog for choosing a point in time from which the elapsed offset is taken.
/// </summary>
public sealed class ElapsedTimeDialog : XtraForm
{
    #region Fields

    private System.ComponentModel.IContainer components;
    private SimpleButton simpleButton1;
    private DateEdit dateEdit;
    private SimpleButton simpleButton2;
    private System.Windows.Forms.Timer timer;
    /// <summary>
    /// The dialog's result; it holds the constructor's offset until one of the buttons replaces it.
    /// </summary>
    private TimeSpan time;

    #endregion

    #region Constructor

    /// <summary>
    /// Initializes a new instance of the <see cref="ElapsedTimeDialog"/> class.
    /// </summary>
    /// <param name="offset">The offset.</param>
    public ElapsedTimeDialog(TimeSpan offset)
    {
        InitializeComponent();

        SetElapsed(offset);
        dateEdit.DateTime = DateTime.Now.Subtract(offset);
    }

    #endregion

    #region Properties

    /// <summary>
    /// Gets the time.
    /// </summary>
    public TimeSpan GetElapsed()
    {
        return time;
    }

    /// <summary>
    /// Sets the time.
    /// </summary>
    public void SetElapsed(TimeSpan value)
    {
        time = value;
    }

    #endregion

    #region Handlers

    /// <summary>
    /// Handles the Click event of the simpleButton1 control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    private void OK_Click(object sender, System.EventArgs e)
    {
        // For example, a date four minutes ago plus five minutes lands after now, so it is
        // rejected, and any future date is rejected too.
        if (this.dateEdit.DateTime.AddMinutes(5d) >= DateTime.Now)
        {
            XtraMessageBox.Show("Offset value is too small. Please, enter greater value or restart application to make changes effect", "Invalid data");
            // The button's own DialogResult is OK, so setting None here keeps the form open for
            // another try.
            this.DialogResult = DialogResult.None;
            return;
        }
        else
        {
            DateTime now = DateTime.Now;
            SetElapsed(now - dateEdit.DateTime);
            this.Close();
        }
    }

    /// <summary>
    /// Handles the Click event of the simpleButton2 control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    private void simpleButton2_Click(object sender, System.EventArgs e)
    {
        // A zero span stands for no offset, and the button's OK result still closes the dialog as
        // accepted.
        SetElapsed(new TimeSpan());
        this.Close();
    }

    #endregion

    #region Designer

    /// <summary>
    /// InitializeComponent never assigns components, so only the base dispose does work here.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.simpleButton1 = new SimpleButton();
        this.dateEdit = new DateEdit();
        this.simpleButton2 = new SimpleButton();
        this.timer = new System.Windows.Forms.Timer();
        ((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties)).BeginInit();
        this.SuspendLayout();
        // 
        // simpleButton1
        // 
        this.simpleButton1.DialogResult = DialogResult.OK;
        this.simpleButton1.Location = new Point(196, 50);
        this.simpleButton1.Name = StringDecoder.ResolveString(1222093373);
        this.simpleButton1.Size = new Size(75, 23);
        this.simpleButton1.TabIndex = 1;
        this.simpleButton1.Text = StringDecoder.ResolveString(1222093315);
        this.simpleButton1.Click += new EventHandler(this.OK_Click);
        // 
        // dateEdit
        // 
        this.dateEdit.EditValue = null;
        this.dateEdit.Location = new Point(12, 12);
        this.dateEdit.Name = StringDecoder.ResolveString(1222093343);
        this.dateEdit.Properties.Appearance.Font = new Font(StringDecoder.ResolveString(1222093538), 10F);
        this.dateEdit.Properties.Appearance.Options.UseFont = true;
        this.dateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.dateEdit.Properties.DisplayFormat.FormatString = StringDecoder.ResolveString(1222093567);
        this.dateEdit.Properties.DisplayFormat.FormatType = FormatType.DateTime;
        this.dateEdit.Properties.EditFormat.FormatString = StringDecoder.ResolveString(1222093567);
        this.dateEdit.Properties.EditFormat.FormatType = FormatType.DateTime;
        this.dateEdit.Properties.Mask.EditMask = StringDecoder.ResolveString(1222093567);
        this.dateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
        this.dateEdit.Size = new Size(259, 23);
        this.dateEdit.TabIndex = 32;
        // 
        // simpleButton2
        // 
        this.simpleButton2.DialogResult = DialogResult.OK;
        this.simpleButton2.Location = new Point(62, 50);
        this.simpleButton2.Name = StringDecoder.ResolveString(1222093559);
        this.simpleButton2.Size = new Size(128, 23);
        this.simpleButton2.TabIndex = 33;
        this.simpleButton2.Text = StringDecoder.ResolveString(1222093528);
        this.simpleButton2.Click += new EventHandler(this.simpleButton2_Click);
        // 
        // ElapsedTimeDialog
        // 
        this.AcceptButton = this.simpleButton1;
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(281, 84);
        this.Controls.Add(this.simpleButton2);
        this.Controls.Add(this.dateEdit);
        this.Controls.Add(this.simpleButton1);
        this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
        this.Name = StringDecoder.ResolveString(1222093476);
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = StringDecoder.ResolveString(1222093476);
        ((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties)).EndInit();
        this.ResumeLayout(false);
    }

    #endregion
}
