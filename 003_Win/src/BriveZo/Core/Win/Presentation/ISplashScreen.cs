using System;

namespace BriveZo.Core.Win.Presentation
{
	public interface ISplashScreen : ITextualMessageNotifier, IDisposable
	{
		void Show();
		void Close();
	}
}
