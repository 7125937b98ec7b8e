namespace BriveZo.Core.Win
{
	/// <summary>
	/// Property names and SQL the domain classes share.
	/// </summary>
	public static class Resources
	{
		public static string IdField { get { return "Id"; } }

		public static string NameField { get { return "Name"; } }

		public static string CodeField { get { return "Code"; } }

		public static string DeleteAllCountry { get { return "DELETE FROM Country"; } }

		/// <summary>
		/// Deletes the countries no profile refers to.
		/// </summary>
		public static string DeleteAllCountryNotReferenced { get { return "DELETE FROM Country WHERE Code NOT IN (SELECT CountryId FROM Profile WHERE CountryId IS NOT NULL)"; } }
	}
}
