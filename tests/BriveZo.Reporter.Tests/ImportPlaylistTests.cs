using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BriveZo.Business.Domain;
using BriveZo.Business.Domain.Base;
using BriveZo.Reporter.Presentation;
using BriveZo.Settings.Presentation.Tests;
using DevExpress.XtraEditors;
using DevExpress.XtraWizard;
using Xunit;

namespace BriveZo.Reporter.Tests
{
	public class ImportPlaylistTests
	{
		[Fact]
		public void PlaylistColumnsGoToTheArtistsAndTitleTheUserChose()
		{
			Reporter.Connect();
			string title = "Title " + Guid.NewGuid().ToString("N").Substring(0, 8);
			Profile profile = Profile.CreateProfile("Playlist " + title);
			var program = new MediaProgram { Name = "Morning" };
			profile.AddMediaProgram(program);
			DomainObject<MediaProgram>.Save(program);
			DomainObject<Profile>.Flush();
			string file = Path.Combine(Path.GetTempPath(), "brivezo-playlist-" + Guid.NewGuid().ToString("N") + ".csv");
			File.WriteAllText(file, "2024-02-05 10:00:00;Singer;" + title + "\n");

			var form = new ImportPlaylistForm(profile);
			User.Drive(form,
				() =>
				{
					Reporter.Field<ListBox>(Reporter.Field<Control>(form, "fileSelectorControl"), "_list").Items.Add(file);
					Reporter.Field<ComboBoxEdit>(form, "comboBoxEditSeparator").SelectedItem = ";";
					Reporter.Call(form, "importPlaylistWizardPagesPage_PageCommit", form, EventArgs.Empty);
					Reporter.Call(form, "prepareImportWizardPage_PageCommit", form, EventArgs.Empty);
					// back to the prepare page and forward again
					Reporter.Call(form, "prepareImportWizardPage_PageCommit", form, EventArgs.Empty);
					Assert.Equal(3, Reporter.Field<ComboBoxEdit>(form, "comboBoxEditColumnTitle").Properties.Items.Count);
					Reporter.Field<ComboBoxEdit>(form, "comboBoxEditColumnArtists").SelectedIndex = 1;
					Reporter.Field<ComboBoxEdit>(form, "comboBoxEditColumnTitle").SelectedIndex = 2;
					Reporter.Field<ComboBoxEdit>(form, "comboBoxEditContentTypeCriteria").SelectedItem = MediaType.Song.ToString();
					Reporter.Call(form, "importPlaylistWizardPage_PageCommit", form, EventArgs.Empty);
					return true;
				},
				() =>
				{
					if (Reporter.Field<BackgroundWorker>(form, "backgroundWorkerProcessFiles").IsBusy)
						return false;
					form.Close();
					return true;
				});

			Media imported = Media.Query(title, false, true, new[] { MediaType.Song }).Single();
			Assert.Equal("Singer", imported.Artists);
		}

		[Fact]
		public void AFileThatCantBeShownKeepsTheWizardOnThePreparePage()
		{
			Reporter.Connect();
			Profile profile = Profile.CreateProfile("Playlist " + Guid.NewGuid().ToString("N").Substring(0, 8));
			string file = Path.Combine(Path.GetTempPath(), "brivezo-playlist-" + Guid.NewGuid().ToString("N") + ".csv");
			File.WriteAllText(file, string.Empty);
			var messages = new List<string>();

			var form = new ImportPlaylistForm(profile);
			User.Drive(form,
				() => User.Next(form, "wizardControl"),
				() =>
				{
					Reporter.Field<ListBox>(Reporter.Field<Control>(form, "fileSelectorControl"), "_list").Items.Add(file);
					Reporter.Field<ComboBoxEdit>(form, "comboBoxEditSeparator").SelectedItem = ";";
					return User.Next(form, "wizardControl");
				},
				User.Answer("OK", messages),
				() => User.Next(form, "wizardControl"),
				() =>
				{
					Assert.Same(Reporter.Field<WizardPage>(form, "prepareImportWizardPage"), Reporter.Field<WizardControl>(form, "wizardControl").SelectedPage);
					form.Close();
					return true;
				});

			Assert.Single(messages);
		}
	}
}
