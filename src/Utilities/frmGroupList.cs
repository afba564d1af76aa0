/*
 * Shows the groups in a checked list that the filter box rebuilds, and keeps ticks in oTicked by
 * GROUP_CODE, so ticks outlast filtering. On load, the groups of oDsGroups are ticked. OK turns
 * the ticked codes back into rows of the full table. bFilterGrp and oDsGroups take effect only if
 * they are set before the form loads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Utilities
{
	/// <summary>
	/// Lists the user groups (USER_GROUP_MSTR) to pick from; the groups of oDsGroups come ticked.
	/// With bFilterGrp a box above the list filters it by name. OK sets bOkclick and, when the
	/// caller asked for rows, oRow to the ticked groups (GROUP_CODE, GROUP_DESC).
	/// </summary>
	public class frmGroupList : Form
	{
		public enum eCalledForOperation
		{
			Browse = 0
		}

		private Shared.Tools oTools;
		private bool bReturnRows;
		private DataSet oDsSelected;
		private eCalledForOperation eCalled = eCalledForOperation.Browse;
		private bool bFilter;
		private bool bOk;
		private DataRow[] oSelectedRows;
		private DataTable oDtGroups;
		/// <summary>
		/// GROUP_CODEs the user has ticked, kept apart from the list because ShowGroups clears and
		/// refills the list.
		/// </summary>
		private HashSet<int> oTicked = new HashSet<int>();
		private TextBox txtFilter;
		private CheckedListBox chkGroups;

		public frmGroupList(ref Shared.Tools roTools, bool bReturnSelectedRows)
		{
			oTools = roTools;
			bReturnRows = bReturnSelectedRows;
			InitializeComponent();
		}

		public DataSet oDsGroups
		{
			get { return oDsSelected; }
			set { oDsSelected = value; }
		}

		public eCalledForOperation eCalledFor
		{
			get { return eCalled; }
			set { eCalled = value; }
		}

		public bool bFilterGrp
		{
			get { return bFilter; }
			set { bFilter = value; }
		}

		public bool bOkclick
		{
			get { return bOk; }
		}

		public DataRow[] oRow
		{
			get { return oSelectedRows; }
		}

		private void InitializeComponent()
		{
			Button btnOk = new Button();
			Button btnCancel = new Button();
			txtFilter = new TextBox();
			chkGroups = new CheckedListBox();

			txtFilter.Name = "txtFilter";
			txtFilter.Location = new Point(12, 12);
			txtFilter.Size = new Size(280, 20);
			txtFilter.TextChanged += new EventHandler(txtFilter_TextChanged);
			chkGroups.Name = "chkGroups";
			chkGroups.CheckOnClick = true;
			chkGroups.Location = new Point(12, 40);
			chkGroups.Size = new Size(280, 184);
			chkGroups.ItemCheck += new ItemCheckEventHandler(chkGroups_ItemCheck);
			btnOk.Name = "btnOk";
			btnOk.Text = "OK";
			btnOk.Location = new Point(136, 236);
			btnOk.Click += new EventHandler(btnOk_Click);
			btnCancel.Text = "Cancel";
			btnCancel.Location = new Point(217, 236);
			btnCancel.DialogResult = DialogResult.Cancel;

			Name = "frmGroupList";
			Text = "Groups";
			ClientSize = new Size(304, 271);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			AcceptButton = btnOk;
			CancelButton = btnCancel;
			Controls.AddRange(new Control[] { txtFilter, chkGroups, btnOk, btnCancel });
			Load += new EventHandler(frmGroupList_Load);
		}

		private void frmGroupList_Load(object sender, EventArgs e)
		{
			string sErrMsg = string.Empty;
			try
			{
				DataSet oDs = null;
				if (oTools.GetData(oTools.Native, new string[] { "SELECT GROUP_CODE, GROUP_DESC FROM USER_GROUP_MSTR ORDER BY GROUP_DESC" }, ref oDs, ref sErrMsg) != 1)
					throw new Exception(sErrMsg);
				oDtGroups = oDs.Tables[0];
				// A DBNull GROUP_CODE makes Convert.ToInt32 throw, which the catch reports.
				if (oDsSelected != null && oDsSelected.Tables.Count > 0 && oDsSelected.Tables[0].Columns.Contains("GROUP_CODE"))
					foreach (DataRow oRow in oDsSelected.Tables[0].Rows)
						oTicked.Add(Convert.ToInt32(oRow["GROUP_CODE"]));
				// Set after construction so that the value of bFilterGrp at load time decides
				// whether the box shows.
				txtFilter.Visible = bFilter;
				ShowGroups();
			}
			catch (Exception ex)
			{
				try { oTools.ErrorLog(ex.ToString(), ex.Message, "frmGroupList_Load", this.Name, "Utilities"); }
				catch { }
				MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		/// <summary>
		/// Lists the groups whose name contains the filter text.
		/// </summary>
		private void ShowGroups()
		{
			// A tick is restored from oTicked for each group that is listed again.
			chkGroups.Items.Clear();
			foreach (DataRow oRow in oDtGroups.Rows)
				if (oRow["GROUP_DESC"].ToString().IndexOf(txtFilter.Text.Trim(), StringComparison.OrdinalIgnoreCase) >= 0)
					chkGroups.Items.Add(new ListItem(oRow), oTicked.Contains(Convert.ToInt32(oRow["GROUP_CODE"])));
		}

		private void txtFilter_TextChanged(object sender, EventArgs e)
		{
			if (oDtGroups != null)
				ShowGroups();
		}

		private void chkGroups_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			// ItemCheck fires before the box changes, so NewValue is the state being set.
			int iGroup = Convert.ToInt32(((ListItem)chkGroups.Items[e.Index]).Row["GROUP_CODE"]);
			if (e.NewValue == CheckState.Checked)
				oTicked.Add(iGroup);
			else
				oTicked.Remove(iGroup);
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			// Scans the whole table, not just the listed items, so groups ticked but filtered out
			// are still returned, in GROUP_DESC order.
			DataRow[] oRows = oDtGroups == null ? new DataRow[0] : oDtGroups.Rows.Cast<DataRow>().Where(r => oTicked.Contains(Convert.ToInt32(r["GROUP_CODE"]))).ToArray();
			// With no group ticked, the form stays open and bOkclick stays false.
			if (oRows.Length == 0)
			{
				MessageBox.Show("Select at least one group.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			bOk = true;
			// Otherwise oRow stays null even after OK.
			if (bReturnRows)
				oSelectedRows = oRows;
			DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// A group as the list shows it: its name.
		/// </summary>
		private class ListItem
		{
			public readonly DataRow Row;

			public ListItem(DataRow oRow)
			{
				Row = oRow;
			}

			/// <summary>
			/// The list shows the value of ToString, here GROUP_DESC.
			/// </summary>
			public override string ToString()
			{
				return Row["GROUP_DESC"].ToString();
			}
		}
	}
}
