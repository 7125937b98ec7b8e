using System;
using System.Linq;
using System.Windows.Forms;
using BriveZo.Business.Domain;
using BriveZo.Business.Domain.Base;
using BriveZo.Reporter.Presentation;
using BriveZo.Settings.Presentation.Tests;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Xunit;

namespace BriveZo.Reporter.Tests
{
	public class ProgramEventsTests
	{
		[Fact]
		public void UserAddsAProgramEventToAProgram()
		{
			Reporter.Connect();
			string title = "Concert " + Guid.NewGuid().ToString("N").Substring(0, 8);
			Profile profile = Profile.CreateProfile("Events " + title);
			var program = new MediaProgram { Name = title };
			profile.AddMediaProgram(program);
			DomainObject<MediaProgram>.Save(program);
			DomainObject<Profile>.Flush();

			var form = new ManageProgramEventsForm();
			User.Drive(form,
				() =>
				{
					form.BeginInvoke(new MethodInvoker(Reporter.Field<BarButtonItem>(form, "_itemAdd").PerformClick));
					return true;
				},
				() =>
				{
					var edit = User.Open<AddEditProgramEventForm>();
					if (edit == null)
						return false;
					Reporter.Field<TextEdit>(edit, "tbShortDescription").Text = title;
					var programs = Reporter.Field<ComboBoxEdit>(edit, "cbProgram");
					programs.SelectedItem = programs.Properties.Items.Cast<object>().First(p => ((MediaProgram)p).Id == program.Id);
					User.Click(Reporter.Field<SimpleButton>(edit, "btnOk"));
					return true;
				},
				() =>
				{
					if (User.Open<AddEditProgramEventForm>() != null
						|| !Reporter.Field<BindingSource>(form, "_binding").Cast<ProgramEvent>().Any(e => e.ShortDescription == title))
						return false;
					form.Close();
					return true;
				});

			Assert.Equal(program.Id, Saved(title).Program.Id);
		}

		private static ProgramEvent Saved(string title)
		{
			DomainObject<ProgramEvent>.Clear();
			return DomainObject<ProgramEvent>.GetAll().FirstOrDefault(e => e.ShortDescription == title);
		}
	}
}
