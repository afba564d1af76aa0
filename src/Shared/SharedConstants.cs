using System;

namespace Shared
{
	/// <summary>
	/// Return codes of the product's library calls.
	/// </summary>
	public class SharedConstants
	{
		public const int SUCCESS = 1;
		public const int ERROR = -1;
	}
}
