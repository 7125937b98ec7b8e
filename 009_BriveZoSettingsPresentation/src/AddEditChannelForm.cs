using System;
using System.Windows.Forms;
using BriveZo.Business.Domain;
using DevExpress.XtraEditors;

namespace BriveZo.Settings.Presentation
{
	/// <summary>
	/// Edits a media program's name and its weekly shows; saves it to the database when asked to persist.
	/// </summary>
	public partial class AddEditChannelForm : XtraForm
	{
		private readonly MediaProgram _mediaProgram;
		private readonly bool _persist;

		public AddEditChannelForm(MediaProgram mediaProgram, bool persist)
		{
			InitializeComponent();

			_mediaProgram = mediaProgram;
			_persist = persist;
			_txtName.Text = mediaProgram.Name;
			Text = string.IsNullOrEmpty(mediaProgram.Name) ? "Add Media Program" : "Edit Media Program";
		}

		private void _btnShows_Click(object sender, EventArgs e)
		{
			using (var form = new EditShowsForm(_mediaProgram))
			{
				form.ShowDialog();
			}
		}

		private void _btnOk_Click(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(_txtName.Text.Trim()))
			{
				_txtName.ErrorText = "Please enter the media program name";
				return;
			}

			_mediaProgram.Name = _txtName.Text.Trim();

			if (_persist)
			{
				MediaProgram.SaveOrUpdate(_mediaProgram);
				MediaProgram.Flush();
			}

			DialogResult = DialogResult.OK;
			Close();
		}

		private void _btnCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}
	}
}
