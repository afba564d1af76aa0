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
		/// of Project. WBS stands before Task so that the name of 1 is Task.
		/// </summary>
		public enum Objects
		{
			Document = 0,
			WBS = 1,
			Tasks = 1,
			Task = 1,
			Part = 2,
			Project = 5,
			Order = Project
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
