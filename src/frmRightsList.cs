/*
 * Dialog listing the rights of one object type from SEC_RIGHTS_MSTR with tick boxes, and handing
 * the ticked ones back as rows. The caller sets Object, WrenchDriveEnabled and SelectedRows before
 * showing it. On load, the rights are read in DISPLAY_ORDER, each is wrapped in a ListItem, and
 * each is ticked when its FIELD_NAME matches a row of SelectedRows. On OK, SelectedRows is
 * replaced with the ticked rows, plus the hidden FILTER_STATUS 1 rows when
 * CAN_VIEW_WORK_IN_PROGRESS is ticked on a document with the drive enabled. A failed load is
 * logged and shown as a message, and the dialog stays open.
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
	/// Picks the rights of the object type (SEC_RIGHTS_MSTR) for frmBulkAssignSecurity. The rights
	/// in SelectedRows come ticked; OK returns the ticked ones in SelectedRows (FIELD_NAME,
	/// FIELD_DESC, CHECK_STATE, FILTER_STATUS). Where the network drive is enabled on a document
	/// level, the rights with FILTER_STATUS 1 are not listed and come with
	/// CAN_VIEW_WORK_IN_PROGRESS.
	/// </summary>
	public class frmRightsList : Form
	{
		private Shared.Tools oTools;
		private int iCalledFrom;
		/// <summary>
		/// Defaults to DocumentMaster, so unless the caller sets Object, the work-in-progress link
		/// depends on WrenchDriveEnabled alone.
		/// </summary>
		private Enumerators.Objects eObject = Enumerators.Objects.DocumentMaster;
		private DataRow[] oSelectedRows;
		private int iGenoKey = -1;
		private object oObjectID;
		private bool bWrenchDriveEnabled;
		/// <summary>
		/// The rights as read on load; OK takes the hidden FILTER_STATUS 1 rows from here, so it
		/// stays null if the load failed.
		/// </summary>
		private DataTable oDtRights;
		private CheckedListBox chkRights;

		public frmRightsList(ref Shared.Tools roTools)
		{
			oTools = roTools;
			InitializeComponent();
		}

		public int CalledFrom
		{
			get { return iCalledFrom; }
			set { iCalledFrom = value; }
		}

		public Enumerators.Objects Object
		{
			get { return eObject; }
			set { eObject = value; }
		}

		public DataRow[] SelectedRows
		{
			get { return oSelectedRows; }
			set { oSelectedRows = value; }
		}

		public int ObjectGenealogy
		{
			get { return iGenoKey; }
			set { iGenoKey = value; }
		}

		public object ObjectID
		{
			get { return oObjectID; }
			set { oObjectID = value; }
		}

		public bool WrenchDriveEnabled
		{
			get { return bWrenchDriveEnabled; }
			set { bWrenchDriveEnabled = value; }
		}

		private void InitializeComponent()
		{
			Button btnOk = new Button();
			Button btnCancel = new Button();
			chkRights = new CheckedListBox();

			chkRights.Name = "chkRights";
			chkRights.CheckOnClick = true;
			chkRights.Location = new Point(12, 12);
			chkRights.Size = new Size(280, 214);
			btnOk.Name = "btnOk";
			btnOk.Text = "OK";
			btnOk.Location = new Point(136, 236);
			btnOk.Click += new EventHandler(btnOk_Click);
			btnCancel.Text = "Cancel";
			btnCancel.Location = new Point(217, 236);
			btnCancel.DialogResult = DialogResult.Cancel;

			Name = "frmRightsList";
			Text = "Security Rights";
			ClientSize = new Size(304, 271);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			AcceptButton = btnOk;
			CancelButton = btnCancel;
			Controls.AddRange(new Control[] { chkRights, btnOk, btnCancel });
			Load += new EventHandler(frmRightsList_Load);
		}

		/// <summary>
		/// Example: Object DocumentMaster with WrenchDriveEnabled true gives true; any other object
		/// type gives false whatever the drive flag.
		/// </summary>
		private bool LinkedToWorkInProgress
		{
			get { return eObject == Enumerators.Objects.DocumentMaster && bWrenchDriveEnabled; }
		}

		private void frmRightsList_Load(object sender, EventArgs e)
		{
			string sErrMsg = string.Empty;
			try
			{
				DataSet oDs = null;
				// @p1 fills CHECK_STATE with the Unspecified check state for every row, so rows
				// returned on OK carry that value rather than the caller's; @p0 is the object type
				// as its enum number.
				if (oTools.GetData(oTools.Native, new string[] { "SELECT FIELD_NAME, FIELD_DESC, @p1 AS CHECK_STATE, FILTER_STATUS FROM SEC_RIGHTS_MSTR "
					+ "WHERE OBJECT_TYPE = @p0 ORDER BY DISPLAY_ORDER" },
					new object[] { (int)eObject, (int)frmBulkAssignSecurity.CheckState.Unspecified }, ref oDs, ref sErrMsg) != 1)
					throw new Exception(sErrMsg);
				oDtRights = oDs.Tables[0];
				// A null SelectedRows counts as none ticked. Matching is by FIELD_NAME text, so
				// the caller's rows may come from any table with that column.
				List<string> sSelected = (oSelectedRows ?? new DataRow[0]).Select(r => r["FIELD_NAME"].ToString()).ToList();
				// When linked to work in progress, FILTER_STATUS 1 rights are left out of the
				// list; otherwise every right read is shown.
				foreach (DataRow oRow in oDtRights.Rows)
					if (!LinkedToWorkInProgress || Convert.ToInt32(oRow["FILTER_STATUS"]) != 1)
						chkRights.Items.Add(new ListItem(oRow), sSelected.Contains(oRow["FIELD_NAME"].ToString()));
			}
			catch (Exception ex)
			{
				// The inner catch keeps a failing error log from hiding the message below.
				try { oTools.ErrorLog(ex.ToString(), ex.Message, "frmRightsList_Load", this.Name, "LevelManager"); }
				catch { }
				MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			// Each ticked item gives back its own row of oDtRights.
			List<DataRow> oRows = chkRights.CheckedItems.Cast<ListItem>().Select(i => i.Row).ToList();
			// Example: with the link on and CAN_VIEW_WORK_IN_PROGRESS ticked, every FILTER_STATUS
			// 1 row is appended; with it unticked, none of those rows is returned.
			if (LinkedToWorkInProgress && oRows.Any(r => r["FIELD_NAME"].ToString() == "CAN_VIEW_WORK_IN_PROGRESS"))
				oRows.AddRange(oDtRights.Select("FILTER_STATUS = 1"));
			oSelectedRows = oRows.ToArray();
			DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// A right as the list shows it: its description.
		/// </summary>
		private class ListItem
		{
			public readonly DataRow Row;

			public ListItem(DataRow oRow)
			{
				Row = oRow;
			}

			public override string ToString()
			{
				return Row["FIELD_DESC"].ToString();
			}
		}
	}
}
