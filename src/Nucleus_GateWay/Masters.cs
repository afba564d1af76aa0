using System;
using System.Collections.Generic;

namespace Nucleus_GateWay.Masters
{
	/// <summary>
	/// A class added to or removed from objects (OPERATION_ID is Enumerators.OperationType).
	/// </summary>
	public class CustomCharClassLinks
	{
		public int OPERATION_ID { get; set; }
		public int CLASS_ID { get; set; }
	}

	/// <summary>
	/// The class links of one object (OBJECT_ID and OBJECT_TYPE -1: every object).
	/// </summary>
	public class CustomCharClassObjectLinkMaster
	{
		public int OBJECT_ID { get; set; }
		public int OBJECT_TYPE { get; set; }
		public int OPERATION_ID { get; set; }
		public int PROCESS_ID { get; set; }
		public List<CustomCharClassLinks> customCharClassLinks { get; set; }
	}

	/// <summary>
	/// Request of CustomProperties/ManageObjectCustomProperty, signed with the login's token.
	/// </summary>
	public class CustomCharClassObjectLinkMasterRequest
	{
		public string Token { get; set; }
		public List<CustomCharClassObjectLinkMaster> classObjectLinkMaster { get; set; }
	}
}
