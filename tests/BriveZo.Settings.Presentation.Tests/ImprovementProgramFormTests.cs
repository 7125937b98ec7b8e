using System.Reflection;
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

		[Theory]
		[InlineData(Keys.Enter, DialogResult.Yes)]
		[InlineData(Keys.Escape, DialogResult.No)]
		public void EnterAcceptsAndEscapeDeclines(Keys key, DialogResult answer)
		{
			var form = new ImprovementProgramForm();
			MethodInfo press = typeof(Form).GetMethod("ProcessDialogKey", BindingFlags.NonPublic | BindingFlags.Instance);

			var result = User.Drive(form, () => { User.Later(() => { User.Find<LinkLabel>(form, "lnkLbLearnMore").Focus(); press.Invoke(form, new object[] { key }); }); return true; });

			Assert.Equal(answer, result);
		}
	}
}
