using System;

namespace Shared.NucleusEnumerators
{
	public class Document
	{
		/// <summary>
		/// Kinds of file kept in the file store.
		/// </summary>
		public enum DocumentType
		{
			Icon_Files = 0
		}
	}

	/// <summary>
	/// Objects that genealogy security is checked on.
	/// </summary>
	public enum Nucleus_Objects
	{
		NODE = 0,
		DOCUMENT = 1
	}
}
