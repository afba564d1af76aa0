/*
 * Covers the custom-class page of a value's property sheet and the bulk security page. The class
 * fixture runs the web API server that class removal calls. Static helpers open each form as a
 * given login, pick a user or group and rights through their pickers, and set ticks in the rights
 * grid the way a click would. The tests then read CUSTOM_OBJ_TYPE_CLASS_LINK,
 * CUSTOM_OBJ_CHAR_VALUE, SEC_GENEALOGY_USER and SEC_GENEALOGY_USER_GRP to see what each action
 * stored.
 */
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraTreeList;
using Shared;
using Xunit;

namespace LevelManager.Tests
{
	/// <summary>
	/// Runs the web API stand-in in the test process while the security tests run.
	/// </summary>
	public class WebApiFixture : IDisposable
	{
		readonly WebApi.WebApiServer oServer = new WebApi.WebApiServer(ConfigurationManager.AppSettings["WebApiUrl"],
			ConfigurationManager.ConnectionStrings["Native"].ConnectionString, TimeSpan.FromMinutes(20));

		public WebApiFixture() { oServer.Start(); }

		public void Dispose() { oServer.Dispose(); }
	}

	/// <summary>
	/// With IClassFixture, xUnit creates one WebApiFixture before the first test of this class and
	/// disposes it after the last, so the server starts once and is shared by every test here.
	/// </summary>
	public class SecurityTests : IClassFixture<WebApiFixture>
	{
		static void Sql(string sSql, params object[] oParameters)
		{
			Tools oTools = Program.CreateTools("admin");
			string sErr = string.Empty;
			// ExecuteSQL takes one parameter array per statement. Any result other than 1 fails
			// the test, with sErr as the message.
			Assert.True(oTools.ExecuteSQL(oTools.Native, new[] { sSql }, new[] { oParameters }, ref sErr) == 1, sErr);
		}

		static int Key(string sCode)
		{
			// Rows[0] throws when the code is missing, which fails the test at the lookup.
			return Convert.ToInt32(Ui.Query("SELECT GENO_KEY FROM GENEALOGY WHERE LEVEL_CODE = @p0", sCode).Rows[0][0]);
		}

		/// <summary>
		/// Opens the list of values and the property sheet of the value sCode (its context menu's
		/// Properties), and acts on the sheet.
		/// </summary>
		static void OnSheet(string sCode, Action<frmPropertySheet> oAct)
		{
			Tools oTools = Program.CreateTools("admin");
			frmListOfValues oValues = new frmListOfValues(ref oTools) { LevelNumber = 0, Object = Enumerators.Objects.Document };
			oValues.Show();
			TreeList oTree = Ui.Get<TreeList>(oValues, "xtlLevelLovs");
			oTree.FocusedNode = oTree.FindNodeByFieldValue("LEVEL_CODE", sCode);
			// The context menu's Properties opens the sheet for the focused node, so focus is set
			// first. oAct runs while the sheet is open.
			Ui.Run(() => Ui.Click(oValues, "ctmProperties_Click"), Ui.On<frmPropertySheet>(oAct));
			oValues.Close();
		}

		static frmBulkAssignSecurity Security(string sLogin, int iGenoKey, Enumerators.Objects eObject, frmBulkAssignSecurity.Calledfrom eCalledFrom)
		{
			Tools oTools = Program.CreateTools(sLogin);
			// CalledFrom is an int, so the enum is cast. The caller decides which picker Pick
			// uses.
			frmBulkAssignSecurity oPage = new frmBulkAssignSecurity(ref oTools) { CalledFrom = (int)eCalledFrom, Object = eObject, ObjectGenealogy = iGenoKey };
			oPage.Show();
			return oPage;
		}

		static void Tick(CheckedListBox oList, string sText)
		{
			// Ticks the first item whose text contains sText. FindIndex returns -1 when nothing
			// matches, and SetItemChecked then throws, which fails the test.
			oList.SetItemChecked(oList.Items.Cast<object>().ToList().FindIndex(i => i.ToString().Contains(sText)), true);
		}

