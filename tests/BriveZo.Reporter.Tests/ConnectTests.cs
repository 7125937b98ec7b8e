using System.Collections.Specialized;
using System.Windows.Forms;
using BriveZo.Business.Domain;
using BriveZo.Core.Win;
using BriveZo.Reporter.Presentation;
using Xunit;
using BriveZo.Core.Win.Tests;

namespace BriveZo.Reporter.Tests
{
	public class ConnectTests
	{
		[Fact]
		public void ConnectingToTheMariaDbSourceInitialisesTheDatabase()
		{
			Reporter.Start();
			string source = "Local MariaDB|MySql|" + Reporter.ConnectionString;
			Properties.Settings.Default.Connections = new StringCollection { source };

			var dialog = new ConnectDialog();
			var result = FormDriver.ShowDialog(dialog, form =>
			{
				var sources = Reporter.Field<ListView>(form, "_sources");
				if (sources.SelectedItems.Count == 0)
				{
					sources.Items[0].Selected = true;
					Reporter.Field<Button>(form, "_connect").PerformClick();
				}
			});

			Assert.Equal(DialogResult.OK, result);
			Assert.True(dialog.NewConnection);
			Assert.Equal(BriveZoConnection.FromString(source).ToConfigString(), Properties.Settings.Default.LastServer);
			Assert.NotNull(Profile.GetAll());
		}
	}
}
