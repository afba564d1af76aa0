using System;

namespace DocGen
{
	/// <summary>
	/// The document number generation of a session; frmDocGen chooses the template it numbers with.
	/// </summary>
	public class Generator
	{
		private Shared.Tools oTools;

		public Generator(ref Shared.Tools roTools)
		{
			oTools = roTools;
		}
	}
}
