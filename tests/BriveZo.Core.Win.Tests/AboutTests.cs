using System.Collections.Generic;
using System.Windows.Forms;
using BriveZo.Core.Win.Licensing;
using BriveZo.Core.Win.Presentation.Forms.About.View;
using Ninject.Core;
using Xunit;

namespace BriveZo.Core.Win.Tests
{
	public class AboutTests
	{
		private sealed class NoModulesFactory : ObjectFactoryBase
		{
			protected override List<IModule> GetModules()
			{
				return new List<IModule>();
			}
		}

		[Fact]
		public void ShowsTheLicenceEditionUntilClosed()
		{
			// as the Dashboard opens it
			var about = new NoModulesFactory().Get<About>().SetLicenseInfo(LicenseInfo.Create(ProductEdition.Enterprise, null));

			var result = FormDriver.ShowDialog(about, form =>
			{
				Assert.Contains("Enterprise", FormDriver.Find<Label>(form, "EditionLabel").Text);
				FormDriver.Find<Button>(form, "OkButton").PerformClick();
			});

			Assert.Equal(DialogResult.OK, result);
		}
	}
}
