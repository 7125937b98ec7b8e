using System;

namespace BriveZo.Core.Win
{
	public interface ICommandResult
	{
		Exception Error { get; }
		bool HasError { get; }
	}
}
