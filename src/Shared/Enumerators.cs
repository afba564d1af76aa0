using System;

namespace Shared
{
	/// <summary>
	/// Enumerations shared by the product's modules.
	/// </summary>
	public class Enumerators
	{
		/// <summary>
		/// Form and record operations. Add/AddNew and Update/Edit are two names of one operation,
		/// because callers set one name and the dialogs test the other.
		/// </summary>
		public enum Actions
		{
			AddNew = 0,
			Add = AddNew,
			Edit = 1,
			Update = Edit,
			Create = 2,
			OK = 3,
			Apply = 4,
			Cancel = 5,
			SaveAdd = 6,
			SaveClose = 7
		}

		/// <summary>
		/// Module objects. Document 0, Task 1, Part 2 and Project/Enquiry 5 are the numbers that
		/// levels and genealogies are stored under; WBS is the genealogy name of Task and Order that
		/// of Project; Bom 3 holds the BOM defaults of a part genealogy; DocumentMaster is the security
		/// name of Document; the objects from 101 on are other modules'. The other names of one value
		/// are aliases that callers use, placed so that Mono's Enum.ToString (a binary search over the
		/// names in this order) gives Document, Task, Part, Bom and Project.
		/// </summary>
		public enum Objects
		{
			DOC = 0,
			Docs = 0,
			Organization = 0,
			Document = 0,
			Workgroup = 0,
			DocumentMaster = 0,
			NoEntitySelected = 0,
			WBS = 1,
			Task = 1,
			Tasks = 1,
			Part = 2,
			Parts = 2,
			PRT = 2,
			Bom = 3,
			BOM = 3,
			Booking = 3,
			Order = 5,
			Job = 5,
			Project = 5,
			Series = 7,
			ChangeRequest = 101,
			ChangeNote = 102,
			ProductStructureMaster = 103,
			Minutes = 104,
			MOM = Minutes,
			DrawingRegister = 105,
			ReMarketStructure = 106,
			Inspection = 107,
			Change_Renegotiation = 108,
			DeliveryPlan = 109,
			PlantRegister = 110,
			ProjectTemplate = 111,
			Timesheet = 112,
			Transmittal = 113,
			WorkBooks = 114,
			BENEFIT = 115,
			Storages = 116
		}

		public enum ReturnValue
		{
			OK = 1,
			Error = -1
		}

		public enum LogOperations
		{
			Genealogy = 0
		}

		/// <summary>
		/// Kinds of object whose numbering options are shown.
		/// </summary>
		public enum ObjectType
		{
			DocType = 0
		}

		/// <summary>
		/// The searches a search form can run, and how many rows it returns.
		/// </summary>
		public enum SearchIds
		{
			PART_TYPE_SEARCH = 0
		}

		public enum SearchSelection
		{
			Single = 0
		}

		/// <summary>
		/// CUSTOMIZE_OBJECT codes of the task screens in OBJECT_FIELD_MSTR, OBJECT_GENO_FIELDS and
		/// OBJECT_GENO_VIEW_LINK (documents use 0 and 1, parts 2 and 3).
		/// </summary>
		public enum CustomizeType
		{
			Task = 4,
			Level = 5
		}

		/// <summary>
		/// OBJECT_GENO_GROUP.CUSTOMIZE_GROUP codes (documents 1, parts 2).
		/// </summary>
		public enum CustomizeGroup
		{
			Common = 3,
			Task = 4
		}

		/// <summary>
		/// OBJECT_GENO_VIEWS.CUSTOMIZE_VIEW of the level manager's task views (documents 0, parts 2).
		/// </summary>
		public enum ViewCustomize
		{
			LM = 3
		}

		public enum Errors
		{
			ok = 1
		}

		/// <summary>
		/// Kinds of custom characteristic value lists.
		/// </summary>
		public enum CustomCharType
		{
			List = 1
		}

		/// <summary>
		/// The task search screens whose views take the genealogy string as a default.
		/// </summary>
		public enum SearchUI
		{
			Standard = 0,
			Common = 1,
			Detailed = 2
		}

		public enum CalledFrom
		{
			ViewEditor = 7
		}

		/// <summary>
		/// What a web API request does with custom-property classes.
		/// </summary>
		public enum OperationType
		{
			REMOVE_CLASS = 2
		}

		/// <summary>
		/// Approval state of a request's process.
		/// </summary>
		public enum Approval
		{
			NEW = 0
		}

		/// <summary>
		/// The product's modules, as error logs name them.
		/// </summary>
		public enum EnumNCore
		{
			LevelManager = 0
		}

		public class LevelSecurity
		{
			/// <summary>
			/// Rights on documents; the value is the row in SecurityColumns_Document.
			/// </summary>
			public enum DocumentRights
			{
				View = 0,
				Add = 1,
				Edit = 2,
				Delete = 3,
				Obsolete = 4
			}

			/// <summary>
			/// Column name and caption of each document right.
			/// </summary>
			public static object[,] SecurityColumns_Document = new object[,]
			{
				{ "CAN_VIEW", "View" },
				{ "CAN_ADD", "Add" },
				{ "CAN_EDIT", "Edit" },
				{ "CAN_DELETE", "Delete" },
				{ "CAN_OBSOLETE", "Obsolete" }
			};
		}
	}
}
