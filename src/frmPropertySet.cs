/*
 * Edits one property set of a layout. Load reads the set's name, default flag and member property
 * ids, then lists the layout's properties with the members ticked. OK checks the name and the
 * ticks, rejects a name another set of the layout already uses, and writes the set and its members
 * in one ExecuteSQL call. A new set's id is unknown until it is inserted, so each member row finds
 * its set through the layout id and name, which the duplicate check keeps unique.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace LevelManager
{
	/// <summary>
	/// Adds (iPropertySetID -1) or changes a property set of a grid layout: its name, whether it is
	/// the layout's default set, and which of the layout's properties (oDsViewsProSetDtls) it holds.
	/// </summary>
	public class frmPropertySet : Form
	{
		private Shared.Tools oTools;
		private int iGenoKey;
		private int iViewID;
		private int iPropertySetID;
		private int iActiveSet;
		/// <summary>
		/// Holds the PROPERTY_ID of each list item at that item's index; Load fills it alongside
		/// the list.
		/// </summary>
		private List<int> oPropertyIds = new List<int>();
		private TextBox txtSetName;
		private CheckBox chkDefault;
		private CheckedListBox chkProperties;

		public frmPropertySet(ref Shared.Tools roTools, int iGeno_Key, int iView_ID, int iObjType, int iPropSetID, int iIsActivePropSet,
			Shared.NucleusEnumerators.Utilities.UserInterface eUI)
		{
			oTools = roTools;
			iGenoKey = iGeno_Key;
			iViewID = iView_ID;
			iPropertySetID = iPropSetID;
			iActiveSet = iIsActivePropSet;
			InitializeComponent();
		}

		/// <summary>
		/// The properties of the layout (PROPERTY_ID, PROPERTY_DISPLAY_NAME) the set is chosen from.
		/// </summary>
		public DataSet oDsViewsProSetDtls { get; set; }

		private void InitializeComponent()
		{
			Label lblSetName = new Label();
			Button btnOk = new Button();
			Button btnCancel = new Button();
			txtSetName = new TextBox();
			chkDefault = new CheckBox();
			chkProperties = new CheckedListBox();

			lblSetName.Text = "Property set:";
			lblSetName.Location = new Point(12, 15);
			lblSetName.AutoSize = true;
			txtSetName.Name = "txtSetName";
			txtSetName.Location = new Point(96, 12);
			txtSetName.Size = new Size(224, 20);
			txtSetName.MaxLength = 100;
			chkDefault.Name = "chkDefault";
			chkDefault.Text = "Default property set";
			chkDefault.Location = new Point(96, 38);
			chkDefault.AutoSize = true;
			chkProperties.Name = "chkProperties";
			chkProperties.Location = new Point(12, 64);
			chkProperties.Size = new Size(308, 184);
			chkProperties.CheckOnClick = true;
			btnOk.Name = "btnOk";
			btnOk.Text = "OK";
			btnOk.Location = new Point(164, 256);
			btnOk.Click += new EventHandler(btnOk_Click);
			btnCancel.Name = "btnCancel";
			btnCancel.Text = "Cancel";
			btnCancel.Location = new Point(245, 256);
			btnCancel.DialogResult = DialogResult.Cancel;

			Name = "frmPropertySet";
			Text = "Property Set";
			ClientSize = new Size(332, 290);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			ShowInTaskbar = false;
			MaximizeBox = false;
			MinimizeBox = false;
			CancelButton = btnCancel;
			Controls.AddRange(new Control[] { lblSetName, txtSetName, chkDefault, chkProperties, btnOk, btnCancel });
			Load += new EventHandler(frmPropertySet_Load);
		}

		private void frmPropertySet_Load(object sender, EventArgs e)
		{
			string sErrMsg = string.Empty;
			DataSet oDs = null;
			try
			{
				// Both queries share the single parameter. For a set id with no row, the name
				// stays empty and nothing is ticked.
				if (oTools.GetData(oTools.Native, new string[] { "*, SELECT PROPERTY_SET_NAME, IS_DEFAULT_PROPERTY_SET FROM CUST_UI_PROPERTY_SET WHERE PROPERTY_SET_ID = @p0",
					"*, SELECT PROPERTY_ID FROM CUST_UI_PROPERTY_SET_DTL WHERE PROPERTY_SET_ID = @p0" }, new object[] { iPropertySetID }, ref oDs, ref sErrMsg) != 1)
					throw new Exception(sErrMsg);
				if (oDs.Tables[0].Rows.Count > 0)
				{
					txtSetName.Text = oDs.Tables[0].Rows[0]["PROPERTY_SET_NAME"].ToString();
					chkDefault.Checked = oTools.ConvertToInt(oDs.Tables[0].Rows[0]["IS_DEFAULT_PROPERTY_SET"].ToString()) == 1;
				}
				// Without layout properties the list stays empty, and OK then refuses with the
				// message asking to select properties.
				if (oDsViewsProSetDtls == null || oDsViewsProSetDtls.Tables.Count == 0)
					return;
				foreach (DataRow dr in oDsViewsProSetDtls.Tables[0].Rows)
				{
					int iPropertyId = oTools.ConvertToInt(dr["PROPERTY_ID"].ToString());
					oPropertyIds.Add(iPropertyId);
					chkProperties.Items.Add(dr["PROPERTY_DISPLAY_NAME"].ToString(), oDs.Tables[1].Select("PROPERTY_ID = " + iPropertyId).Length > 0);
				}
			}
			catch (Exception ex)
			{
				try { oTools.ErrorLog(ex.ToString(), ex.Message, "frmPropertySet_Load", this.Name, "LevelManager"); }
				catch { }
				MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			string sErrMsg = string.Empty;
			DataSet oDs = null;
			try
			{
				string sName = txtSetName.Text.Trim();
				if (sName.Length == 0)
					throw new Exception("Please provide a property set name.");
				if (chkProperties.CheckedIndices.Count == 0)
					throw new Exception("Select the properties of the set.");
				// The set itself is left out of the check, so an existing set may keep its own
				// name.
				if (oTools.GetData(oTools.Native, new string[] { "*, SELECT 1 FROM CUST_UI_PROPERTY_SET WHERE CUST_UI_VIEW_ID = @p0 AND PROPERTY_SET_NAME = @p1 AND PROPERTY_SET_ID <> @p2" },
					new object[] { iViewID, sName, iPropertySetID }, ref oDs, ref sErrMsg) != 1)
					throw new Exception(sErrMsg);
				if (oDs.Tables[0].Rows.Count > 0)
					throw new Exception("A property set named '" + sName + "' already exists.");

				// The set is found by its name (unique in the layout) in the statements after it.
				const string sSet = " FROM CUST_UI_PROPERTY_SET S WHERE S.CUST_UI_VIEW_ID = @p0 AND S.PROPERTY_SET_NAME = @p1";
				int iDefault = chkDefault.Checked ? 1 : 0;
				List<string> oSql = new List<string>();
				List<object[]> oParameters = new List<object[]>();
				// Marking this set as default first clears the flag on every set of the layout;
				// the update or insert then sets it on this one.
				if (iDefault == 1)
					oSql.Add("UPDATE CUST_UI_PROPERTY_SET SET IS_DEFAULT_PROPERTY_SET = 0 WHERE CUST_UI_VIEW_ID = @p0");
				// Any id above zero is treated as an existing set: its row is updated and its
				// members are deleted, to be inserted again below.
				if (iPropertySetID > 0)
				{
					oSql.Add("UPDATE CUST_UI_PROPERTY_SET SET PROPERTY_SET_NAME = @p1, IS_DEFAULT_PROPERTY_SET = @p2 WHERE PROPERTY_SET_ID = @p3");
					oSql.Add("DELETE FROM CUST_UI_PROPERTY_SET_DTL WHERE PROPERTY_SET_ID = @p3");
				}
				else
					oSql.Add("INSERT INTO CUST_UI_PROPERTY_SET (CUST_UI_VIEW_ID, GENO_KEY, PROPERTY_SET_NAME, IS_DEFAULT_PROPERTY_SET, ACTIVE_PROPERTY_SET) VALUES (@p0, @p4, @p1, @p2, @p5)");
				// Every statement so far takes the same parameter array and uses only the slots it
				// names. The loop adds one copy per statement so the arrays line up by index.
				// Example: an existing set marked as default gives three statements and three
				// copies.
				while (oParameters.Count < oSql.Count)
					oParameters.Add(new object[] { iViewID, sName, iDefault, iPropertySetID, iGenoKey, iActiveSet });
				foreach (int iIndex in chkProperties.CheckedIndices)
				{
					oSql.Add("INSERT INTO CUST_UI_PROPERTY_SET_DTL (PROPERTY_SET_ID, PROPERTY_ID) SELECT S.PROPERTY_SET_ID, @p2" + sSet);
					// Here @p2 is the property id, not the default flag, because this array is
					// built on its own.
					oParameters.Add(new object[] { iViewID, sName, oPropertyIds[iIndex] });
				}
				if (oTools.ExecuteSQL(oTools.Native, oSql.ToArray(), oParameters.ToArray(), ref sErrMsg) != 1)
					throw new Exception(sErrMsg);
				DialogResult = DialogResult.OK;
				Close();
			}
			catch (Exception ex)
			{
				try { oTools.ErrorLog(ex.ToString(), ex.Message, "btnOk_Click", this.Name, "LevelManager"); }
				catch { }
				MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}
	}
}
