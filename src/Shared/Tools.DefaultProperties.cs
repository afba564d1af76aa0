using System;
using System.Configuration;
using System.Data;

namespace Shared
{
	/// <summary>
	/// The host's object screens that the module opens.
	/// </summary>
	public interface IShowObject
	{
		void ShowNumberingOptions(ref Tools oTools, Enumerators.ObjectType eObjectType, ref DataSet oDsNumberingOptions);
	}

	public partial class Tools
	{
		private IShowObject oShowObject;

		/// <summary>
		/// The user interface language (the Locale setting, EN by default).
		/// </summary>
		public string Locale
		{
			get { return ConfigurationManager.AppSettings["Locale"] ?? "EN"; }
		}

		public IShowObject oIShowObj
		{
			get { return oShowObject ?? (oShowObject = new ShowObject()); }
		}

		/// <summary>
		/// Lets the user choose a BOM usage (BOM_USAGE_ID, BOM_USAGE) into oDs; oDs is left as it is
		/// when the user cancels.
		/// </summary>
		public void ShowBOMUsageSearch(ref DataSet oDs, ref string sErr)
		{
			Tools oTools = this;
			Search.frmPickList.Pick(ref oTools, "BOM Usage", "*, SELECT BOM_USAGE_ID, BOM_USAGE FROM BOM_USAGE_MASTER ORDER BY BOM_USAGE",
				null, ref oDs, ref sErr, "BOM_USAGE:BOM usage");
		}

		/// <summary>
		/// Shows the numbering options of a level: the numbering template of its documents and
		/// whether users may change the numbering logic.
		/// </summary>
		private class ShowObject : IShowObject
		{
			public void ShowNumberingOptions(ref Tools oTools, Enumerators.ObjectType eObjectType, ref DataSet oDsNumberingOptions)
			{
				DataTable oDtOptions = new DataTable();
				oDtOptions.Columns.Add("OPTION");
				oDtOptions.Columns.Add("VALUE");
				DataRow oLevel = oDsNumberingOptions != null && oDsNumberingOptions.Tables.Count > 0 && oDsNumberingOptions.Tables[0].Rows.Count > 0
					? oDsNumberingOptions.Tables[0].Rows[0] : null;
				oDtOptions.Rows.Add("Numbering template", oLevel == null ? string.Empty : oLevel["TMPL_DESC"].ToString());
				oDtOptions.Rows.Add("Numbering logic can be changed", oLevel != null && oLevel["CAN_CHANGE_NUM_LOGIC"].ToString() == "1" ? "Yes" : "No");
				using (Search.frmPickList oOptions = new Search.frmPickList(ref oTools))
				{
					oOptions.Text = "Numbering Options";
					oOptions.ShowList(oDtOptions, "OPTION:Option", "VALUE:Value");
					oOptions.ShowDialog();
				}
			}
		}
	}
}
