/*
 * Drives the level manager and level details forms against the database and checks both the
 * controls and the LEVEL_MASTER rows afterwards. Each test builds a Tools for a login through
 * Program.CreateTools, opens a form, and clicks its named handlers. The dialogs a click raises are
 * answered through Ui.Run, and the message texts it returns are asserted. LevelName reads a stored
 * name back, so each screen action is checked against what was written. The tests cover adding,
 * renaming and removing a level, a direct start through Program.Main, the administrator checks,
 * name and icon validation, and the help page.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using Shared;
using Xunit;

namespace LevelManager.Tests
{
	public class LevelTests
	{
		/// <summary>
		/// Shows the form and pumps pending messages once, so that its tree and text boxes are
		/// filled before a test reads them. The constructor takes both arguments by ref, so iObj is
		/// a local copy.
		/// </summary>
		static frmLevelManager OpenManager(string sLogin, int iObj)
		{
			Tools oTools = Program.CreateTools(sLogin);
			frmLevelManager oManager = new frmLevelManager(ref oTools, ref iObj);
			oManager.Show();
			Application.DoEvents();
			return oManager;
		}

		static string LevelName(int iObj, int iLevel)
		{
			// Returns null when no row matches, which the removal asserts rely on. SingleOrDefault
			// throws if an object has two rows with the same level number, so a duplicate fails
			// the test instead of being hidden.
			return Ui.Query("SELECT LEVEL_NAME FROM LEVEL_MASTER WHERE OBJECT = @p0 AND LEVEL_NUMBER = @p1", iObj, iLevel)
				.Rows.Cast<System.Data.DataRow>().Select(r => r[0].ToString()).SingleOrDefault();
		}

		[Fact]
		public void J1_AdminAddsEditsAndRemovesALevel()
		{
			frmLevelManager oManager = OpenManager("admin", 2);
			TreeList oTree = Ui.Get<TreeList>(oManager, "xtlLevelManager");
			Assert.Equal("Part", Ui.Get<TextBox>(oManager, "txtModuleName").Text);
			Assert.Equal("2", Ui.Get<TextBox>(oManager, "txtLevelCount").Text);

			// The level count goes from 2 to 3 and the new level is stored as number 2, so the
			// stored numbers here are 0, 1 and 2.
			Ui.Run(() => Ui.Click(oManager, "tsmAddLevels_Click"), Ui.On<frmLevelDetails>(oDetails =>
			{
				Ui.Get<TextBox>(oDetails, "txtLevelName").Text = "Grade";
				Ui.Get<TextBox>(oDetails, "txtRemarks").Text = "Material grade";
				Ui.Click(oDetails, "btnOk_Click");
			}));
			Assert.Equal("3", Ui.Get<TextBox>(oManager, "txtLevelCount").Text);
			Assert.Equal(3, oTree.Nodes.Count);
			Assert.Equal("Grade", LevelName(2, 2));

			// Properties and Remove act on the focused node, so focus is set before each click.
			// The details form opens filled with the stored name.
			oTree.FocusedNode = oTree.FindNodeByFieldValue("LEVEL_NUMBER", 2);
			Ui.Run(() => Ui.Click(oManager, "tsmProperties_Click"), Ui.On<frmLevelDetails>(oDetails =>
			{
				Assert.Equal("Grade", Ui.Get<TextBox>(oDetails, "txtLevelName").Text);
				Ui.Get<TextBox>(oDetails, "txtLevelName").Text = "Steel grade";
				Ui.Click(oDetails, "btnOk_Click");
			}));
			Assert.Equal("Steel grade", LevelName(2, 2));

			oTree.FocusedNode = oTree.FindNodeByFieldValue("LEVEL_NUMBER", 2);
			// Removal is confirmed with Yes. The row is then gone and the tree is back to two
			// nodes.
			Ui.Run(() => Ui.Click(oManager, "tsmRemove_Click"), Ui.Press(DialogResult.Yes));
			Assert.Null(LevelName(2, 2));
			Assert.Equal(2, oTree.Nodes.Count);

			// A level with values is refused with the procedure's message alone.
			oTree.FocusedNode = oTree.FindNodeByFieldValue("LEVEL_NUMBER", 1);
			// Stored level 1 is named Level 2 in the message because screen numbers are one more
			// than stored ones. The row is still there after the refusal.
			Assert.Contains("Level 2 cannot be removed: the list of values has values at this level. Remove them first.",
				Ui.Run(() => Ui.Click(oManager, "tsmRemove_Click"), Ui.Press(DialogResult.Yes)));
			Assert.NotNull(LevelName(2, 1));
			oManager.Close();
		}

		[Fact]
		public void J2_DirectEditOfOneLevelSavesAndCloses()
		{
			// The start's third word is the level as numbered on screen; the program ends after OK.
			// The guard closes a level list that the start would open instead.
			Timer oGuard = new Timer { Interval = 10000, Enabled = true };
			// ToList copies the open forms first, because closing a form changes
			// Application.OpenForms while it is being walked.
			oGuard.Tick += (s, e) => Application.OpenForms.OfType<frmLevelManager>().ToList().ForEach(f => f.Close());
			// Main must return 0. Screen level 2 of Project is stored as level 1 of object 5,
			// which is what the last assert reads.
			Ui.Run(() => Assert.Equal(0, Program.Main(new[] { "Project", "admin", "2" })), Ui.On<frmLevelDetails>(oDetails =>
			{
				Ui.Get<TextBox>(oDetails, "txtLevelName").Text = "Contract Type";
				Ui.Click(oDetails, "btnOk_Click");
			}));
			oGuard.Dispose();
			Assert.Equal("Contract Type", LevelName(5, 1));
		}

		[Fact]
		public void AddAndRemoveNeedAnAdministrator()
		{
			// user1 is not an administrator, so both buttons come up disabled. ADMIN in capitals
			// enables Add like admin does, so the login is compared regardless of case.
			frmLevelManager oUser = OpenManager("user1", 0);
			Assert.False(Ui.Get<ToolStripButton>(oUser, "tsmAddLevels").Enabled);
			Assert.False(Ui.Get<ToolStripButton>(oUser, "tsmRemove").Enabled);
			oUser.Close();
			frmLevelManager oAdmin = OpenManager("ADMIN", 0);
			Assert.True(Ui.Get<ToolStripButton>(oAdmin, "tsmAddLevels").Enabled);
			oAdmin.Close();

			Tools oTools = Program.CreateTools("user1");
			// The details form is driven directly, past the disabled button, to show that OK
			// checks the right itself and stores nothing.
			frmLevelDetails oDetails = new frmLevelDetails(ref oTools) { oLevelOperation = Enumerators.Actions.Add, ObjectValue = 0, LevelNumber = 3 };
			oDetails.Show();
			Ui.Get<TextBox>(oDetails, "txtLevelName").Text = "Not allowed";
			var oMessages = Ui.Run(() => Ui.Click(oDetails, "btnOk_Click"), Ui.Press(DialogResult.OK));
			Assert.StartsWith("You are not permitted to update level details", oMessages.Single());
			Assert.Null(LevelName(0, 3));
			oDetails.Close();
		}

		[Fact]
		public void ANewLevelNeedsANameAndBothIconsOrNoneAndOKAfterApplyUpdatesIt()
		{
			Tools oTools = Program.CreateTools("admin");
			frmLevelDetails oDetails = new frmLevelDetails(ref oTools) { oLevelOperation = Enumerators.Actions.Add, ObjectValue = 1, LevelNumber = 2 };
			oDetails.Show();
			var oMessages = Ui.Run(() => Ui.Click(oDetails, "btnApply_Click"), Ui.Press(DialogResult.OK));
			Assert.Equal("Specify level name.", oMessages.Single());

			string sIcon = Path.GetTempFileName();
			Ui.Get<TextBox>(oDetails, "txtLevelName").Text = "Step";
			// Icons are file paths held in the labels' Tag. Setting only the large one is refused,
			// and nothing is stored.
			Ui.Get<Label>(oDetails, "lblLargeIcon").Tag = sIcon;
			oMessages = Ui.Run(() => Ui.Click(oDetails, "btnApply_Click"), Ui.Press(DialogResult.OK));
			Assert.Equal("Specify both large and small icon", oMessages.Single());
			Assert.Null(LevelName(1, 2));

			Ui.Get<Label>(oDetails, "lblSmallIcon").Tag = sIcon;
			Ui.Run(() => Ui.Click(oDetails, "btnApply_Click"));
			var oRow = Ui.Query("SELECT LEVEL_NAME, LARGE_ICON_FILE_ID, SMALL_ICON_FILE_ID FROM LEVEL_MASTER WHERE OBJECT = 1 AND LEVEL_NUMBER = 2").Rows[0];
			Assert.Equal("Step", oRow[0]);
			// Both labels point to the same temporary file, yet the two stored ids differ, so each
			// icon is saved separately.
			Assert.NotEqual(oRow[1], oRow[2]);

			// OK after Apply updates the level that Apply created, and overwrites its stored icons.
			Ui.Get<TextBox>(oDetails, "txtRemarks").Text = "Applied first";
			// OK raises no dialog and disposes the form. The icon ids read afterwards match the
			// ones read after Apply.
			Assert.Empty(Ui.Run(() => Ui.Click(oDetails, "btnOk_Click")));
			Assert.Equal(new[] { "Applied first", oRow[1], oRow[2] },
				Ui.Query("SELECT REMARKS, LARGE_ICON_FILE_ID, SMALL_ICON_FILE_ID FROM LEVEL_MASTER WHERE OBJECT = 1 AND LEVEL_NUMBER = 2").Rows[0].ItemArray);
			Assert.True(oDetails.IsDisposed);
		}

		[Fact]
		public void J18_AdminAccessFollowsTheAdministratorGroup()
		{
			Tools oTools = Program.CreateTools("admin");
			LevelSecurity oSecurity = new LevelSecurity(ref oTools);
			string sErr = string.Empty;
			// A member gets 1 and a non-member gets 0, and case is ignored. A login containing a
			// quote is read as a plain non-member. A blank login gets -1 and sets sErr.
			Assert.Equal(1, oSecurity.GetAdminAccess("Admin", ref sErr));
			Assert.Equal(0, oSecurity.GetAdminAccess("user1", ref sErr));
			Assert.Equal(0, oSecurity.GetAdminAccess("o'brien", ref sErr));
			Assert.Equal(-1, oSecurity.GetAdminAccess(" ", ref sErr));
			Assert.Equal("Invalid login name", sErr);
		}

		[Fact]
		public void J20_HelpOpensTheHelpPage()
		{
			frmLevelManager oManager = OpenManager("admin", 0);
			Ui.Click(oManager, "tsbHelp_Click");
			// Single fails unless exactly one form with that name is open.
			Form oHelp = Application.OpenForms.Cast<Form>().Single(f => f.Name == "frmHelp");
			Assert.Contains("Level Manager help", oHelp.Controls[0].Text);
			oHelp.Close();
			oManager.Close();
		}
	}
}
