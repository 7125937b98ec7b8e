using BriveZo.Core.Win.Model;

namespace BriveZo.Core.Win.Presentation
{
	public interface IView
	{
		void ModelChange(object sender, ModelChangeEventArgs e);
	}
}
