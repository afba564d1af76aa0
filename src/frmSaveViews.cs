/*
 * Dialog that stores a grid layout in CUST_UI_VIEW, with its property rows and project rows, in
 * one batch of SQL. The caller sets UserInterface, DsProperty, iOrder_id, iView_ID and sViewName
 * before showing it; the load handler chooses the title and prefills the name only for an existing
 * layout. OK refuses an empty or already used name. It then either renames the layout and clears
 * its property and project rows, or inserts a new layout, and in both cases inserts the properties
 * and projects again by looking the layout up by name. bNeedRefresh turns true only after the
 * batch succeeded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace LevelManager.Utilities
{
	/// <summary>
	/// Saves a layout of a customisable grid under a name: a new layout (iView_ID 0, "Save As"), or
	/// layout iView_ID again with its properties (DsProperty) and projects (iOrder_id).
	/// </summary>
	public class frmSaveViews : Form
	{
		private Shared.Tools oTools;
		/// <summary>
		/// Written to OBJECT_TYPE and SUB_OBJECT_TYPE only when a new layout is inserted.
		/// </summary>
		private int iObjectType;
		private int iSubObjectType;
		private bool bRefresh = false;
		private TextBox txtViewName;

		public frmSaveViews(ref Shared.Tools roTools, int iGeno_Key, int iObjType, int iSubObjType)
		{
			oTools = roTools;
			GenoKey = iGeno_Key;
			iObjectType = iObjType;
			iSubObjectType = iSubObjType;
			InitializeComponent();
		}

		public int GenoKey { get; set; }

		/// <summary>
		/// The screen (a Utilities.UserInterface value).
		/// </summary>
		public int UserInterface { get; set; }

		/// <summary>
		/// The layout's properties (PROPERTY_ID, MANDATORY, PROPERTY_GROUP_NAME, DISPLAY_ORDER).
		/// </summary>
		public DataSet DsProperty { get; set; }

		/// <summary>
		/// The projects (ORDER_ID) the layout is for; none for every project.
		/// </summary>
		public int[] iOrder_id { get; set; }

		public int iView_ID { get; set; }
		public string sViewName { get; set; }

		/// <summary>
		/// True once a layout was saved, so the list of layouts is read again.
		/// </summary>
		public bool bNeedRefresh
		{
			get { return bRefresh; }
		}

		private void InitializeComponent()
		{
			Label lblViewName = new Label();
			Button btnOk = new Button();
			Button btnCancel = new Button();
			txtViewName = new TextBox();

			lblViewName.Text = "View name:";
			lblViewName.Location = new Point(12, 15);
			lblViewName.AutoSize = true;
			txtViewName.Name = "txtViewName";
			txtViewName.Location = new Point(90, 12);
			txtViewName.Size = new Size(230, 20);
			txtViewName.MaxLength = 100;
			btnOk.Name = "btnOk";
			btnOk.Text = "OK";
			btnOk.Location = new Point(164, 44);
			btnOk.Click += new EventHandler(btnOk_Click);
			btnCancel.Name = "btnCancel";
			btnCancel.Text = "Cancel";
			btnCancel.Location = new Point(245, 44);
			btnCancel.DialogResult = DialogResult.Cancel;

			Name = "frmSaveViews";
			Text = "Save View";
			ClientSize = new Size(332, 78);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			ShowInTaskbar = false;
			MaximizeBox = false;
			MinimizeBox = false;
			AcceptButton = btnOk;
			CancelButton = btnCancel;
			Controls.AddRange(new Control[] { lblViewName, txtViewName, btnOk, btnCancel });
			Load += new EventHandler(frmSaveViews_Load);
		}

		private void frmSaveViews_Load(object sender, EventArgs e)
		{
			// Any iView_ID above 0 counts as an existing layout; 0 or a negative value is treated
			// as new.
			Text = iView_ID > 0 ? "Save View" : "Save View As";
			txtViewName.Text = iView_ID > 0 ? sViewName : string.Empty;
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			string sErrMsg = string.Empty;
			DataSet oDs = null;
			try
			{
				// Surrounding spaces are dropped before both the checks and the save, so "  Main "
				// is saved as "Main".
				string sName = txtViewName.Text.Trim();
				if (sName.Length == 0)
				{
					MessageBox.Show("Please provide a view name.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}
				// The name must be free among this genealogy's layouts for the screen, other than
				// the one being saved, so renaming a layout to its own name passes; for a new
				// layout @p3 is iView_ID 0, so only a row with ID 0 is excluded.
				if (oTools.GetData(oTools.Native, new string[] { "*, SELECT 1 FROM CUST_UI_VIEW WHERE GENO_KEY = @p0 AND USER_INTERFACE = @p1 AND CUST_UI_VIEW_NAME = @p2 AND CUST_UI_VIEW_ID <> @p3" },
					new object[] { GenoKey, UserInterface, sName, iView_ID }, ref oDs, ref sErrMsg) != 1)
					throw new Exception(sErrMsg);
				if (oDs.Tables[0].Rows.Count > 0)
				{
					MessageBox.Show("A view named '" + sName + "' already exists.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}

				// The layout is found by its name (unique for the genealogy and screen) in the statements after it.
				const string sView = " FROM CUST_UI_VIEW V WHERE V.GENO_KEY = @p0 AND V.USER_INTERFACE = @p1 AND V.CUST_UI_VIEW_NAME = @p2";
				List<string> oSql = new List<string>();
				List<object[]> oParameters = new List<object[]>();
				// The rename comes first so the later lookups by name find this layout; the two
				// deletes clear its old rows so the loops below rebuild them in full.
				if (iView_ID > 0)
				{
					oSql.Add("UPDATE CUST_UI_VIEW SET CUST_UI_VIEW_NAME = @p2 WHERE CUST_UI_VIEW_ID = @p3");
					oSql.Add("DELETE FROM CUST_UI_VIEW_PROPERTY WHERE CUST_UI_VIEW_ID = @p3");
					oSql.Add("DELETE FROM CUST_UI_VIEW_PROJECT WHERE CUST_UI_VIEW_ID = @p3");
				}
				else
					oSql.Add("INSERT INTO CUST_UI_VIEW (CUST_UI_VIEW_NAME, GENO_KEY, USER_INTERFACE, OBJECT_TYPE, SUB_OBJECT_TYPE, CREATED_BY) VALUES (@p2, @p0, @p1, @p3, @p4, @p5)");
				// Pads the parameter list so each statement above gets one array: three for an
				// update, one for an insert. @p3 is the view ID when updating and the object type
				// when inserting; for example, iView_ID 0 with iObjectType 2 puts 2 in
				// OBJECT_TYPE.
				while (oParameters.Count < oSql.Count)
					oParameters.Add(new object[] { GenoKey, UserInterface, sName, iView_ID > 0 ? iView_ID : iObjectType, iSubObjectType, oTools.LoginName });
				// Only table 0 of DsProperty is read; each row becomes one insert whose numeric
				// values pass through ConvertToInt.
				if (DsProperty != null && DsProperty.Tables.Count > 0)
				{
					foreach (DataRow dr in DsProperty.Tables[0].Rows)
					{
						oSql.Add("INSERT INTO CUST_UI_VIEW_PROPERTY (CUST_UI_VIEW_ID, PROPERTY_ID, MANDATORY, PROPERTY_GROUP_NAME, DISPLAY_ORDER) SELECT V.CUST_UI_VIEW_ID, @p3, @p4, @p5, @p6" + sView);
						oParameters.Add(new object[] { GenoKey, UserInterface, sName, oTools.ConvertToInt(dr["PROPERTY_ID"].ToString()),
							oTools.ConvertToInt(dr["MANDATORY"].ToString()), dr["PROPERTY_GROUP_NAME"].ToString(), oTools.ConvertToInt(dr["DISPLAY_ORDER"].ToString()) });
					}
				}
				// A null iOrder_id adds no project rows.
				foreach (int iOrderId in iOrder_id ?? new int[0])
				{
					oSql.Add("INSERT INTO CUST_UI_VIEW_PROJECT (CUST_UI_VIEW_ID, ORDER_ID) SELECT V.CUST_UI_VIEW_ID, @p3" + sView);
					oParameters.Add(new object[] { GenoKey, UserInterface, sName, iOrderId });
				}
				// The whole batch goes in one ExecuteSQL call. A failed result is thrown and
				// shown, the dialog stays open, and bNeedRefresh is unchanged.
				if (oTools.ExecuteSQL(oTools.Native, oSql.ToArray(), oParameters.ToArray(), ref sErrMsg) != 1)
					throw new Exception(sErrMsg);
				bRefresh = true;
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
