/*
 * Loads every property of the screen for this user interface and genealogy, copies in the settings
 * of properties already in the layout, and lists them all as a checklist. Items are added in the
 * order of oDsProperties' rows, so the ItemCheck handler and OK find a row by the item's index. On
 * OK the ticks are written to SELECT and the whole table replaces oDsViewProperty.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace LevelManager
{
	/// <summary>
	/// Chooses the properties a grid layout shows from every property of its screen. The layout's
	/// properties (oDsViewProperty) start ticked, mandatory ones cannot be unticked. On OK
	/// oDsViewProperty holds every property of the screen with SELECT 1 for the ticked ones.
	/// </summary>
	public class frmPropertySelection : Form
	{
		private Shared.Tools oTools;
		private int iGenoKey;
		private Shared.NucleusEnumerators.Utilities.UserInterface eUserInterface;
		private DataSet oDsProperties = null;
		private CheckedListBox chkProperties;

		public frmPropertySelection(ref Shared.Tools roTools, int iGeno_Key, int iObjType, int iSubObjType, int iView_ID,
			Shared.NucleusEnumerators.Utilities.UserInterface eUI)
		{
			oTools = roTools;
			iGenoKey = iGeno_Key;
			eUserInterface = eUI;
			InitializeComponent();
		}

		public DataSet oDsViewProperty { get; set; }

		private void InitializeComponent()
		{
			Button btnOk = new Button();
			Button btnCancel = new Button();
			FlowLayoutPanel pnlButtons = new FlowLayoutPanel();
			chkProperties = new CheckedListBox();

			chkProperties.Name = "chkProperties";
			chkProperties.Dock = DockStyle.Fill;
			chkProperties.CheckOnClick = true;
			chkProperties.ItemCheck += new ItemCheckEventHandler(chkProperties_ItemCheck);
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

			Name = "frmPropertySelection";
			Text = "Configure Properties";
			ClientSize = new Size(320, 320);
			StartPosition = FormStartPosition.CenterParent;
			ShowInTaskbar = false;
			MaximizeBox = false;
			MinimizeBox = false;
			CancelButton = btnCancel;
			Controls.Add(chkProperties);
			Controls.Add(pnlButtons);
			Load += new EventHandler(frmPropertySelection_Load);
		}

		private void frmPropertySelection_Load(object sender, EventArgs e)
		{
			string sErrMsg = string.Empty;
			try
			{
				Nucleus_GateWay.cUtilities oUtility = new Nucleus_GateWay.cUtilities(ref oTools);
				if (oUtility.GetDefaultUICustomizationView(iGenoKey, 0, eUserInterface, ref oDsProperties, ref sErrMsg) != Shared.NucleusEnumerators.ReturnCode_Nucleus.DB_Success)
					throw new Exception(sErrMsg);
				DataTable dtView = oDsViewProperty != null && oDsViewProperty.Tables.Count > 0 ? oDsViewProperty.Tables[0] : null;
				foreach (DataRow dr in oDsProperties.Tables[0].Rows)
				{
					// A property of the layout keeps its settings there.
					DataRow[] drView = dtView == null ? new DataRow[0] : dtView.Select("PROPERTY_ID = " + dr["PROPERTY_ID"]);
					if (drView.Length > 0)
						foreach (string sColumn in new string[] { "MANDATORY", "PROPERTY_GROUP_NAME", "DISPLAY_ORDER" })
							dr[sColumn] = drView[0][sColumn];
					// Example: a property not in the layout but with ORG_MANDATORY "1" still
					// starts ticked.
					dr["SELECT"] = drView.Length > 0 || dr["ORG_MANDATORY"].ToString() == "1" ? 1 : 0;
					chkProperties.Items.Add(dr["PROPERTY_DISPLAY_NAME"].ToString(), dr["SELECT"].ToString() == "1");
				}
			}
			catch (Exception ex)
			{
				try { oTools.ErrorLog(ex.ToString(), ex.Message, "frmPropertySelection_Load", this.Name, "LevelManager"); }
				catch { }
				MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

		private void chkProperties_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			// Unticking a row whose ORG_MANDATORY is "1" is turned back into a tick, so such
			// properties stay selected.
			if (e.NewValue == CheckState.Unchecked && oDsProperties != null && oDsProperties.Tables[0].Rows[e.Index]["ORG_MANDATORY"].ToString() == "1")
				e.NewValue = CheckState.Checked;
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			// When the properties were never loaded, OK does nothing and the form stays open.
			if (oDsProperties == null)
				return;
			for (int i = 0; i < chkProperties.Items.Count; i++)
				oDsProperties.Tables[0].Rows[i]["SELECT"] = chkProperties.GetItemChecked(i) ? 1 : 0;
			oDsViewProperty = oDsProperties;
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