		static void Focus(GridControl oGrid, int iRow)
		{
			// Single fails unless the grid holds exactly one DataGridView. Its current cell sets
			// the row that row-based handlers use.
			DataGridView oCells = oGrid.Controls.OfType<DataGridView>().Single();
			oCells.CurrentCell = oCells.Rows[iRow].Cells[0];
		}

		/// <summary>
		/// Picks the user (login) or group (name) through "...", and the rights through "...".
		/// </summary>
		static void Pick(frmBulkAssignSecurity oPage, string sWho, params string[] sRights)
		{
			// The user picker is matched on the login in parentheses and closed by setting
			// DialogResult. The group list is matched on the bare name and closed through its OK
			// handler.
			if (oPage.CalledFrom == (int)frmBulkAssignSecurity.Calledfrom.UserSecurity)
				Ui.Run(() => Ui.Click(oPage, "btnBrowseGroupsUsers_Click"), Ui.On<Search.frmSelectResources>(f =>
				{
					Tick(Ui.Get<CheckedListBox>(f, "chkList"), "(" + sWho + ")");
					f.DialogResult = DialogResult.OK;
				}));
			else
				Ui.Run(() => Ui.Click(oPage, "btnBrowseGroupsUsers_Click"), Ui.On<global::Utilities.frmGroupList>(f =>
				{
					Tick(Ui.Get<CheckedListBox>(f, "chkGroups"), sWho);
					Ui.Click(f, "btnOk_Click");
				}));
			Ui.Run(() => Ui.Click(oPage, "btnBrowseRights_Click"), Ui.On<frmRightsList>(f =>
			{
				// Rights are matched by substring, so a right whose name appears inside another
				// right's text ticks whichever comes first.
				foreach (string sRight in sRights)
					Tick(Ui.Get<CheckedListBox>(f, "chkRights"), sRight);
				Ui.Click(f, "btnOk_Click");
			}));
		}

		/// <summary>
		/// The rights grid's row of the right sDesc; with iState it is set as the user's tick does.
		/// </summary>
		static DataRowView Right(frmBulkAssignSecurity oPage, string sDesc, int iState = -1)
		{
			GridControl oGrid = Ui.Get<GridControl>(oPage, "grdCtrlSecurity");
			DataView oView = (DataView)oGrid.DataSource;
			// Single fails unless exactly one row has this description.
			int iRow = Enumerable.Range(0, oView.Count).Single(i => oView[i]["FIELD_DESC"].ToString() == sDesc);
			// A negative iState only reads the row. Otherwise the row is focused, CHECK_STATE is
			// written, and the change handler is called with a null sender, in the same order a
			// user's tick produces.
			if (iState >= 0)
			{
				Focus(oGrid, iRow);
				oView[iRow].Row["CHECK_STATE"] = iState;
				Ui.Call(oPage, "rpiCheckBox_CheckedChanged", null, EventArgs.Empty);
			}
			return oView[iRow];
		}

		[Fact]
		public void J12_TheLevelSheetLinksAClassAndRemovesIt()
		{
			OnSheet("SPC", oSheet =>
			{
				frmCustomProperties oPage = Ui.Get<frmCustomProperties>(oSheet, "oCustomProperties");
				var oMessages = Ui.Run(() => Ui.Click(oPage, "button1_Click"), Ui.On<frmClassList>(f =>
				{
					Tick(Ui.Get<CheckedListBox>(f, "chkClasses"), "Vendor Details");
					Ui.Click(f, "btnOk_Click");
				}), Ui.Press(DialogResult.OK));
				Assert.StartsWith("Custom Properties updated", oMessages.Single());
				GridControl oGrid = Ui.Get<GridControl>(oPage, "gridControl1");
				// After the link the grid lists the CHAR_NAME values Country and Vendor. They are
				// sorted, so grid order does not matter.
				Assert.Equal(new[] { "Country", "Vendor" }, ((DataTable)oGrid.DataSource).Rows.Cast<DataRow>().Select(r => r["CHAR_NAME"].ToString()).OrderBy(s => s));

				Focus(oGrid, 0);
				// Removing the class on the first row, confirmed with Yes, leaves no grid rows and
				// no link rows for SPC.
				Ui.Run(() => Ui.Click(oPage, "button2_Click"), Ui.Press(DialogResult.Yes));
				Assert.Empty(((DataTable)oGrid.DataSource).Rows);
				Assert.Empty(Ui.Query("SELECT * FROM CUSTOM_OBJ_TYPE_CLASS_LINK WHERE OBJ_TYPE_ID = @p0", Key("SPC")).Rows);
				oSheet.Close();
			});
		}

