using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Search
{
	/// <summary>
	/// The user and group selection of the product: every user (or group) with a tick, ticked for
	/// the ones already chosen. OK returns the ticked keys.
	/// </summary>
	public class frmSelectResources : Form
	{
		private CheckedListBox chkList;
		private List<object> oKeys = new List<object>();

		public frmSelectResources()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			Button btnOk = new Button();
			Button btnCancel = new Button();
			FlowLayoutPanel pnlButtons = new FlowLayoutPanel();
			chkList = new CheckedListBox();

			chkList.Name = "chkList";
			chkList.Dock = DockStyle.Fill;
			chkList.CheckOnClick = true;
			btnOk.Name = "btnOk";
			btnOk.Text = "OK";
			btnOk.DialogResult = DialogResult.OK;
			btnCancel.Name = "btnCancel";
			btnCancel.Text = "Cancel";
			btnCancel.DialogResult = DialogResult.Cancel;
			pnlButtons.FlowDirection = FlowDirection.RightToLeft;
			pnlButtons.Dock = DockStyle.Bottom;
			pnlButtons.Height = 36;
			pnlButtons.Controls.AddRange(new Control[] { btnCancel, btnOk });

			Name = "frmSelectResources";
			ClientSize = new Size(360, 320);
			StartPosition = FormStartPosition.CenterParent;
			ShowInTaskbar = false;
			MinimizeBox = false;
			AcceptButton = btnOk;
			CancelButton = btnCancel;
			Controls.Add(chkList);
			Controls.Add(pnlButtons);
		}

		/// <summary>
		/// Lists the rows of oDtList by sText, keyed by sKey; the keys in oChecked start ticked.
		/// </summary>
		public void ShowList(DataTable oDtList, string sKey, string sText, ICollection<string> oChecked)
		{
			foreach (DataRow oRow in oDtList.Rows)
			{
				oKeys.Add(oRow[sKey]);
				chkList.Items.Add(oRow[sText].ToString(), oChecked.Contains(oRow[sKey].ToString().ToLowerInvariant()));
			}
		}

		/// <summary>
		/// The keys ticked when the user pressed OK.
		/// </summary>
		public List<object> CheckedKeys
		{
			get
			{
				List<object> oChecked = new List<object>();
				foreach (int iIndex in chkList.CheckedIndices)
					oChecked.Add(oKeys[iIndex]);
				return oChecked;
			}
		}
	}
}
