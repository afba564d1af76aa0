using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace LevelManager
{
	/// <summary>
	/// Shows a message above the rows of a list, such as the problems that stop a save.
	/// </summary>
	public class frmHelpGrid : Form
	{
		private Label lblMessage;
		private DataGridView grdHelp;

		/// <summary>
		/// sMessage heads the rows of the first table of oDsHelp.
		/// </summary>
		public frmHelpGrid(string sMessage, DataSet oDsHelp)
		{
			Button btnClose = new Button();
			lblMessage = new Label();
			grdHelp = new DataGridView();

			lblMessage.Name = "lblMessage";
			lblMessage.Text = sMessage;
			lblMessage.Dock = DockStyle.Top;
			lblMessage.Height = 28;
			lblMessage.TextAlign = ContentAlignment.MiddleLeft;
			grdHelp.Name = "grdHelp";
			grdHelp.Dock = DockStyle.Fill;
			grdHelp.ReadOnly = true;
			grdHelp.AllowUserToAddRows = false;
			grdHelp.RowHeadersVisible = false;
			grdHelp.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			grdHelp.DataSource = oDsHelp != null && oDsHelp.Tables.Count > 0 ? oDsHelp.Tables[0] : null;
			btnClose.Name = "btnClose";
			btnClose.Text = "Close";
			btnClose.Dock = DockStyle.Bottom;
			btnClose.DialogResult = DialogResult.OK;

			Name = "frmHelpGrid";
			Text = "Level Manager";
			ClientSize = new Size(480, 260);
			StartPosition = FormStartPosition.CenterParent;
			ShowInTaskbar = false;
			MinimizeBox = false;
			AcceptButton = btnClose;
			CancelButton = btnClose;
			Controls.Add(grdHelp);
			Controls.Add(lblMessage);
			Controls.Add(btnClose);
		}
	}
}