		[Fact]
		public void J16_UserRightsOnALevelAreExtendedToItsChildren()
		{
			frmPropertySheet oShown = null;
			OnSheet("ENG", oSheet =>
			{
				oShown = oSheet;
				// The user security tab is taken from the sheet's private tab dictionary.
				// Selecting it and pumping messages lets its page load before it is read.
				TabPage oTab = Ui.Get<System.Collections.Generic.Dictionary<LevelTools.PropertyTabs, TabPage>>(oSheet, "oTabs")[LevelTools.PropertyTabs.UserSecurity];
				Ui.Get<TabControl>(oSheet, "tabPages").SelectedTab = oTab;
				Application.DoEvents();
				frmBulkAssignSecurity oPage = oTab.Controls.OfType<frmBulkAssignSecurity>().Single();
				Pick(oPage, "user1", "View", "Add");
				// Select all extends the picked rights from ENG to the values below it, so DRW and
				// SPC also get CAN_VIEW and CAN_ADD of 1 while CAN_EDIT stays null.
				Ui.Get<CheckBox>(oPage, "chkSelectAll").CheckState = CheckState.Checked;
				Ui.Run(() => Ui.Click(oPage, "btnOk_Click"));
			});
			// OK either closes or hides the sheet, and both are accepted.
			Assert.True(oShown.IsDisposed || !oShown.Visible);
			DataTable oRights = Ui.Query("SELECT CAN_VIEW, CAN_ADD, CAN_EDIT FROM SEC_GENEALOGY_USER WHERE LOGIN_NAME = 'user1' AND GENO_KEY IN (@p0, @p1, @p2)", Key("ENG"), Key("DRW"), Key("SPC"));
			Assert.Equal(3, oRights.Rows.Count);
			Assert.All(oRights.Rows.Cast<DataRow>(), r => Assert.Equal(new object[] { 1, 1, DBNull.Value }, r.ItemArray));
			Tools oTools = Program.CreateTools("admin");
			string sErr = string.Empty;
			// user1 now has Add on SPC, so GetDocCreateAccess returns 1.
			Assert.Equal(1, new LevelSecurity(ref oTools).GetDocCreateAccess("user1", Key("SPC"), ref sErr));
		}

		[Fact]
		public void LinkedClassesShowTickedAndAClassWithValuesOrMailUseIsNotRemoved()
		{
			Tools oTools = Program.CreateTools("admin");
			// PRC has two linked classes: Approval, which is used for mail, and Dimensions, which
			// already has values.
			frmCustomProperties oPage = new frmCustomProperties(ref oTools) { GenealogyID = Key("PRC"), eObject = Enumerators.Objects.Document, IsAdminUser = true };
			oPage.Show();
			GridControl oGrid = Ui.Get<GridControl>(oPage, "gridControl1");
			foreach (int iRow in new[] { 0, 1 })
			{
				Focus(oGrid, iRow);
				// Yes confirms the removal and OK dismisses the refusal. The last message is
				// matched against the class name on the row.
				var oMessages = Ui.Run(() => Ui.Click(oPage, "button2_Click"), Ui.Press(DialogResult.Yes), Ui.Press(DialogResult.OK));
				bool bMail = ((DataTable)oGrid.DataSource).DefaultView[iRow]["CLASS_NAME"].ToString() == "Approval";
				Assert.Contains(bMail ? "used for configuring mail" : "values are already assigned", oMessages.Last());
			}
			// Both refusals leave the two link rows in place.
			Assert.Equal(2, Ui.Query("SELECT * FROM CUSTOM_OBJ_TYPE_CLASS_LINK WHERE OBJ_TYPE_ID = @p0", Key("PRC")).Rows.Count);

			// The class list shows the linked classes ticked, and they cannot be unticked there.
			string[] sTicked = null;
			Ui.Run(() => Ui.Click(oPage, "button1_Click"), Ui.On<frmClassList>(f =>
			{
				CheckedListBox oClasses = Ui.Get<CheckedListBox>(f, "chkClasses");
				// Trying to untick item 0 does not take effect, so both linked classes are still
				// checked when the list is read.
				oClasses.SetItemChecked(0, false);
				sTicked = oClasses.CheckedItems.Cast<string>().ToArray();
				f.Close();
			}));
			Assert.Equal(new[] { "Approval", "Dimensions" }, sTicked);
			oPage.Close();
		}

