/*
 * Dialog that creates a value under a genealogy value or edits the code and description of one,
 * writing through Shared.Tools. The caller sets LevelNumber, Object and oLOVOperation before
 * ShowDialog. Load shows the level name, and OK validates the fields, then calls SaveGenealogy
 * when editing or CreateValue when creating. ReadGenealogy, DisplayStyle and GenealogyPaths are
 * static helpers shared by both paths, and SaveGenealogy is also used by the list form to move a
 * subtree. Every value stores its path in four styles, plus one chosen by the object's view style,
 * and these helpers build them all the same way.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Shared;

namespace LevelManager
{
	/// <summary>
	/// Creates a value under the selected value of the list of values, or edits the code and
	/// description of the selected value.
	/// </summary>
	public class frmListofValuesDetails : Form
	{
		private Shared.Tools oTools;
		private bool bEdit;
		private DataSet oDsLevelDes;
		private int iGenoKey;
		private int iLevelNumber;
		private Enumerators.Objects oObject;
		/// <summary>
		/// A caller that does not set oLOVOperation gets create mode.
		/// </summary>
		private Enumerators.Actions oOperation = Enumerators.Actions.Create;
		private TextBox txtLevel;
		private TextBox txtCode;
		private TextBox txtDescription;

		/// <summary>
		/// iGenoKey is the selected value: the parent of a new value, or the value edited. For an
		/// edit, table 1 of oDsLevelDes holds its LEVEL_CODE and LEVEL_DESCRIPTION.
		/// </summary>
		public frmListofValuesDetails(ref Shared.Tools roTools, ref bool rbEdit, ref DataSet roDsLevelDes, ref int riGenoKey)
		{
			// The arguments are copied into fields; the form never writes back through the ref
			// parameters.
			oTools = roTools;
			bEdit = rbEdit;
			oDsLevelDes = roDsLevelDes;
			iGenoKey = riGenoKey;
			InitializeComponent();
		}

		public int LevelNumber
		{
			get { return iLevelNumber; }
			set { iLevelNumber = value; }
		}

		public Enumerators.Objects Object
		{
			get { return oObject; }
			set { oObject = value; }
		}

		public Enumerators.Actions oLOVOperation
		{
			get { return oOperation; }
			set { oOperation = value; }
		}

		private void InitializeComponent()
		{
			Label lblLevel = new Label();
			Label lblCode = new Label();
			Label lblDescription = new Label();
			Button btnOk = new Button();
			Button btnCancel = new Button();
			txtLevel = new TextBox();
			txtCode = new TextBox();
			txtDescription = new TextBox();

			lblLevel.Text = "Level:";
			lblLevel.Location = new Point(12, 15);
			lblLevel.AutoSize = true;
			txtLevel.Location = new Point(100, 12);
			txtLevel.Size = new Size(260, 20);
			txtLevel.ReadOnly = true;
			txtLevel.TabStop = false;
			lblCode.Text = "Code:";
			lblCode.Location = new Point(12, 45);
			lblCode.AutoSize = true;
			txtCode.Name = "txtCode";
			txtCode.Location = new Point(100, 42);
			txtCode.Size = new Size(260, 20);
			lblDescription.Text = "Description:";
			lblDescription.Location = new Point(12, 75);
			lblDescription.AutoSize = true;
			txtDescription.Name = "txtDescription";
			txtDescription.Location = new Point(100, 72);
			txtDescription.Size = new Size(260, 20);
			btnOk.Name = "btnOk";
			btnOk.Text = "OK";
			btnOk.Location = new Point(204, 110);
			btnOk.Click += new EventHandler(btnOk_Click);
			btnCancel.Text = "Cancel";
			btnCancel.Location = new Point(285, 110);
			btnCancel.DialogResult = DialogResult.Cancel;

			Name = "frmListofValuesDetails";
			Text = "List of Values";
			ClientSize = new Size(375, 145);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			AcceptButton = btnOk;
			CancelButton = btnCancel;
			Controls.AddRange(new Control[] { lblLevel, txtLevel, lblCode, txtCode, lblDescription, txtDescription, btnOk, btnCancel });
			Load += new EventHandler(frmListofValuesDetails_Load);
		}

		private void frmListofValuesDetails_Load(object sender, EventArgs e)
		{
			try
			{
				// The edit texts need table 1 with at least one row; otherwise the create texts
				// are shown.
				if (oOperation == Enumerators.Actions.Edit && oDsLevelDes.Tables.Count > 1 && oDsLevelDes.Tables[1].Rows.Count > 0)
				{
					Text = "Edit Value";
					txtCode.Text = oDsLevelDes.Tables[1].Rows[0]["LEVEL_CODE"].ToString();
					txtDescription.Text = oDsLevelDes.Tables[1].Rows[0]["LEVEL_DESCRIPTION"].ToString();
					txtLevel.Text = LevelName(iLevelNumber);
				}
				else
				{
					Text = "Create Value";
					// Creating shows the level below the selected value: a parent at level 0 shows
					// the name of level 1.
					txtLevel.Text = LevelName(ReadGenealogy(oTools, iGenoKey)[0].Field<int>("LEVEL_NUMBER") + 1);
				}
			}
			catch (Exception ex)
			{
				try { oTools.ErrorLog(ex.ToString(), ex.Message, "frmListofValuesDetails_Load", this.Name, "LevelManager"); }
				catch { }
				MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			string sErrMsg = string.Empty;
			try
			{
				// Both fields are required after trimming.
				if (txtCode.Text.Trim() == string.Empty)
					throw new Exception("Specify the code.");
				if (txtDescription.Text.Trim() == string.Empty)
					throw new Exception("Specify the description.");

				// Passing -1 keeps the parent, so an edit changes only the code, the description
				// and the paths of the value and of the values under it.
				int iRes = (oOperation == Enumerators.Actions.Edit)
					? SaveGenealogy(oTools, iGenoKey, -1, txtCode.Text.Trim(), txtDescription.Text.Trim(), ref sErrMsg)
					: CreateValue(ref sErrMsg);
				if (iRes != 1)
					throw new Exception(sErrMsg);
				// The dialog closes only on success; after an error it stays open for correction.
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
		/// The name of level iLevel of the object; throws when the object has no such level.
		/// </summary>
		private string LevelName(int iLevel)
		{
			string sErrMsg = string.Empty;
			DataSet oDs = null;
			if (oTools.GetData(oTools.Native, new string[] { "*, SELECT_LEVEL @p0, @p1" }, new object[] { (int)oObject, iLevel }, ref oDs, ref sErrMsg) != 1)
				throw new Exception(sErrMsg);
			// The message counts levels from 1, so a missing level 2 is reported as level number
			// 3.
			if (oDs.Tables.Count == 0 || oDs.Tables[0].Rows.Count == 0)
				throw new Exception("No level is defined for level number " + (iLevel + 1) + " of this module.");
			return oDs.Tables[0].Rows[0]["LEVEL_NAME"].ToString();
		}

		/// <summary>
		/// Adds the value under the selected one through CREATE_LEVEL_LOV.
		/// </summary>
		private int CreateValue(ref string sErrMsg)
		{
			DataRow oParent = ReadGenealogy(oTools, iGenoKey)[0];
			int iStyle = DisplayStyle(oTools, (int)oObject);
			string sCode = txtCode.Text.Trim();
			string sDesc = txtDescription.Text.Trim();
			string[] sPaths = GenealogyPaths(oParent, sCode, sDesc, iStyle);
			// Called only for its check: it throws when the module has no level below the parent,
			// which stops the creation before the procedure runs.
			LevelName(oParent.Field<int>("LEVEL_NUMBER") + 1);

			DataSet oDs = null;
			// The procedure gets the parent key, the server ID, the object, the parent's level,
			// the code and description, 1 for Task objects and 0 otherwise, the six paths, and the
			// code (description) and description (code) texts.
			return oTools.GetData(oTools.Native, new string[] { "*, CREATE_LEVEL_LOV @p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14" },
				new object[] { iGenoKey, oTools.ServerIDOfLoginURL, (int)oObject, oParent.Field<int>("LEVEL_NUMBER"), sCode, sDesc,
					oObject == Enumerators.Objects.Task ? 1 : 0, sPaths[0], sPaths[1], sPaths[2], sPaths[3], sPaths[4], sPaths[5],
					sCode + " (" + sDesc + ")", sDesc + " (" + sCode + ")" }, ref oDs, ref sErrMsg);
		}

		/// <summary>
		/// Genealogy rows of the object of iGenoKey; row 0 is iGenoKey itself.
		/// </summary>
		private static DataRow[] ReadGenealogy(Tools oTools, int iGenoKey)
		{
			string sErrMsg = string.Empty;
			DataSet oDs = null;
			// The self-join returns every row of the same OBJECT as iGenoKey. The ORDER BY puts
			// that row first; the order of the rest is not fixed.
			if (oTools.GetData(oTools.Native, new string[] { "SELECT G.GENO_KEY, G.PARENT_GENO_KEY, G.OBJECT, G.LEVEL_NUMBER, G.LEVEL_CODE, G.LEVEL_DESCRIPTION, "
				+ "G.GEN_STR_DISP_STYLE_CODE, G.GEN_STR_DISP_STYLE_DESCR, G.GEN_STR_DISP_STYLE_CODE_DESCR, G.GEN_STR_DISP_STYLE_DESCR_CODE "
				+ "FROM GENEALOGY G INNER JOIN GENEALOGY S ON S.OBJECT = G.OBJECT WHERE S.GENO_KEY = @p0 ORDER BY CASE WHEN G.GENO_KEY = @p0 THEN 0 ELSE 1 END" },
				new object[] { iGenoKey }, ref oDs, ref sErrMsg) != 1)
				throw new Exception(sErrMsg);
			// No rows means the key matched no row at all.
			if (oDs.Tables[0].Rows.Count == 0)
				throw new Exception("The selected value no longer exists.");
			return oDs.Tables[0].Select();
		}

		/// <summary>
		/// The view style (0 code, 1 description, 2 code (description), 3 description (code)) of
		/// the object's genealogy strings; 2 when none is set.
		/// </summary>
		private static int DisplayStyle(Tools oTools, int iObject)
		{
			string sErrMsg = string.Empty;
			DataSet oDs = null;
			if (oTools.GetData(oTools.Native, new string[] { "SELECT VIEW_TYPE FROM GENEALOGY_VIEW_SETTINGS WHERE OBJECT = @p0" }, new object[] { iObject }, ref oDs, ref sErrMsg) != 1)
				throw new Exception(sErrMsg);
			return oDs.Tables[0].Rows.Count > 0 ? Convert.ToInt32(oDs.Tables[0].Rows[0]["VIEW_TYPE"]) : 2;
		}

		/// <summary>
		/// The paths of a value under oParent: GENEALOGY_STRING in the view style, the code,
		/// description, code (description) and description (code) paths, and the value's own
		/// text in the view style.
		/// </summary>
		private static string[] GenealogyPaths(DataRow oParent, string sCode, string sDesc, int iStyle)
		{
			string[] sPaths = new string[6];
			// Each style extends the parent's path in the same style with " --> ". Example: parent
			// code path "A", code "B" gives "A --> B".
			sPaths[1] = oParent["GEN_STR_DISP_STYLE_CODE"] + " --> " + sCode;
			sPaths[2] = oParent["GEN_STR_DISP_STYLE_DESCR"] + " --> " + sDesc;
			sPaths[3] = oParent["GEN_STR_DISP_STYLE_CODE_DESCR"] + " --> " + sCode + " (" + sDesc + ")";
			sPaths[4] = oParent["GEN_STR_DISP_STYLE_DESCR_CODE"] + " --> " + sDesc + " (" + sCode + ")";
			// The style is clamped to 0..3 and shifted by one: style 3 picks sPaths[4], 7 also
			// gives sPaths[4], and -1 gives sPaths[1].
			sPaths[0] = sPaths[1 + Math.Max(0, Math.Min(3, iStyle))];
			// Styles 2 and 3 end with a space. Any style other than 0, 1 and 3 gives code
			// (description).
			sPaths[5] = iStyle == 0 ? sCode : iStyle == 1 ? sDesc : iStyle == 3 ? sDesc + " (" + sCode + ") " : sCode + " (" + sDesc + ") ";
			return sPaths;
		}

		/// <summary>
		/// Gives value iGenoKey a new parent (iNewParentKey, or -1 to keep it) and a new code and
		/// description (null to keep them), and writes the level numbers and paths of the value
		/// and of every value under it, in one transaction. Returns 1, or -1 with sErrMsg.
		/// </summary>
		internal static int SaveGenealogy(Tools oTools, int iGenoKey, int iNewParentKey, string sCode, string sDesc, ref string sErrMsg)
		{
			try
			{
				DataRow[] oRows = ReadGenealogy(oTools, iGenoKey);
				DataRow oNode = oRows[0];
				int iParentKey = iNewParentKey != -1 ? iNewParentKey : oNode.Field<int>("PARENT_GENO_KEY");
				// The new parent must be one of the same object's rows, so a key from another
				// module finds nothing.
				DataRow oParent = Array.Find(oRows, r => r.Field<int>("GENO_KEY") == iParentKey);
				if (oParent == null)
					throw new Exception("A value can only be placed under a value of the same module.");
				int iStyle = DisplayStyle(oTools, oNode.Field<int>("OBJECT"));
				// A null argument keeps the current value. These changes stay in the loaded rows
				// until the SQL below runs.
				oNode["LEVEL_CODE"] = sCode ?? oNode["LEVEL_CODE"];
				oNode["LEVEL_DESCRIPTION"] = sDesc ?? oNode["LEVEL_DESCRIPTION"];
				oNode["PARENT_GENO_KEY"] = iParentKey;

				List<string> oSql = new List<string>();
				List<object[]> oParameters = new List<object[]>();
				Queue<DataRow[]> oPending = new Queue<DataRow[]>();
				// Pairs of (parent, value) are processed breadth-first. A parent's row is updated
				// before its children are dequeued, so each level is its parent's + 1 and each
				// path grows from the parent's new path.
				oPending.Enqueue(new DataRow[] { oParent, oNode });
				while (oPending.Count > 0)
				{
					DataRow[] oPair = oPending.Dequeue();
					DataRow oRow = oPair[1];
					string sRowCode = oRow["LEVEL_CODE"].ToString();
					string sRowDesc = oRow["LEVEL_DESCRIPTION"].ToString();
					string[] sPaths = GenealogyPaths(oPair[0], sRowCode, sRowDesc, iStyle);
					oRow["LEVEL_NUMBER"] = oPair[0].Field<int>("LEVEL_NUMBER") + 1;
					oRow["GEN_STR_DISP_STYLE_CODE"] = sPaths[1];
					oRow["GEN_STR_DISP_STYLE_DESCR"] = sPaths[2];
					oRow["GEN_STR_DISP_STYLE_CODE_DESCR"] = sPaths[3];
					oRow["GEN_STR_DISP_STYLE_DESCR_CODE"] = sPaths[4];
					oSql.Add("UPDATE GENEALOGY SET PARENT_GENO_KEY = @p1, LEVEL_NUMBER = @p2, LEVEL_CODE = @p3, LEVEL_DESCRIPTION = @p4, GENEALOGY_STRING = @p5, "
						+ "GEN_STR_DISP_STYLE_CODE = @p6, GEN_STR_DISP_STYLE_DESCR = @p7, GEN_STR_DISP_STYLE_CODE_DESCR = @p8, GEN_STR_DISP_STYLE_DESCR_CODE = @p9, "
						+ "LVL_CODE_DISP_STRING = @p10, LEVEL_CODE_DESC = @p11, LEVEL_DESC_CODE = @p12 WHERE GENO_KEY = @p0");
					oParameters.Add(new object[] { oRow["GENO_KEY"], oRow["PARENT_GENO_KEY"], oRow["LEVEL_NUMBER"], sRowCode, sRowDesc, sPaths[0],
						sPaths[1], sPaths[2], sPaths[3], sPaths[4], sPaths[5], sRowCode + " (" + sRowDesc + ")", sRowDesc + " (" + sRowCode + ")" });
					foreach (DataRow oChild in oRows)
					{
						// Children are found through PARENT_GENO_KEY. Because the moved value's
						// parent was already changed, it is reached only from its new parent.
						if (oChild["PARENT_GENO_KEY"].Equals(oRow["GENO_KEY"]))
						{
							// Reaching the new parent among the moved value's descendants means
							// the move would form a cycle. Example: moving A under its child B
							// finds B as a child of A and throws before any SQL runs.
							if (oChild == oParent)
								throw new Exception("A value cannot be placed under itself or under a value below it.");
							oPending.Enqueue(new DataRow[] { oRow, oChild });
						}
					}
				}
				// The statements and their parameters are passed together, in queue order, to a
				// single ExecuteSQL call.
				return oTools.ExecuteSQL(oTools.Native, oSql.ToArray(), oParameters.ToArray(), ref sErrMsg);
			}
			catch (Exception ex)
			{
				// Every exception is turned into -1 with its message, so callers only check the
				// return value.
				sErrMsg = ex.Message;
				return -1;
			}
		}
	}
}
