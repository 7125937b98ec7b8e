using System.Windows.Forms;
using BriveZo.Core.Win.Licensing;
using DevExpress.XtraEditors;

namespace BriveZo.Core.Win.Presentation.Forms.About.View
{
	/// <summary>
	/// Shows the program's name and version and the edition of its licence.
	/// </summary>
	public partial class About : XtraForm
	{
		public About()
		{
			InitializeComponent();

			ProductLabel.Text = Application.ProductName;
			VersionLabel.Text = string.Format("Version {0}", Application.ProductVersion);
		}

		/// <summary>Shows the licence's edition; returns the form to be shown</summary>
		public About SetLicenseInfo(LicenseInfo licenseInfo)
		{
			EditionLabel.Text = string.Format("{0} edition", licenseInfo.Edition);
			return this;
		}
	}
}
