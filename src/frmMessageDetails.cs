/*
 * Shows a message with an icon and buttons chosen from eMessageIcon, plus a link that folds out a
 * panel holding sDetailedMsg over a read-only grid. The properties are copied into the controls on
 * Load, so they must be set before the form is shown.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace LevelManager
{
	/// <summary>
	/// A message with its details on demand: the link under the message shows sDetailedMsg and
	/// the rows of oDsDetails (for example the genealogies a view cannot be saved to).
	/// </summary>
	public class frmMessageDetails : Form
	{
		private Shared.Tools oTools;
		private MessageBoxIcon eIcon;
		private Label lblMessage;
		private LinkLabel lnkDetails;
		private Label lblDetails;
		private DataGridView grdDetails;
		private Panel pnlDetails;

		public frmMessageDetails(MessageBoxIcon eMessageIcon, ref Shared.Tools roTools)
		{
			oTools = roTools;
			eIcon = eMessageIcon;
			InitializeComponent();
		}

		/// <summary>
		/// The message.
		/// </summary>
		public string sShowMessage { get; set; }

		/// <summary>
		/// The text above the details.
		/// </summary>
		public string sDetailedMsg { get; set; }

		/// <summary>
		/// The screen that shows the message, and the view and screen (CUSTOMIZE_OBJECT) it is about.
		/// </summary>
		public string UIFrom { get; set; }
		public int VIEW_ID { get; set; }
		public int CUSTOMIZE_OBJECT { get; set; }

		/// <summary>
		/// The details: the rows of its first table.
		/// </summary>
		public DataSet oDsDetails { get; set; }

		/// <summary>
		/// Question, Warning and Error get their system icons, and any other value gets
		/// Information. Only Question gets Yes and No buttons; the rest get a single OK. The
		/// right-to-left flow puts the first added button rightmost, so No sits right of Yes.
		/// </summary>
		private void InitializeComponent()
		{
			PictureBox picIcon = new PictureBox();
			FlowLayoutPanel pnlButtons = new FlowLayoutPanel();
			lblMessage = new Label();
			lnkDetails = new LinkLabel();
			lblDetails = new Label();
			grdDetails = new DataGridView();
			pnlDetails = new Panel();

			picIcon.Location = new Point(12, 12);
			picIcon.Size = new Size(32, 32);
			picIcon.Image = (eIcon == MessageBoxIcon.Question ? SystemIcons.Question : eIcon == MessageBoxIcon.Warning ? SystemIcons.Warning
				: eIcon == MessageBoxIcon.Error ? SystemIcons.Error : SystemIcons.Information).ToBitmap();
			lblMessage.Name = "lblMessage";
			lblMessage.Location = new Point(56, 12);
			lblMessage.Size = new Size(400, 48);
			lnkDetails.Name = "lnkDetails";
			lnkDetails.Text = "Show details";
			lnkDetails.Location = new Point(56, 64);
			lnkDetails.AutoSize = true;
			lnkDetails.LinkClicked += new LinkLabelLinkClickedEventHandler(lnkDetails_LinkClicked);
			lblDetails.Name = "lblDetails";
			lblDetails.Dock = DockStyle.Top;
			lblDetails.Height = 22;
			grdDetails.Name = "grdDetails";
			grdDetails.Dock = DockStyle.Fill;
			grdDetails.ReadOnly = true;
			grdDetails.AllowUserToAddRows = false;
			grdDetails.RowHeadersVisible = false;
			grdDetails.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			pnlDetails.Name = "pnlDetails";
			pnlDetails.Location = new Point(12, 88);
			pnlDetails.Size = new Size(444, 140);
			pnlDetails.Visible = false;
			pnlDetails.Controls.Add(grdDetails);
			pnlDetails.Controls.Add(lblDetails);
			pnlButtons.FlowDirection = FlowDirection.RightToLeft;
			pnlButtons.Dock = DockStyle.Bottom;
			pnlButtons.Height = 36;
			if (eIcon == MessageBoxIcon.Question)
				pnlButtons.Controls.AddRange(new Control[] { NewButton("btnNo", "No", DialogResult.No), NewButton("btnYes", "Yes", DialogResult.Yes) });
			else
				pnlButtons.Controls.Add(NewButton("btnOk", "OK", DialogResult.OK));

			Name = "frmMessageDetails";
			ClientSize = new Size(468, 124);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			ShowInTaskbar = false;
			MaximizeBox = false;
			MinimizeBox = false;
			Controls.AddRange(new Control[] { picIcon, lblMessage, lnkDetails, pnlDetails, pnlButtons });
			Load += new EventHandler(frmMessageDetails_Load);
		}

		private static Button NewButton(string sName, string sText, DialogResult eResult)
		{
			Button btn = new Button();
			btn.Name = sName;
			btn.Text = sText;
			btn.DialogResult = eResult;
			return btn;
		}

		private void frmMessageDetails_Load(object sender, EventArgs e)
		{
			Text = oTools.ApplicationName;
			lblMessage.Text = sShowMessage;
			lblDetails.Text = sDetailedMsg;
			// Only the first table is shown; a null set or one without tables leaves the grid
			// empty.
			grdDetails.DataSource = oDsDetails != null && oDsDetails.Tables.Count > 0 ? oDsDetails.Tables[0] : null;
		}

		private void lnkDetails_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			pnlDetails.Visible = !pnlDetails.Visible;
			// At 272 there is room for the panel, which spans 88 to 228, above the 36-high button
			// strip. At 124 the form folds back to the message and link only.
			ClientSize = new Size(ClientSize.Width, pnlDetails.Visible ? 272 : 124);
		}
	}
}
