namespace BriveZo.Core.Win
{
    /// <summary>Names of mapped properties and the SQL statements the domain classes read by name</summary>
    internal static class Resources
    {
        public const string IdField = "Id";

        public const string NameField = "Name";

        public const string CodeField = "Code";

        /// <summary>Deletes every country</summary>
        public const string DeleteAllCountry = "DELETE FROM Country";

        /// <summary>Deletes the countries no profile refers to</summary>
        public const string DeleteAllCountryNotReferenced =
            "DELETE FROM Country WHERE Code NOT IN (SELECT CountryId FROM Profile WHERE CountryId IS NOT NULL)";
    }
}
