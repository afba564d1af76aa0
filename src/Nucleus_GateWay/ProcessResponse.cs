using System;

namespace Nucleus_GateWay.Utilities
{
	/// <summary>
	/// Answer of a web API call. An empty Token means the request's token was unknown or had
	/// expired, and nothing was done.
	/// </summary>
	public class ProcessResponse
	{
		public string Token { get; set; }
	}
}
