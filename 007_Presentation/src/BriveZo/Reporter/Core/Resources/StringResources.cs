namespace BriveZo.Reporter.Core.Resources
{
	/// <summary>Names the main window's component tree is searched by</summary>
	internal static class StringResources
	{
		/// <summary>The field of the tree column that holds each node's report component</summary>
		public const string Name = "Name";
	}
}
