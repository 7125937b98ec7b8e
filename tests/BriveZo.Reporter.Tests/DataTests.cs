using System;
using System.IO;
using System.Windows.Forms;
using BriveZo.Business;
using BriveZo.Business.Domain;
using BriveZo.Business.Strategies;
using BriveZo.Reporter.Presentation;
using BriveZo.Settings.Presentation.Tests;
using DevExpress.XtraEditors;
using Xunit;

namespace BriveZo.Reporter.Tests
{
	public class DataTests
	{
		[Fact]
		public void MediaEditorSavesTheUsersEdit()
		{
			Reporter.Connect();
			string title = "Title " + Guid.NewGuid().ToString("N");
			var stored = new Media { Title = "Old " + title, Artists = "Artist", Type = MediaType.Song, Filename = title };
			Media.SaveOrUpdate(stored);
			NHibernateSessionManager.Instance.Flush();
			var form = new MediaEditorForm();
			User.Drive(form, () =>
			{
				var media = Reporter.Field<BindingSource>(form, "mediaBindingSource");
				if (media.Count == 0)
					return false;
				foreach (Media item in media)
				{
					if (item.Filename == title)
						item.Title = title;
				}
				Reporter.Press(Reporter.Field<SimpleButton>(form, "simpleButton1"));
				return true;
			});

			Assert.Single(Media.Query(title, false, true, new[] { MediaType.Song }));
		}

		[Fact]
		public void PlayersShortcutExportsThePlayerTags()
		{
			Reporter.Connect();
			string file = Path.Combine(Path.GetTempPath(), "brivezo-players-" + Guid.NewGuid().ToString("N") + ".csv");
			var dialog = new GenericImportDialog(new PlayersExporter());
			dialog.FileName = file;
			var result = User.Drive(dialog, () =>
			{
				Reporter.Press(Reporter.Field<SimpleButton>(dialog, "startButton"));
				return true;
			});

			Assert.Equal(DialogResult.OK, result);
			Assert.Equal("Player;Tag;Version", File.ReadAllLines(file)[0]);
		}
	}
}
