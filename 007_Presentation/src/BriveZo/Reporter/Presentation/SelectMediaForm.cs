using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BriveZo.Business.Domain;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace BriveZo.Reporter.Presentation
{
	/// <summary>
	/// Finds media by a text in their artists or titles and lets the user pick some of them for
	/// the report's media filter.
	/// </summary>
	public sealed class SelectMediaForm : XtraForm
	{
		private readonly List<Media> selectedMedia = new List<Media>();

		private TextEdit searchEdit;
		private SimpleButton searchButton;
		private GridControl mediaGrid;
		private GridView mediaView;
		private GridColumn artistsColumn;
		private GridColumn titleColumn;
		private GridColumn typeColumn;
		private SimpleButton okButton;
		private SimpleButton cancelButton;

		public SelectMediaForm()
		{
			this.InitializeComponent();
		}

		/// <summary>The media the user picked; empty when the form was cancelled</summary>
		public IList<Media> GetSelectedMedia()
		{
			return this.selectedMedia;
		}

		/// <summary>The text looked for in the media's artists and titles</summary>
		public string SearchText
		{
			get { return this.searchEdit.Text; }
			set { this.searchEdit.Text = value; }
		}

		private void InitializeComponent()
		{
			this.searchEdit = new TextEdit();
			this.searchButton = new SimpleButton();
			this.mediaGrid = new GridControl();
			this.mediaView = new GridView();
			this.artistsColumn = new GridColumn();
			this.titleColumn = new GridColumn();
			this.typeColumn = new GridColumn();
			this.okButton = new SimpleButton();
			this.cancelButton = new SimpleButton();
			this.SuspendLayout();
			this.searchEdit.Location = new System.Drawing.Point(12, 12);
			this.searchEdit.Size = new System.Drawing.Size(480, 20);
			this.searchButton.Location = new System.Drawing.Point(498, 10);
			this.searchButton.Size = new System.Drawing.Size(75, 23);
			this.searchButton.Text = "&Search";
			this.searchButton.Click += new EventHandler(this.OnSearchClick);
			this.mediaGrid.Location = new System.Drawing.Point(12, 40);
			this.mediaGrid.Size = new System.Drawing.Size(561, 300);
			this.mediaGrid.MainView = this.mediaView;
			this.mediaView.GridControl = this.mediaGrid;
			this.mediaView.Columns.AddRange(new GridColumn[] { this.artistsColumn, this.titleColumn, this.typeColumn });
			this.mediaView.OptionsBehavior.Editable = false;
			this.mediaView.OptionsSelection.MultiSelect = true;
			this.mediaView.OptionsView.ShowGroupPanel = false;
			this.artistsColumn.Caption = "Artists";
			this.artistsColumn.FieldName = "Artists";
			this.artistsColumn.Visible = true;
			this.artistsColumn.VisibleIndex = 0;
			this.titleColumn.Caption = "Title";
			this.titleColumn.FieldName = "Title";
			this.titleColumn.Visible = true;
			this.titleColumn.VisibleIndex = 1;
			this.typeColumn.Caption = "Type";
			this.typeColumn.FieldName = "Type";
			this.typeColumn.Visible = true;
			this.typeColumn.VisibleIndex = 2;
			this.okButton.Location = new System.Drawing.Point(417, 348);
			this.okButton.Size = new System.Drawing.Size(75, 23);
			this.okButton.Text = "&OK";
			this.okButton.Click += new EventHandler(this.OnOkClick);
			this.cancelButton.DialogResult = DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(498, 348);
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.Text = "&Cancel";
			this.AcceptButton = this.searchButton;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(585, 383);
			this.Controls.Add(this.searchEdit);
			this.Controls.Add(this.searchButton);
			this.Controls.Add(this.mediaGrid);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.cancelButton);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Select media";
			this.ResumeLayout(false);
		}

		private void OnSearchClick(object sender, EventArgs e)
		{
			this.mediaGrid.DataSource = Media.Query(this.SearchText, true, true, new List<MediaType>((MediaType[])Enum.GetValues(typeof(MediaType))));
		}

		private void OnOkClick(object sender, EventArgs e)
		{
			this.selectedMedia.Clear();
			foreach (int handle in this.mediaView.GetSelectedRows())
			{
				this.selectedMedia.Add((Media)this.mediaView.GetRow(handle));
			}

			this.DialogResult = DialogResult.OK;
			this.Close();
		}
	}
}
