using System;
using BriveZo.Core.Win;
using Xunit;

namespace BriveZo.Core.Win.Tests
{
	public class ValidatorTests
	{
		[Fact]
		public void RefusesNullEmptyAndUndefinedArguments()
		{
			Assert.Equal("view", Assert.Throws<ArgumentNullException>(() => Validator.ArgumentNotNull(null, "view")).ParamName);
			Assert.Equal("path", Assert.Throws<ArgumentNullException>(() => Validator.ArgumentNotNullOrEmpty(null, "path")).ParamName);
			Assert.Equal("path", Assert.Throws<ArgumentException>(() => Validator.ArgumentNotNullOrEmpty("", "path")).ParamName);
			Assert.Equal("database", Assert.Throws<ArgumentOutOfRangeException>(() => Validator.ArgumentIsEnumMember((Database)99, typeof(Database), "database")).ParamName);

			Validator.ArgumentNotNull(new object(), "view");
			Validator.ArgumentNotNullOrEmpty("x", "path");
			Validator.ArgumentIsEnumMember(Database.MySql5, typeof(Database), "database");
		}
	}
}
