/*
 * Shows every Media record in an editable DevExpress grid and writes the rows back on save. The
 * grid's Load event calls LoadData, which fetches the records into medias and rebinds the grid.
 * That same list numbers new rows and is evicted from the session on EXIT. SAVE CHANGES calls
 * SaveOrUpdate for each row inside one NHibernate transaction, then closes the form.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BriveZo.Business;
using BriveZo.Business.Domain;
using BriveZo.Resources;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

public sealed class MediaEditorForm : XtraForm
{
    private System.ComponentModel.IContainer components;
    private DevExpress.XtraGrid.GridControl gridControl1;
    private DevExpress.XtraGrid.Views.Layout.LayoutView layoutView1;
    private DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView bandedGridView1;
    private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
    private DevExpress.XtraEditors.SimpleButton buttonClose;
    private DevExpress.XtraEditors.SimpleButton simpleButton1;
    private DevExpress.XtraGrid.Views.Card.CardView cardView1;
    private DevExpress.XtraGrid.Views.Grid.GridView columnView1;
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
    private System.Windows.Forms.BindingSource mediaBindingSource;
    private DevExpress.XtraGrid.Columns.GridColumn SerialNo;
    private DevExpress.XtraGrid.Columns.GridColumn EntryDate;
    private DevExpress.XtraGrid.Columns.GridColumn NameColumn;
    private DevExpress.XtraGrid.Columns.GridColumn MediaColumn;
    private DevExpress.XtraGrid.Columns.GridColumn TechPersonality;
    private DevExpress.XtraGrid.Columns.GridColumn Publisher;
    private DevExpress.XtraGrid.Columns.GridColumn PriorityStar;
    private DevExpress.XtraGrid.Columns.GridColumn HotFollow;
    private DevExpress.XtraGrid.Columns.GridColumn Game;
    private DevExpress.XtraGrid.Columns.GridColumn CasterSource;
    private DevExpress.XtraGrid.Columns.GridColumn Sport;
    private DevExpress.XtraGrid.Columns.GridColumn League;

    /// <summary>
    /// Starts as an empty list, so the new-row handler can read Count and EXIT can iterate even
    /// before LoadData runs.
    /// </summary>
    private IList<Media> medias = new List<Media>();

    public MediaEditorForm()
    {
        InitializeComponent();

        // Lets the grid's bottom new-item row add Media objects to the binding source.
        this.mediaBindingSource.AllowNew = true;
        foreach (MediaType mediaType in Enum.GetValues(typeof(MediaType)))
            this.repositoryItemComboBox1.Items.Add(mediaType);
    }

    private void LoadData()
    {
        // The fetched list replaces the field, and the binding source and grid are then rebound to
        // it.
        this.medias = Media.GetAll();
        mediaBindingSource.DataSource = this.medias;
        this.gridControl1.DataSource = this.mediaBindingSource;
    }
    
    private void Save()
    {
        NHibernateSessionManager.Instance.BeginTransaction();
        // Loops over the binding source rather than medias, so rows added in the grid are saved
        // too; every row is passed to SaveOrUpdate, changed or not.
        foreach (Media media in this.mediaBindingSource)
        {
            Media.SaveOrUpdate(media);                
        }

        NHibernateSessionManager.Instance.CommitTransaction();
    }

    private void Close()
    {
        base.Close();
    }

    private void FacebookLeads_Edit_Load(object sender, EventArgs e)
    {
        LoadData();
    }

    private void buttonSave_Click(object sender, EventArgs e)
    {
            // Close runs only after Save returns; if Save throws, the form stays open.
            Save();            
            Close();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
            this.components.Dispose();
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(MediaEditorForm));
        this.layoutView1 = new DevExpress.XtraGrid.Views.Layout.LayoutView();
        this.gridControl1 = new DevExpress.XtraGrid.GridControl();
        this.mediaBindingSource = new System.Windows.Forms.BindingSource(this.components);
        this.columnView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.SerialNo = new DevExpress.XtraGrid.Columns.GridColumn();
        this.EntryDate = new DevExpress.XtraGrid.Columns.GridColumn();
        this.NameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.MediaColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.TechPersonality = new DevExpress.XtraGrid.Columns.GridColumn();
        this.Publisher = new DevExpress.XtraGrid.Columns.GridColumn();
        this.PriorityStar = new DevExpress.XtraGrid.Columns.GridColumn();
        this.HotFollow = new DevExpress.XtraGrid.Columns.GridColumn();
        this.Game = new DevExpress.XtraGrid.Columns.GridColumn();
        this.CasterSource = new DevExpress.XtraGrid.Columns.GridColumn();
        this.Sport = new DevExpress.XtraGrid.Columns.GridColumn();
        this.League = new DevExpress.XtraGrid.Columns.GridColumn();
        this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        this.bandedGridView1 = new DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView();
        this.gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
        this.cardView1 = new DevExpress.XtraGrid.Views.Card.CardView();
        this.buttonClose = new DevExpress.XtraEditors.SimpleButton();
        this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
        ((System.ComponentModel.ISupportInitialize)(this.layoutView1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.mediaBindingSource)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.columnView1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.bandedGridView1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cardView1)).BeginInit();
        base.SuspendLayout();
        this.layoutView1.GridControl = this.gridControl1;
        this.layoutView1.Name = "layoutView1";
        this.layoutView1.TemplateCard = null;
        this.gridControl1.AllowDrop = true;
        this.gridControl1.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
        this.gridControl1.DataSource = this.mediaBindingSource;
        this.gridControl1.Location = new System.Drawing.Point(0, 0);
        this.gridControl1.MainView = this.columnView1;
        this.gridControl1.Name = "gridControl1";
        this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[]
                                                       {
                                                           this.repositoryItemComboBox1
                                                       });
        this.gridControl1.Size = new System.Drawing.Size(1048, 515);
        this.gridControl1.TabIndex = 0;
        this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[]
                                                      {
                                                          this.columnView1,
                                                          this.bandedGridView1,
                                                          this.cardView1,
                                                          this.layoutView1
                                                      });
        this.gridControl1.Load += new System.EventHandler(this.FacebookLeads_Edit_Load);
        this.mediaBindingSource.DataSource = typeof(Media);
        this.columnView1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
        this.columnView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[]
                                              {
                                                  this.SerialNo,
                                                  this.EntryDate,
                                                  this.NameColumn,
                                                  this.MediaColumn,
                                                  this.TechPersonality,
                                                  this.Publisher,
                                                  this.PriorityStar,
                                                  this.HotFollow,
                                                  this.Game,
                                                  this.CasterSource,
                                                  this.Sport,
                                                  this.League
                                              });
        this.columnView1.GridControl = this.gridControl1;
        this.columnView1.Name = "columnView1";
        this.columnView1.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseDownFocused;
        this.columnView1.OptionsFilter.UseNewCustomFilterDialog = true;
        this.columnView1.OptionsMenu.ShowGroupSummaryEditorItem = true;
        this.columnView1.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
        this.columnView1.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.ShowAlways;
        this.columnView1.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(
            delegate(object sender, InitNewRowEventArgs e)
                {
                    ColumnView columnView = sender as ColumnView;
                    columnView.SetRowCellValue(e.RowHandle, columnView.Columns["SerialNo"], this.medias.Count + 1);
                    columnView.SetRowCellValue(e.RowHandle, columnView.Columns["Influence"],
                        10 + this.medias.Count);
                });
        this.SerialNo.FieldName = "Influence";
        this.SerialNo.Name = "SerialNo";
        this.EntryDate.FieldName = "SerialNo";
        this.EntryDate.Name = "EntryDate";
        this.EntryDate.Visible = true;
        this.EntryDate.VisibleIndex = 9;
        this.NameColumn.ColumnEdit = this.repositoryItemComboBox1;
        this.NameColumn.FieldName = "Name";
        this.NameColumn.Name = "Name";
        this.NameColumn.Visible = true;
        this.NameColumn.VisibleIndex = 0;
        this.MediaColumn.FieldName = "Media";
        this.MediaColumn.Name = "Media";
        this.MediaColumn.Visible = true;
        this.MediaColumn.VisibleIndex = 5;
        this.TechPersonality.FieldName = "TechPersonality";
        this.TechPersonality.Name = "TechPersonality";
        this.TechPersonality.Visible = true;
        this.TechPersonality.VisibleIndex = 4;
        this.Publisher.FieldName = "Publisher";
        this.Publisher.Name = "Publisher";
        this.Publisher.Visible = true;
        this.Publisher.VisibleIndex = 1;
        this.PriorityStar.FieldName = "PriorityStar";
        this.PriorityStar.Name = "PriorityStar";
        this.PriorityStar.Visible = true;
        this.PriorityStar.VisibleIndex = 3;
        this.HotFollow.FieldName = "HotFollow";
        this.HotFollow.Name = "HotFollow";
        this.HotFollow.Visible = true;
        this.HotFollow.VisibleIndex = 2;
        this.Game.FieldName = "Game";
        this.Game.Name = "Game";
        this.Game.Visible = true;
        this.Game.VisibleIndex = 7;
        this.CasterSource.FieldName = "CasterSource";
        this.CasterSource.Name = "CasterSource";
        this.CasterSource.Visible = true;
        this.CasterSource.VisibleIndex = 8;
        this.Sport.FieldName = "Sport";
        this.Sport.Name = "Sport";
        this.Sport.Visible = true;
        this.Sport.VisibleIndex = 6;
        this.League.FieldName = "League";
        this.League.Name = "League";
        this.repositoryItemComboBox1.AutoHeight = false;
        this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
                                                          {
                                                              new DevExpress.XtraEditors.Controls.EditorButton(
                                                                  DevExpress.XtraEditors.Controls.
                                                                      ButtonPredefines.Combo)
                                                          });
        this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
        this.repositoryItemComboBox1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
        this.bandedGridView1.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[]
                                                {
                                                    this.gridBand1
                                                });
        this.bandedGridView1.GridControl = this.gridControl1;
        this.bandedGridView1.Name = "bandedGridView1";
        this.bandedGridView1.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.
            Bottom;
        this.gridBand1.Caption = "gridBand1";
        this.gridBand1.Name = "gridBand1";
        this.cardView1.FocusedCardTopFieldIndex = 0;
        this.cardView1.GridControl = this.gridControl1;
        this.cardView1.Name = "cardView1";
        this.buttonClose.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
        this.buttonClose.CausesValidation = false;
        this.buttonClose.DialogResult = DialogResult.Cancel;
        this.buttonClose.Location = new System.Drawing.Point(762, 525);
        this.buttonClose.Name = "buttonClose";
        this.buttonClose.Size = new System.Drawing.Size(137, 23);
        this.buttonClose.TabIndex = 1;
        this.buttonClose.Text = "EXIT";
        this.buttonClose.Click += new System.EventHandler(
            delegate
                {
                    foreach (Media media in this.medias)
                        Media.Evict(media);
                    this.Close();
                }
            );
        this.simpleButton1.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
        this.simpleButton1.Location = new System.Drawing.Point(905, 525);
        this.simpleButton1.Name = "simpleButton1";
        this.simpleButton1.Size = new System.Drawing.Size(131, 23);
        this.simpleButton1.TabIndex = 2;
        this.simpleButton1.Text = "SAVE CHANGES";
        this.simpleButton1.Click += new System.EventHandler(this.buttonSave_Click);
        base.AcceptButton = this.simpleButton1;
        base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
        base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        base.CancelButton = this.buttonClose;
        base.ClientSize = new System.Drawing.Size(1048, 560);
        base.Controls.Add(this.simpleButton1);
        base.Controls.Add(this.buttonClose);
        base.Controls.Add(this.gridControl1);
        base.Icon = (Icon)componentResourceManager.GetObject("LogoIcon");
        base.Name = "FacebookLeads_Edit";
        base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "MEDIA CONFIGURATION";
        ((System.ComponentModel.ISupportInitialize)(this.layoutView1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.mediaBindingSource)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.columnView1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.bandedGridView1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cardView1)).EndInit();
        base.ResumeLayout(false);
    }
}
