using System;

namespace Shared
{
	/// <summary>
	/// Objects and rights of the security module's genealogy checks.
	/// </summary>
	public class SecurityConstants
	{
		/// <summary>
		/// Rights; the value is WSecurity.CSecurity.SecurityAccess of the same right.
		/// </summary>
		public enum Security
		{
			CanAssignSecurity = 1
		}

		/// <summary>
		/// Objects security is checked on, as NucleusEnumerators.Nucleus_Objects numbers them.
		/// </summary>
		public enum SecurityObject
		{
			DocumentMaster = 1,
			Part = 3,
			Project = 4,
			Task = 5,
			ProductStructureMaster = 6
		}
	}
}
