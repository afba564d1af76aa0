/*
 * Shows every view of one screen kind as a checklist, ticked where this genealogy already locks
 * the view for the given screen. On OK it rewrites the genealogy's locks for that screen from the
 * ticks. Load fills oViewIds and the list in the same order, so an item's index finds its VIEW_ID
 * when saving. Users without the manage right see the list and OK disabled and can only cancel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace LevelManager
{
	/// <summary>
	/// Locks views of a genealogy's screen: users of the genealogy are held to the locked views and
	/// cannot personalise that screen. Only a user who can manage the genealogy's views saves.
	/// </summary>
	public class frmLockView : Form
	{
		private Shared.Tools oTools;
		private int iGenoKey;
		private int iObjType;
		private int iCustomizeObj;
		private bool bCanManage;
		private CheckedListBox chkViews;
		private Button btnOk;
		/// <summary>
		/// Holds the VIEW_ID of each list item at that item's index; only Load adds to it.
		/// </summary>
		private List<int> oViewIds = new List<int>();

		/// <summary>
		/// The views of screen iCustomizeObject (CUSTOMIZE_OBJECT) of genealogy iGenealogyKey of object
		/// iObjectType (0 document, 1 task, 2 part).
		/// </summary>
		public frmLockView(ref Shared.Tools roTools, int iGenealogyKey, int iObjectType, int iCustomizeObject, bool bCanManageViews)
		{
			oTools = roTools;
			iGenoKey = iGenealogyKey;
			iObjType = iObjectType;
			iCustomizeObj = iCustomizeObject;
			bCanManage = bCanManageViews;
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			Label lblViews = new Label();
			Button btnCancel = new Button();
			FlowLayoutPanel pnlButtons = new FlowLayoutPanel();
			chkViews = new CheckedListBox();
			btnOk = new Button();

			lblViews.Text = "Locked views:";
			lblViews.Dock = DockStyle.Top;
			lblViews.Height = 22;
			chkViews.Name = "chkViews";
			chkViews.Dock = DockStyle.Fill;
			chkViews.CheckOnClick = true;
			btnOk.Name = "btnOk";
			btnOk.Text = "OK";
			btnOk.Click += new EventHandler(btnOk_Click);
			btnCancel.Name = "btnCancel";
			btnCancel.Text = "Cancel";
			btnCancel.DialogResult = DialogResult.Cancel;
			pnlButtons.FlowDirection = FlowDirection.RightToLeft;
			pnlButtons.Dock = DockStyle.Bottom;
			pnlButtons.Height = 36;
			pnlButtons.Controls.AddRange(new Control[] { btnCancel, btnOk });

			Name = "frmLockView";
			Text = "Lock View";
			ClientSize = new Size(320, 260);
			StartPosition = FormStartPosition.CenterParent;
			ShowInTaskbar = false;
			MinimizeBox = false;
			MaximizeBox = false;
			CancelButton = btnCancel;
			Controls.Add(chkViews);
			Controls.Add(lblViews);
			Controls.Add(pnlButtons);
			Load += new EventHandler(frmLockView_Load);
		}

		private void frmLockView_Load(object sender, EventArgs e)
		{
			string sErrMsg = string.Empty;
			DataSet oDs = null;
			try
			{
				// Views of the object's screens: documents 0, tasks 3, parts 2 (OBJECT_GENO_VIEWS.CUSTOMIZE_VIEW).
				int iCustomizeView = iObjType == 0 ? 0 : iObjType == 1 ? (int)Shared.Enumerators.ViewCustomize.LM : 2;
				// The left join keeps every view of the screen kind, and IS_LOCKED is 1 only when
				// a lock row exists for this genealogy and screen. If GetData returns anything but
				// 1, the load ends and sErrMsg is shown.
				if (oTools.GetData(oTools.Native, new string[] { "*, SELECT V.VIEW_ID, V.VIEW_NAME, CASE WHEN L.VIEW_ID IS NULL THEN 0 ELSE 1 END AS IS_LOCKED"
					+ " FROM OBJECT_GENO_VIEWS V LEFT JOIN OBJECT_GENO_VIEW_LOCK L ON L.VIEW_ID = V.VIEW_ID AND L.GENO_KEY = @p0 AND L.CUSTOMIZE_OBJECT = @p1"
					+ " WHERE V.CUSTOMIZE_VIEW = @p2 ORDER BY V.VIEW_NAME" }, new object[] { iGenoKey, iCustomizeObj, iCustomizeView }, ref oDs, ref sErrMsg) != 1)
					throw new Exception(sErrMsg);
				foreach (DataRow dr in oDs.Tables[0].Rows)
				{
					oViewIds.Add(Convert.ToInt32(dr["VIEW_ID"]));
					chkViews.Items.Add(dr["VIEW_NAME"].ToString(), Convert.ToInt32(dr["IS_LOCKED"]) == 1);
				}
				chkViews.Enabled = bCanManage;
				btnOk.Enabled = bCanManage;
			}
			catch (Exception ex)
			{
				// A failure to log is swallowed so the message below is still shown; the form
				// stays open with whatever was loaded.
				try { oTools.ErrorLog(ex.ToString(), ex.Message, "frmLockView_Load", this.Name, "LevelManager"); }
				catch { }
				MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			string sErrMsg = string.Empty;
			try
			{
				List<string> oSql = new List<string>();
				List<object[]> oParameters = new List<object[]>();
				// The delete comes first, so the inserts leave exactly the ticked views locked.
				// With nothing ticked only the delete is sent, and every lock of this genealogy
				// and screen goes. All statements go to ExecuteSQL in one call, each with its own
				// parameter array at the same index.
				oSql.Add("DELETE FROM OBJECT_GENO_VIEW_LOCK WHERE GENO_KEY = @p0 AND CUSTOMIZE_OBJECT = @p1");
				oParameters.Add(new object[] { iGenoKey, iCustomizeObj });
				foreach (int iIndex in chkViews.CheckedIndices)
				{
					oSql.Add("INSERT INTO OBJECT_GENO_VIEW_LOCK (GENO_KEY, VIEW_ID, CUSTOMIZE_OBJECT, LOCKED_BY) VALUES (@p0, @p1, @p2, @p3)");
					// Example: ticking items 0 and 2 inserts oViewIds[0] and oViewIds[2], with the
					// login name as LOCKED_BY.
					oParameters.Add(new object[] { iGenoKey, oViewIds[iIndex], iCustomizeObj, oTools.LoginName });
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
