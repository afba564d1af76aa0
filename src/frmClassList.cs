/*
 * Shows every custom-property class, with a tick on those already linked to one genealogy level of
 * one object type, and on OK links the classes newly ticked here to that level. The load query
 * fills oDtClasses in the same row order as the list items, so an item index is also a row index
 * in the check handler and on OK. Each new class is checked against oDsChar before any insert. The
 * inserts then go in one ExecuteSQL call, after which the object type's mail mapping is updated.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Shared;

namespace LevelManager
{
	/// <summary>
	/// The custom-property classes for a genealogy level: the classes linked to it come ticked,
	/// and with bCanManage OK links the classes ticked here. A class is refused when one of its
	/// characteristics is already linked through another class (oDsChar, the level's
	/// characteristics). Unlinking is the custom-properties page's Remove.
	/// </summary>
	public class frmClassList : Form
	{
		private Shared.Tools oTools;
		/// <summary>
		/// Goes into OBJ_TYPE_ID of the link rows, both when reading and when writing, beside the
		/// object type in OBJ_TYPE.
		/// </summary>
		private int iGenoKey;
		private DataSet oDsChar;
		private Enumerators.Objects eObject;
		private bool bManage;
		private bool bSaved;
		/// <summary>
		/// The rows of the load query, in the order of the list items; null until the list is
		/// filled.
		/// </summary>
		private DataTable oDtClasses;
		private CheckedListBox chkClasses;
		private Button btnOk;

		public frmClassList(ref Shared.Tools roTools, int iGenealogyID, ref DataSet roDsChar, Enumerators.Objects eObj)
		{
			oTools = roTools;
			iGenoKey = iGenealogyID;
			oDsChar = roDsChar;
			eObject = eObj;
			InitializeComponent();
		}

		public bool bCanManage
		{
			get { return bManage; }
			set { bManage = value; }
		}

		/// <summary>
		/// True once a class was linked.
		/// </summary>
		public bool bEdited
		{
			get { return bSaved; }
		}

		private void InitializeComponent()
		{
			Button btnCancel = new Button();
			btnOk = new Button();
			chkClasses = new CheckedListBox();

			chkClasses.Name = "chkClasses";
			chkClasses.CheckOnClick = true;
			chkClasses.Location = new Point(12, 12);
			chkClasses.Size = new Size(280, 214);
			chkClasses.ItemCheck += new ItemCheckEventHandler(chkClasses_ItemCheck);
			btnOk.Name = "btnOk";
			btnOk.Text = "OK";
			btnOk.Location = new Point(136, 236);
			btnOk.Click += new EventHandler(btnOk_Click);
			btnCancel.Text = "Cancel";
			btnCancel.Location = new Point(217, 236);
			btnCancel.DialogResult = DialogResult.Cancel;

			Name = "frmClassList";
			Text = "Classes";
			ClientSize = new Size(304, 271);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			AcceptButton = btnOk;
			CancelButton = btnCancel;
			Controls.AddRange(new Control[] { chkClasses, btnOk, btnCancel });
			Load += new EventHandler(frmClassList_Load);
		}

		private void frmClassList_Load(object sender, EventArgs e)
		{
			string sErrMsg = string.Empty;
			try
			{
				DataSet oDs = null;
				// IS_LINKED is 1 only where a link row exists for this level and object type; the
				// left join still brings every other class, with 0.
				if (oTools.GetData(oTools.Native, new string[] { "SELECT C.CLASS_ID, C.CLASS_NAME, CASE WHEN L.CLASS_ID IS NULL THEN 0 ELSE 1 END AS IS_LINKED "
					+ "FROM CUSTOM_CLASS_MSTR C LEFT JOIN CUSTOM_OBJ_TYPE_CLASS_LINK L ON L.CLASS_ID = C.CLASS_ID AND L.OBJ_TYPE_ID = @p0 AND L.OBJ_TYPE = @p1 "
					+ "ORDER BY C.CLASS_NAME" }, new object[] { iGenoKey, (int)eObject }, ref oDs, ref sErrMsg) != 1)
					throw new Exception(sErrMsg);
				foreach (DataRow oRow in oDs.Tables[0].Rows)
					chkClasses.Items.Add(oRow["CLASS_NAME"].ToString(), Linked(oRow));
				oDtClasses = oDs.Tables[0];
				// bCanManage has to be set before the form loads, because OK is enabled from it
				// here only.
				btnOk.Enabled = bManage;
			}
			catch (Exception ex)
			{
				try { oTools.ErrorLog(ex.ToString(), ex.Message, "frmClassList_Load", this.Name, "LevelManager"); }
				catch { }
				MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		private static bool Linked(DataRow oRow)
		{
			return Convert.ToInt32(oRow["IS_LINKED"]) == 1;
		}

		private void chkClasses_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			// A linked class stays ticked, and without bCanManage nothing changes. While the list
			// fills (oDtClasses not yet set), the ticks of linked classes are taken as given.
			if (oDtClasses != null && (!bManage || Linked(oDtClasses.Rows[e.Index])))
				e.NewValue = e.CurrentValue;
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			string sErrMsg = string.Empty;
			try
			{
				List<string> sSql = new List<string>();
				List<object[]> oParameters = new List<object[]>();
				// Linked classes stay ticked and are skipped, so only classes ticked in this
				// dialog are inserted.
				foreach (int iIndex in chkClasses.CheckedIndices)
				{
					DataRow oClass = oDtClasses.Rows[iIndex];
					if (Linked(oClass))
						continue;
					// Throws on a conflict before anything is written, so one refused class stops
					// the whole OK and the dialog stays open.
					CheckCharacteristics(oClass);
					sSql.Add("INSERT INTO CUSTOM_OBJ_TYPE_CLASS_LINK (CLASS_ID, OBJ_TYPE_ID, OBJ_TYPE, FIELD_OBJECT_TYPE) VALUES (@p0, @p1, @p2, @p2)");
					// @p2, the object type, fills both OBJ_TYPE and FIELD_OBJECT_TYPE.
					oParameters.Add(new object[] { oClass["CLASS_ID"], iGenoKey, (int)eObject });
				}
				// With nothing new ticked, the dialog just closes with OK and bEdited stays false.
				if (sSql.Count > 0)
				{
					if (oTools.ExecuteSQL(oTools.Native, sSql.ToArray(), oParameters.ToArray(), ref sErrMsg) != 1)
						throw new Exception(sErrMsg);
					bSaved = true;
					// Runs only after the links are saved, because it reads the links of the
					// object type; it sends a failed update to the log only.
					new WBizLogics.CCustomProperties(ref oTools).UpdateMailMappingTable((int)eObject);
				}
				DialogResult = DialogResult.OK;
				Close();
			}
			catch (Exception ex)
			{
				try { oTools.ErrorLog(ex.ToString(), ex.Message, "btnOk_Click", this.Name, "LevelManager"); }
				catch { }
				MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		/// <summary>
		/// Throws when a characteristic of oClass is already on the level through another class.
		/// </summary>
		private void CheckCharacteristics(DataRow oClass)
		{
			string sErrMsg = string.Empty;
			DataSet oDs = null;
			if (oTools.GetData(oTools.Native, new string[] { "SELECT C.CHAR_ID, C.CHAR_NAME FROM CUSTOM_CLASS_CHAR_MSTR CC "
				+ "INNER JOIN CUSTOM_CHAR_MSTR C ON C.CHAR_ID = CC.CHAR_ID WHERE CC.CLASS_ID = @p0" }, new object[] { oClass["CLASS_ID"] }, ref oDs, ref sErrMsg) != 1)
				throw new Exception(sErrMsg);
			foreach (DataRow oChar in oDs.Tables[0].Rows)
			{
				// Without oDsChar, or with no table in it, no characteristic counts as linked;
				// otherwise CHAR_ID is matched as a number, e.g. "CHAR_ID = 17".
				DataRow[] oLinked = oDsChar == null || oDsChar.Tables.Count == 0 ? new DataRow[0] : oDsChar.Tables[0].Select("CHAR_ID = " + Convert.ToInt32(oChar["CHAR_ID"]));
				if (oLinked.Length > 0)
					throw new Exception("The characteristic " + oChar["CHAR_NAME"] + " of class " + oClass["CLASS_NAME"]
						+ " is already linked to this level through class " + oLinked[0]["CLASS_NAME"] + ".");
			}
		}
	}
}
