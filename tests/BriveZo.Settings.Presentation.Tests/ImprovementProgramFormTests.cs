using System.Windows.Forms;
using DevExpress.XtraEditors;
using Xunit;

namespace BriveZo.Settings.Presentation.Tests
{
	public class ImprovementProgramFormTests
	{
		[Theory]
		[InlineData("btnYes", DialogResult.Yes)]
		[InlineData("btnNo", DialogResult.No)]
		public void TheAnswerIsTheButtonClicked(string button, DialogResult answer)
		{
			var form = new ImprovementProgramForm();

			var result = User.Drive(form, () => { User.Click(User.Find<SimpleButton>(form, button)); return true; });

			Assert.Equal(answer, result);
		}
	}
}
