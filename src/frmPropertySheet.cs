/*
 * Hosts each property page, itself a form, on a tab of one dialog, for a level or for one object
 * under it. Load reads the level's code and genealogy string and works out the admin flag. It then
 * calls the Add methods, which the other parts of this class implement, in a fixed order. OK and
 * Apply call the Save methods in that same order and stop at the first that fails.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Shared;

namespace LevelManager
{
	/// <summary>
	/// The property sheet of a genealogy level, or of one object under it: one tab a page
	/// (default properties, UI customisation, custom properties, security). OK and Apply save
	/// what the pages changed; Cancel discards it.
	/// </summary>
	public partial class frmPropertySheet : Form
	{
		private Shared.Tools oTools;
		private Enumerators.Objects eObject;
		private int iGenoKey;
		private object oObjectID;
		private LevelTools.PropertyTabs eFirstTab;
		private bool bIsAdminUser;
		private string sLevelCode = string.Empty;
		private string sObjectName = string.Empty;
		private string sGenealogy = string.Empty;
		private TabControl tabPages;
		/// <summary>
		/// Only pages stored here can be chosen as the first tab.
		/// </summary>
		private Dictionary<LevelTools.PropertyTabs, TabPage> oTabs = new Dictionary<LevelTools.PropertyTabs, TabPage>();

		/// <summary>
		/// oObjectID is null for the level iGenoKey itself, or the id of one object under it.
		/// </summary>
		public frmPropertySheet(ref Shared.Tools roTools, Enumerators.Objects eObj, int iGenealogyKey, object oObject, LevelTools.PropertyTabs eTab)
		{
			oTools = roTools;
			eObject = eObj;
			iGenoKey = iGenealogyKey;
			oObjectID = oObject;
			eFirstTab = eTab;
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			Button btnOk = new Button();
			Button btnApply = new Button();
			Button btnCancel = new Button();
			FlowLayoutPanel pnlButtons = new FlowLayoutPanel();
			tabPages = new TabControl();

			tabPages.Name = "tabPages";
			tabPages.Dock = DockStyle.Fill;
			btnOk.Name = "btnOk";
			btnOk.Text = "OK";
			btnOk.Click += new EventHandler(btnOk_Click);
			btnApply.Name = "btnApply";
			btnApply.Text = "Apply";
			btnApply.Click += new EventHandler(btnApply_Click);
			btnCancel.Name = "btnCancel";
			btnCancel.Text = "Cancel";
			btnCancel.DialogResult = DialogResult.Cancel;
			pnlButtons.FlowDirection = FlowDirection.RightToLeft;
			pnlButtons.Dock = DockStyle.Bottom;
			pnlButtons.Height = 36;
			pnlButtons.Controls.AddRange(new Control[] { btnCancel, btnApply, btnOk });

			Name = "frmPropertySheet";
			Text = "Properties";
			ClientSize = new Size(820, 600);
			StartPosition = FormStartPosition.CenterParent;
			ShowInTaskbar = false;
			CancelButton = btnCancel;
			Controls.Add(tabPages);
			Controls.Add(pnlButtons);
			Load += new EventHandler(frmPropertySheet_Load);
		}

		private void frmPropertySheet_Load(object sender, EventArgs e)
		{
			string sErrMsg = string.Empty;
			try
			{
				DataSet oDs = null;
				if (oTools.GetData(oTools.Native, new string[] { "SELECT LEVEL_CODE, GENEALOGY_STRING FROM GENEALOGY WHERE GENO_KEY = @p0" },
					new object[] { iGenoKey }, ref oDs, ref sErrMsg) != 1)
					throw new Exception(sErrMsg);
				if (oDs.Tables[0].Rows.Count > 0)
				{
					sLevelCode = oDs.Tables[0].Rows[0]["LEVEL_CODE"].ToString();
					sGenealogy = oDs.Tables[0].Rows[0]["GENEALOGY_STRING"].ToString();
				}
				// For an object the name is its id's text. The title prefers the genealogy string
				// and falls back to that name.
				sObjectName = oObjectID == null ? sLevelCode : oObjectID.ToString();
				Text = "Properties - " + (sGenealogy != string.Empty ? sGenealogy : sObjectName);
				// The admin flag is set before the pages are added, because the Add methods pass
				// it on to them.
				bIsAdminUser = new WSecurity.Tools(ref oTools).GetAdminAccess(oTools.LoginName, ref sErrMsg) == 1;

				AddDefaultPropertiesPage();
				AddUICustomizationPage();
				AddCustomPropertiesPage();
				AddSecurityPages();
				// A tab that is not stored in oTabs, or was not added for this sheet, leaves the
				// first added tab selected.
				if (oTabs.ContainsKey(eFirstTab))
					tabPages.SelectedTab = oTabs[eFirstTab];
			}
			catch (Exception ex)
			{
				try { oTools.ErrorLog(ex.ToString(), ex.Message, "frmPropertySheet_Load", this.Name, "LevelManager"); }
				catch { }
				MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		/// <summary>
		/// Shows oPage, a form, as the content of a new tab.
		/// </summary>
		private TabPage AddPage(string sCaption, Form oPage)
		{
			TabPage oTab = new TabPage(sCaption);
			// A form must stop being top level before it can be placed inside a tab, and it stays
			// hidden until shown.
			oPage.TopLevel = false;
			oPage.FormBorderStyle = FormBorderStyle.None;
			oPage.Dock = DockStyle.Fill;
			oTab.Controls.Add(oPage);
			tabPages.TabPages.Add(oTab);
			oPage.Show();
			return oTab;
		}

		/// <summary>
		/// Saves every page; returns false, after showing the first error, when one fails.
		/// </summary>
		private bool SavePages()
		{
			// iResult starts at 1, so a page with nothing to save leaves it unchanged. A page that
			// fails without text, such as a declined prompt, stops the save with no message.
			int iResult = 1;
			string sErrMsg = string.Empty;
			SaveDefaultPropertiesPage(ref iResult, ref sErrMsg);
			if (iResult == 1)
				SaveUICustomizationPage(ref iResult, ref sErrMsg);
			if (iResult == 1)
				SaveCustomPropertiesPage(ref iResult, ref sErrMsg);
			if (iResult == 1)
				SaveSecurityPages(ref iResult, ref sErrMsg);
			if (iResult != 1 && sErrMsg != string.Empty)
				MessageBox.Show(sErrMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
			return iResult == 1;
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			if (SavePages())
			{
				DialogResult = DialogResult.OK;
				Close();
			}
		}

		private void btnApply_Click(object sender, EventArgs e)
		{
			// Apply keeps the sheet open whatever the result.
			SavePages();
		}

		/// <summary>
		/// A partial method without an implementing part does nothing when called.
		/// </summary>
		partial void AddDefaultPropertiesPage();
		partial void SaveDefaultPropertiesPage(ref int iResult, ref string sErrMsg);
		partial void AddUICustomizationPage();
		partial void SaveUICustomizationPage(ref int iResult, ref string sErrMsg);
		partial void AddCustomPropertiesPage();
		partial void SaveCustomPropertiesPage(ref int iResult, ref string sErrMsg);
		partial void AddSecurityPages();
		partial void SaveSecurityPages(ref int iResult, ref string sErrMsg);
	}
}
