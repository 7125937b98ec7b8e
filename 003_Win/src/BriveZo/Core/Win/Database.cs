namespace BriveZo.Core.Win
{
	/// <summary>
	/// The database a connection goes to. The parts name the same engines in three ways; the other
	/// names stand as aliases of the member that means the same.
	/// </summary>
	public enum Database
	{
		Embedded,
		Local,
		SqlServer2000,
		SqlServer2005,
		SqlServer2008,
		MySql,
		Oracle,
		SqlServer,
		XML,
		Broadband,

		Internal = Embedded,
		MsSqlLocal = Local,
		MsSqlRemote = SqlServer,
		MsSql2000 = SqlServer2000,
		MsSql2005 = SqlServer2005,
		MsSql2008 = SqlServer2008,
		MySql5 = MySql,
		MySQL = MySql
	}
}
