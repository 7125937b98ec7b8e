namespace BriveZo.Core.Win
{
	/// <summary>
	/// The profiles EntryStore keeps a link for, by name; no caller names a member.
	/// </summary>
	public enum Profiles
	{
	}
}
