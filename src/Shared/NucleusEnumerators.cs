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

	public class Correspondence
	{
		/// <summary>
		/// Where a genealogy's correspondence mails come from (DP_LEVEL_DOC.CORR_SOURCE).
		/// </summary>
		public enum CorrespondenceSource
		{
			NMail = 0,
			Outlook = 1
		}
	}

	/// <summary>
	/// Objects that genealogy security is checked on, and whose numbering templates are kept.
	/// </summary>
	public enum Nucleus_Objects
	{
		NODE = 0,
		DOCUMENT = 1,
		CORRESPONDENCE = 2,
		PART = 3,
		Projects = 4
	}

	/// <summary>
	/// Where a document comes from (DOC_ORG_MSTR.ID), and so which list its origin name is
	/// chosen from.
	/// </summary>
	public class DocOriginSearch
	{
		public enum SEARCH_FOR
		{
			DISCIPLINE = 1,
			CUSTOMER = 2,
			VENDOR = 3,
			OTHERUNIT = 4
		}
	}

	/// <summary>
	/// Administrator levels (LevelSecurity.GetAdminAccess answers 1 for an administrator).
	/// </summary>
	public enum LeveType
	{
		NONE = 0,
		SUPER = 1
	}

	public enum NotificationType
	{
		WarningMsg = 2
	}

	public enum ReturnCode_Nucleus
	{
		DB_Failure = -1,
		DB_Success = 1
	}

	public class Utilities
	{
		/// <summary>
		/// The screens whose grids and property sets can be customised (CUST_UI_* tables).
		/// </summary>
		public enum UserInterface
		{
			NA = 0,
			FrmAddEditProject = 1,
			FrmDetailEdit_ProjectLevel = 2,
			FrmAddEditStructure = 3,
			FrmDetailEdit_StructureLevel = 4,
			FrmAddEditDocument = 5,
			FrmDetailEdit_DocLevel = 6
		}
	}
}