		[Fact]
		public void AnExpiredTokenIsRenewedAndTheWebApiRequestSentAgain()
		{
			int iGenoKey = Key("QA");
			// Seeds a link and one value row on QA, so the removal has rows to delete.
			Sql("INSERT INTO CUSTOM_OBJ_TYPE_CLASS_LINK (CLASS_ID, OBJ_TYPE_ID, OBJ_TYPE, FIELD_OBJECT_TYPE) VALUES (2, @p0, 0, 0)", iGenoKey);
			Sql("INSERT INTO CUSTOM_OBJ_CHAR_VALUE (OBJECT_TYPE, OBJECT_ID, GENO_KEY, CHAR_ID) VALUES (0, 77, @p0, 3)", iGenoKey);
			Tools oTools = Program.CreateTools("admin");
			// The private token is overwritten so that the first request carries an expired token.
			// Afterwards there is a new, non-empty token and the value rows are deleted, which
			// shows the request succeeded after the token was renewed.
			typeof(Tools).GetField("sWebToken", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(oTools, "expired");
			frmCustomProperties oPage = new frmCustomProperties(ref oTools) { GenealogyID = iGenoKey, eObject = Enumerators.Objects.Document, IsAdminUser = true };
			oPage.Show();
			Focus(Ui.Get<GridControl>(oPage, "gridControl1"), 0);
			Ui.Run(() => Ui.Click(oPage, "button2_Click"), Ui.Press(DialogResult.Yes));
			Assert.NotEqual("expired", oTools.sToken);
			Assert.NotEmpty(oTools.sToken);
			Assert.Empty(Ui.Query("SELECT * FROM CUSTOM_OBJ_CHAR_VALUE WHERE GENO_KEY = @p0", iGenoKey).Rows);
			oPage.Close();
		}

		[Fact]
		public void ExtendWritesTheTicksBelowAndInheritTakesTheParentsRights()
		{
			// On QA, View is ticked as 1 and Edit as 0, and Apply extends them down to PRC. Delete
			// was not picked, so it stays null.
			frmBulkAssignSecurity oPage = Security("admin", Key("QA"), Enumerators.Objects.Document, frmBulkAssignSecurity.Calledfrom.GroupSecurity);
			Pick(oPage, "Users", "View", "Edit");
			Right(oPage, "View", 1);
			Right(oPage, "Edit", 0);
			Ui.Run(() => Ui.Click(oPage, "btnApply_Click"));
			oPage.Close();
			string sSql = "SELECT CAN_VIEW, CAN_EDIT, CAN_DELETE FROM SEC_GENEALOGY_USER_GRP WHERE USER_GROUP_ID = 2 AND GENO_KEY = @p0";
			Assert.Equal(new object[] { 1, 0, DBNull.Value }, Ui.Query(sSql, Key("PRC")).Rows[0].ItemArray);

			// Changing PRC gives inheritance something to undo: with Inherit from parent, PRC
			// takes QA's values again, View 1, Edit 0 and Delete null, overwriting the Delete 1
			// set here.
			Sql("UPDATE SEC_GENEALOGY_USER_GRP SET CAN_VIEW = 0, CAN_DELETE = 1 WHERE USER_GROUP_ID = 2 AND GENO_KEY = @p0", Key("PRC"));
			oPage = Security("admin", Key("PRC"), Enumerators.Objects.Document, frmBulkAssignSecurity.Calledfrom.GroupSecurity);
			Pick(oPage, "Users", "View", "Delete");
			Ui.Get<RadioButton>(oPage, "radInheritfromParent").Checked = true;
			Ui.Run(() => Ui.Click(oPage, "btnApply_Click"));
			oPage.Close();
			Assert.Equal(new object[] { 1, 0, DBNull.Value }, Ui.Query(sSql, Key("PRC")).Rows[0].ItemArray);

			// Documents is a root, so inheriting is refused with one message.
			oPage = Security("admin", Key("Documents"), Enumerators.Objects.Document, frmBulkAssignSecurity.Calledfrom.GroupSecurity);
			Pick(oPage, "Users", "View");
			Ui.Get<RadioButton>(oPage, "radInheritfromParent").Checked = true;
			var oMessages = Ui.Run(() => Ui.Click(oPage, "btnApply_Click"), Ui.Press(DialogResult.OK));
			Assert.Equal("The root of the list of values has no parent to inherit from.", oMessages.Single());
			oPage.Close();
		}

		[Fact]
		public void OnATaskUntickingViewClearsAllAndAnyTickSetsView()
		{
			frmBulkAssignSecurity oPage = Security("admin", Key("DES"), Enumerators.Objects.Task, frmBulkAssignSecurity.Calledfrom.UserSecurity);
			Assert.Equal("Task", Ui.Get<TextBox>(oPage, "txtObject").Text);
			Pick(oPage, "user1", "View", "Add", "Edit");
			// All three rights are ticked first, so clearing View has something to clear and
			// ticking Edit has to bring View back.
			foreach (string sRight in new[] { "View", "Add", "Edit" })
				Right(oPage, sRight, 1);
			Right(oPage, "View", 0);
			Assert.All(new[] { "View", "Add", "Edit" }, s => Assert.Equal(0, Right(oPage, s)["CHECK_STATE"]));
			Right(oPage, "Edit", 1);
			Assert.Equal(1, Right(oPage, "View")["CHECK_STATE"]);
			// The same after Select all, which ticks the rows the grid shows.
			Ui.Run(() => Ui.Click(oPage, "btnSelectAll_Click"));
			Right(oPage, "View", 0);
			Assert.All(new[] { "View", "Add", "Edit" }, s => Assert.Equal(0, Right(oPage, s)["CHECK_STATE"]));
			oPage.Close();
		}

		[Fact]
		public void ANonAdministratorNeedsTheAssignSecurityRightForOkAndApply()
		{
			// Runs once without and once with a row granting CAN_ASSIGN_SECURITY. The row is
			// deleted first each time, so the first pass starts without it whatever an earlier run
			// left.
			foreach (bool bGranted in new[] { false, true })
			{
				Sql("DELETE FROM SEC_GENEALOGY_USER WHERE GENO_KEY = @p0 AND LOGIN_NAME = 'user1'", Key("BD"));
				if (bGranted)
					Sql("INSERT INTO SEC_GENEALOGY_USER (GENO_KEY, LOGIN_NAME, CAN_ASSIGN_SECURITY) VALUES (@p0, 'user1', 1)", Key("BD"));
				frmBulkAssignSecurity oPage = Security("user1", Key("BD"), Enumerators.Objects.Task, frmBulkAssignSecurity.Calledfrom.UserSecurity);
				Pick(oPage, "user1", "View");
				// For user1, OK and Apply are enabled exactly when the right is granted.
				Assert.Equal(bGranted, Ui.Get<Button>(oPage, "btnOk").Enabled);
				Assert.Equal(bGranted, Ui.Get<Button>(oPage, "btnApply").Enabled);
				oPage.Close();
			}
		}
	}
}
