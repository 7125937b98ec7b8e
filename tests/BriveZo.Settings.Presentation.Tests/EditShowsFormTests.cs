using System.Linq;
using System.Windows.Forms;
using BriveZo.Business.Domain;
using DevExpress.XtraEditors;
using Xunit;

namespace BriveZo.Settings.Presentation.Tests
{
	public class EditShowsFormTests
	{
		[Fact]
		public void ShowsTypedIntoTheWeekGridAreSavedIntoTheProgram()
		{
			var program = new MediaProgram { Name = "Morning" };
			program.Day3Hour10 = "News";
			var form = new EditShowsForm(program);
			string shown = null;

			User.Drive(form, () =>
			{
				DataGridView grid = User.Find<Control>(form, "SchedulerControl").Controls.OfType<DataGridView>().Single();
				shown = (string)grid[2, 10].Value;
				// the user types into the last hour of the last day
				grid.CurrentCell = grid[6, 23];
				Assert.True(grid.BeginEdit(true));
				grid.EditingControl.Text = "Late jazz";
				grid.EndEdit();
				User.Click(User.Find<SimpleButton>(form, "OkButton"));
				return true;
			});

			Assert.Equal("News", shown);
			Assert.Equal("News", program.Day3Hour10);
			Assert.Equal("Late jazz", program.Day7Hour23);
			Assert.Equal(string.Empty, program.Day1Hour00);
		}
	}
}
