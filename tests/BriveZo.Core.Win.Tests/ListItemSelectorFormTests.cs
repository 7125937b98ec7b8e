using System.Windows.Forms;
using BriveZo.Core.Win.Presentation.Forms.ListItemSelector.View;
using Xunit;

namespace BriveZo.Core.Win.Tests
{
	public class ListItemSelectorFormTests
	{
		private static readonly string[] Profiles = { "North", "South", "East" };

		[Fact]
		public void UserPicksAnItemShownThroughTheFormat()
		{
			var selector = new ListItemSelectorForm<string>();
			selector.Title = "Profiles";
			selector.LoadItems(Profiles, "Choose a profile", "Profile {0}");
			Assert.Null(selector.SelectedItem);

			var result = FormDriver.ShowDialog(selector, form =>
			{
				var list = FormDriver.Find<ListBox>(form, "ItemsListBox");
				Assert.Equal("Profile South", list.GetItemText(list.Items[1]));
				list.SelectedIndex = 1;
				FormDriver.Find<Button>(form, "OkButton").PerformClick();
			});

			Assert.Equal(DialogResult.OK, result);
			Assert.Equal("South", selector.SelectedItem);
		}

		[Fact]
		public void LoneItemIsTakenAtOnceAndCancelTakesNone()
		{
			var lone = new ListItemSelectorForm<string>();
			lone.LoadItems(new[] { "North" }, "Choose a profile", "{0}");
			Assert.Equal("North", lone.SelectedItem);

			var selector = new ListItemSelectorForm<string>();
			selector.LoadItems(Profiles, "Choose a profile", "{0}");
			var result = FormDriver.ShowDialog(selector, form =>
			{
				FormDriver.Find<ListBox>(form, "ItemsListBox").SelectedIndex = 2;
				FormDriver.Find<Button>(form, "CloseButton").PerformClick();
			});

			Assert.Equal(DialogResult.Cancel, result);
			Assert.Null(selector.SelectedItem);
		}
	}
}
