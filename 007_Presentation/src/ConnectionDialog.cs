/*
 * Lets a user define a named database connection. A combo box lists the database types, and each
 * selection swaps a matching connection editor into the panel, pre-filled from the saved settings
 * when the saved type maps to the same editor. On OK the name and selection are checked, and a
 * BriveZoConnection is built from them and from the editor's connection string. It is stored
 * through SetConnection, and the form closes with DialogResult.OK so the caller can read it back
 * with GetConnection. The combo is also data-bound to the application settings.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using AgileComponents.DataConnection;
using BriveZo.Business.Domain;
using BriveZo.Core.Win;
using BriveZo.Reporter.Properties;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

public sealed class ConnectionDialog : DevExpress.XtraEditors.XtraForm
{
    IContainer components;

    LabelControl labelDatabaseType;

    Panel panel;

    ComboBoxEdit comboBoxDatabase;

    SimpleButton buttonCancel;

    SimpleButton buttonOK;

    TextEdit textName;

    LabelControl labelName;

    /// <summary>
    /// Editor currently shown in the panel. It is replaced on each type change and is null when the
    /// selected type has no editor.
    /// </summary>
    public DataConnectionControl connectionControl;

    /// <summary>
    /// Result of the dialog, set only by a valid OK click.
    /// </summary>
    BriveZoConnection connection;
    public ConnectionDialog()
    {
        InitializeComponent();

        // Internal and XML are left out, so the user can pick only the remaining enum values.
        foreach (Database db in Enum.GetValues(typeof (Database)))
            if (db != Database.Internal && db != Database.XML)
                comboBoxDatabase.Properties.Items.Add(db);

        // Binds a combo property to a property of Settings.Default, both named by resource
        // strings, so the selection is kept in the stored settings.
        comboBoxDatabase.DataBindings.Add(ResourceStrings.GetString(2007284039), Settings.Default, ResourceStrings.GetString(2007284048));
    }

    #region Dispose
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
            components.Dispose();
        base.Dispose(disposing);
    }
    #endregion

    #region InitializeComponent
    private void InitializeComponent()
    {
        labelDatabaseType = new LabelControl();
        panel = new Panel();
        comboBoxDatabase = new ComboBoxEdit();
        buttonCancel = new SimpleButton();
        buttonOK = new SimpleButton();
        textName = new TextEdit();
        labelName = new LabelControl();
        ((ISupportInitialize) (comboBoxDatabase.Properties)).BeginInit();
        ((ISupportInitialize) (textName.Properties)).BeginInit();
        SuspendLayout();
        // 
        // labelDatabaseType
        // 
        labelDatabaseType.Location = new System.Drawing.Point(4, 5);
        labelDatabaseType.Name = ResourceStrings.GetString(2007283382);
        labelDatabaseType.Size = new System.Drawing.Size(85, 13);
        labelDatabaseType.TabIndex = 37;
        labelDatabaseType.Text = ResourceStrings.GetString(2007283336);
        // 
        // panel
        // 
        panel.Location = new System.Drawing.Point(0, 28);
        panel.Name = ResourceStrings.GetString(2007283425);
        panel.Size = new System.Drawing.Size(377, 417);
        panel.TabIndex = 38;
        // 
        // comboBoxDatabase
        // 
        comboBoxDatabase.Location = new System.Drawing.Point(95, 2);
        comboBoxDatabase.Name = ResourceStrings.GetString(2007283396);
        comboBoxDatabase.Properties.Buttons.AddRange(new[] { new EditorButton(ButtonPredefines.Combo) });
        comboBoxDatabase.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
        comboBoxDatabase.Size = new System.Drawing.Size(215, 20);
        comboBoxDatabase.TabIndex = 36;
        comboBoxDatabase.SelectedIndexChanged += comboBoxDatabase_SelectedIndexChanged;
        // 
        // buttonCancel
        // 
        buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        buttonCancel.Location = new System.Drawing.Point(209, 477);
        buttonCancel.Name = ResourceStrings.GetString(2007275587);
        buttonCancel.Size = new System.Drawing.Size(75, 23);
        buttonCancel.TabIndex = 39;
        buttonCancel.Text = ResourceStrings.GetString(2007275612);
        buttonCancel.Click += buttonCancel_Click;
        // 
        // buttonOK
        // 
        buttonOK.Location = new System.Drawing.Point(290, 477);
        buttonOK.Name = ResourceStrings.GetString(2007275627);
        buttonOK.Size = new System.Drawing.Size(75, 23);
        buttonOK.TabIndex = 40;
        buttonOK.Text = ResourceStrings.GetString(2007275640);
        buttonOK.Click += buttonOK_Click;
        // 
        // textName
        // 
        textName.Location = new System.Drawing.Point(68, 451);
        textName.Name = ResourceStrings.GetString(2007283419);
        textName.Size = new System.Drawing.Size(297, 20);
        textName.TabIndex = 41;
        // 
        // labelName
        // 
        labelName.Location = new System.Drawing.Point(0, 454);
        labelName.Name = ResourceStrings.GetString(2007284021);
        labelName.Size = new System.Drawing.Size(31, 13);
        labelName.TabIndex = 42;
        labelName.Text = ResourceStrings.GetString(2007283970);
        // 
        // ConnectionDialog
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(377, 512);
        Controls.Add(labelName);
        Controls.Add(textName);
        Controls.Add(buttonCancel);
        Controls.Add(buttonOK);
        Controls.Add(labelDatabaseType);
        Controls.Add(panel);
        Controls.Add(comboBoxDatabase);
        FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        Name = ResourceStrings.GetString(2007283990);
        StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        Text = ResourceStrings.GetString(2007284072);
        ((ISupportInitialize) (comboBoxDatabase.Properties)).EndInit();
        ((ISupportInitialize) (textName.Properties)).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }
    #endregion

    void buttonOK_Click(object sender, EventArgs e)
    {
        // Whitespace-only names are rejected, but the untrimmed text is what gets stored. Each
        // failed check sets ErrorText and returns, which leaves the dialog open.
        if (string.IsNullOrEmpty(textName.Text.Trim()))
        {
            textName.ErrorText = ResourceStrings.GetString(2007284143);
            return;
        }
        if (comboBoxDatabase.SelectedItem == null)
        {
            comboBoxDatabase.ErrorText = ResourceStrings.GetString(2007284096);
            return;
        }

        BriveZoConnection newConnection = new BriveZoConnection();
        Database database = (Database) comboBoxDatabase.SelectedItem;
        newConnection.Database = database;
        newConnection.Name = textName.Text;
        // XML and Internal get fixed connection strings, and the Internal one is formatted with
        // the data directory. Every other type takes the string from the editor built in
        // comboBoxDatabase_SelectedIndexChanged.
        if (database == Database.XML)
            newConnection.ConnectionString = ResourceStrings.GetString(2007284193);
        else if (database == Database.Internal)
            newConnection.ConnectionString = string.Format(ResourceStrings.GetString(2007283766), ApplicationInfo.DataDirectory);
        else
            newConnection.ConnectionString = connectionControl.ConnectionString;
        SetConnection(newConnection);

        // Setting DialogResult before Close makes ShowDialog return OK to the caller.
        DialogResult = System.Windows.Forms.DialogResult.OK;
        Close();
    }

    public BriveZoConnection GetConnection()
    {
        return connection;
    }
    public void SetConnection(BriveZoConnection value)
    {
        connection = value;
    }

    void comboBoxDatabase_SelectedIndexChanged(object sender, EventArgs e)
    {
        Database selected = (Database) comboBoxDatabase.SelectedItem;
        Database database = selected;
        // All three SQL Server variants share one editor type.
        switch (database)
        {
            case Database.Oracle:
                connectionControl = new OracleDataConnectionControl {};
                break;
            case Database.MySQL:
                connectionControl = new MySqlDataConnectionControl {};
                break;
            case Database.SqlServer:
            case Database.SqlServer2005:
            case Database.SqlServer2008:
                connectionControl = new SqlServerDataConnectionControl {};
                break;
            default:
                connectionControl = null;
                break;
        }
       
        panel.SuspendLayout();
        // Old editors are disposed, last first, before the collection is cleared, because Clear
        // alone only detaches controls.
        for (int i = panel.Controls.Count - 1; i >= 0; i--)
            panel.Controls[i].Dispose();
        panel.Controls.Clear();
        if (connectionControl != null)
            panel.Controls.Add(connectionControl);
        else
        {
            // Types without an editor get a message label docked at the top instead.
            LabelControl label = new LabelControl();
            label.AutoSizeMode = LabelAutoSizeMode.Horizontal;
            label.Size = new System.Drawing.Size(100, 100);
            label.Dock = System.Windows.Forms.DockStyle.Top;
            label.Text = ResourceStrings.GetString(2007283827);
            panel.Controls.Add(label);
        }
        panel.ResumeLayout();

        // The prefill happens only after the editor is in the panel. For example, with a saved
        // type of SqlServer2008 and a user choice of SqlServer, both map to
        // SqlServerDataConnectionControl, so the saved connection string is loaded.
        if (connectionControl != null && IsCurrentConnectionType())
            connectionControl.ConnectionString = Settings.Default.ConnectionString;
    }

    /// <summary>
    /// Expects connectionControl to be non-null. It compares the control's runtime type to the
    /// editor type that the saved setting maps to, and returns false for any other saved type.
    /// </summary>
    bool IsCurrentConnectionType()
    {
        Database connectionType = Settings.Default.ConnectionType;
        Type controlType = connectionControl.GetType();
        switch (connectionType)
        {
            case Database.SqlServer:
            case Database.SqlServer2005:
            case Database.SqlServer2008:
                if (controlType == typeof (SqlServerDataConnectionControl))
                    return true;
                break;
            case Database.MySQL:
                if (controlType == typeof (MySqlDataConnectionControl))
                    return true;
                break;
            case Database.Oracle:
                if (controlType == typeof (OracleDataConnectionControl))
                    return true;
                break;
        }
        return false;
    }

    void buttonCancel_Click(object sender, EventArgs e)
    {
        // The designer already gives buttonCancel a Cancel DialogResult; this handler sets it
        // again and closes explicitly.
        DialogResult = System.Windows.Forms.DialogResult.Cancel;
        Close();
    }
}
