using System;
using System.Drawing;
using System.Windows.Forms;

namespace LevelManager
{
	/// <summary>
	/// Shown while the customised view is written to the other genealogies that use it; the screen
	/// that started the work closes it when the work is done.
	/// </summary>
	public class frmUIProgress : Form
	{
		private Timer tmrDone = new Timer();
		private bool bDone;

		public frmUIProgress()
		{
			tmrDone.Interval = 100;
			tmrDone.Tick += new EventHandler(tmrDone_Tick);
			Label lblWait = new Label();
			ProgressBar pbWait = new ProgressBar();
			lblWait.Text = "Saving the view in the genealogies that use it. Please wait...";
			lblWait.Location = new Point(12, 12);
			lblWait.Size = new Size(336, 20);
			pbWait.Style = ProgressBarStyle.Marquee;
			pbWait.Location = new Point(12, 40);
			pbWait.Size = new Size(336, 20);
			Name = "frmUIProgress";
			Text = "UI Customization";
			ClientSize = new Size(360, 72);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			ControlBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Controls.Add(lblWait);
			Controls.Add(pbWait);
		}

		/// <summary>
		/// Shows the form until Close is called. The work may end while the form is still opening,
		/// so the form is closed from its own message loop, once it is shown.
		/// </summary>
		public new DialogResult ShowDialog()
		{
			bDone = false;
			tmrDone.Start();
			try
			{
				return base.ShowDialog();
			}
			finally
			{
				tmrDone.Stop();
			}
		}

		public new void Close()
		{
			bDone = true;
		}

		private void tmrDone_Tick(object sender, EventArgs e)
		{
			if (bDone && Visible)
				base.Close();
		}
	}
}
