/*
 * Fills the pick list with the document genealogies tied through WBS_DETAILS to genealogy
 * iLinkObjectGenoKey. It gets no Tools in its constructor, so oTools, iObject and
 * iLinkObjectGenoKey must be set before the form loads.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Utilities
{
	/// <summary>
	/// Shows the document genealogies linked, through tasks (WBS_DETAILS), to a genealogy of
	/// another module: iObject 1 a task genealogy, 2 a part genealogy.
	/// </summary>
	public class frmDocGenealogy : Search.frmPickList
	{
		/// <summary>
		/// Stays null; it exists only because the base constructor takes a Tools by reference.
		/// </summary>
		private static Shared.Tools oNoTools = null;

		public int iLinkObjectGenoKey { get; set; }
		public int iObject { get; set; }
		/// <summary>
		/// Hides the base member; every query and message here goes through this property.
		/// </summary>
		public new Shared.Tools oTools { get; set; }

		public frmDocGenealogy()
			: base(ref oNoTools)
		{
			Text = "Document Genealogy";
		}

		protected override void OnLoad(EventArgs e)
		{
			try
			{
				string sErr = string.Empty;
				DataSet oDs = null;
				// @p0 picks the WBS_DETAILS column to match: 2 compares PART_GENO_KEY, 1 compares
				// the task GENO_KEY, and any other value returns no rows.
				if (oTools.GetData(oTools.Native, new string[] { "*, SELECT DISTINCT G.GENO_KEY, G.GENEALOGY_STRING FROM WBS_DETAILS W INNER JOIN GENEALOGY G ON G.GENO_KEY = W.DOC_GENO_KEY" +
					" WHERE (@p0 = 2 AND W.PART_GENO_KEY = @p1) OR (@p0 = 1 AND W.GENO_KEY = @p1) ORDER BY G.GENEALOGY_STRING" },
					new object[] { iObject, iLinkObjectGenoKey }, ref oDs, ref sErr) != 1)
					throw new Exception(sErr);
				ShowList(oDs.Tables[0], "GENEALOGY_STRING:Document genealogy");
			}
			catch (Exception ex)
			{
				try { oTools.ErrorLog(ex.ToString(), ex.Message, "OnLoad", Name, "Utilities"); }
				catch { }
				MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			// Runs after the list is filled, and also after an error has been shown.
			base.OnLoad(e);
		}
	}
}
