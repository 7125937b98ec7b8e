using System;

namespace BriveZo.Core.Win
{
	public static class Validator
	{
		public static void ArgumentNotNull(object argument, string argumentName)
		{
			if (argument == null) throw new ArgumentNullException(argumentName);
		}

		public static void ArgumentNotNullOrEmpty(string argument, string argumentName)
		{
			if (argument == null) throw new ArgumentNullException(argumentName);
			if (argument.Length == 0) throw new ArgumentException("The argument must not be empty.", argumentName);
		}

		public static void ArgumentIsEnumMember(object argument, Type enumType, string argumentName)
		{
			ArgumentNotNull(argument, argumentName);
			if (!Enum.IsDefined(enumType, argument)) throw new ArgumentOutOfRangeException(argumentName, argument, string.Format("The value is not a member of {0}.", enumType.Name));
		}
	}
}
