using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Search
{
	/// <summary>
	/// The plain search of the product's lookups: lists rows, and OK (or a double click) returns
	/// the chosen rows with all their columns. Cancel returns none.
	/// </summary>
	public class frmPickList : Form
	{
		protected Shared.Tools oTools;
		private DataGridView grdList;
		private DataSet oDsSelected = new DataSet();
		private string sSelectColumn;
		private object oSelectValue;

		public frmPickList(ref Shared.Tools roTools)
		{
			oTools = roTools;
			InitializeComponent();
		}

		/// <summary>
		/// The chosen rows in one table; no table when the user cancelled.
		/// </summary>
		public DataSet SelectedRows
		{
			get { return oDsSelected; }
		}

		public bool MultiSelect
		{
			get { return grdList.MultiSelect; }
			set { grdList.MultiSelect = value; }
		}

		private void InitializeComponent()
		{
			Button btnOk = new Button();
			Button btnCancel = new Button();
			FlowLayoutPanel pnlButtons = new FlowLayoutPanel();
			grdList = new DataGridView();

			grdList.Name = "grdList";
			grdList.Dock = DockStyle.Fill;
			grdList.ReadOnly = true;
			grdList.AllowUserToAddRows = false;
			grdList.AllowUserToDeleteRows = false;
			grdList.RowHeadersVisible = false;
			grdList.MultiSelect = false;
			grdList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			grdList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			grdList.CellDoubleClick += new DataGridViewCellEventHandler(grdList_CellDoubleClick);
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

			Name = "frmPickList";
			ClientSize = new Size(460, 320);
			StartPosition = FormStartPosition.CenterParent;
			ShowInTaskbar = false;
			MinimizeBox = false;
			AcceptButton = btnOk;
			CancelButton = btnCancel;
			Controls.Add(grdList);
			Controls.Add(pnlButtons);
		}

		/// <summary>
		/// Lists the rows of oDtList; sShown names the columns shown as "COLUMN:Caption", the others
		/// are kept but hidden.
		/// </summary>
		public void ShowList(DataTable oDtList, params string[] sShown)
		{
			grdList.AutoGenerateColumns = false;
			grdList.Columns.Clear();
			foreach (string sColumn in sShown)
			{
				string[] sParts = sColumn.Split(':');
				DataGridViewTextBoxColumn oColumn = new DataGridViewTextBoxColumn();
				oColumn.Name = sParts[0];
				oColumn.DataPropertyName = sParts[0];
				oColumn.HeaderText = sParts.Length > 1 ? sParts[1] : sParts[0];
				grdList.Columns.Add(oColumn);
			}
			grdList.DataSource = oDtList;
		}

		/// <summary>
		/// Makes the row whose sColumn holds oValue the current one when the list opens.
		/// </summary>
		public void SelectRow(string sColumn, object oValue)
		{
			sSelectColumn = sColumn;
			oSelectValue = oValue;
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			foreach (DataGridViewRow oRow in grdList.Rows)
			{
				DataRowView oItem = oRow.DataBoundItem as DataRowView;
				if (sSelectColumn != null && oItem != null && oItem[sSelectColumn].ToString() == Convert.ToString(oSelectValue))
					grdList.CurrentCell = oRow.Cells[0];
			}
		}

		private void grdList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex >= 0)
				btnOk_Click(sender, e);
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			DataTable oDtList = grdList.DataSource as DataTable;
			if (oDtList == null || grdList.SelectedRows.Count == 0)
			{
				MessageBox.Show("Select a row.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			DataTable oDtSelected = oDtList.Clone();
			for (int i = grdList.SelectedRows.Count - 1; i >= 0; i--)
				oDtSelected.ImportRow(((DataRowView)grdList.SelectedRows[i].DataBoundItem).Row);
			oDsSelected = new DataSet();
			oDsSelected.Tables.Add(oDtSelected);
			DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// Lists the rows of sSql and lets the user choose one. Returns 1 with the row in oDs, 0 when
		/// the user cancelled, or -1 with sErr.
		/// </summary>
		public static int Pick(ref Shared.Tools oTools, string sCaption, string sSql, object[] oParameters, ref DataSet oDs, ref string sErr, params string[] sShown)
		{
			return Pick(ref oTools, sCaption, sSql, oParameters, null, null, ref oDs, ref sErr, sShown);
		}

		/// <summary>
		/// As Pick, opening on the row whose sSelectColumn holds oSelectValue.
		/// </summary>
		public static int Pick(ref Shared.Tools oTools, string sCaption, string sSql, object[] oParameters, string sSelectColumn, object oSelectValue, ref DataSet oDs, ref string sErr, params string[] sShown)
		{
			DataSet oDsList = null;
			if (oTools.GetData(oTools.Native, new string[] { sSql }, oParameters, ref oDsList, ref sErr) != 1)
				return -1;
			using (frmPickList oPick = new frmPickList(ref oTools))
			{
				oPick.Text = sCaption;
				oPick.ShowList(oDsList.Tables[0], sShown);
				oPick.SelectRow(sSelectColumn, oSelectValue);
				if (oPick.ShowDialog() != DialogResult.OK)
					return 0;
				oDs = oPick.SelectedRows;
				return 1;
			}
		}
	}
}
