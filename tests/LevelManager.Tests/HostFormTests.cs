/*
 * Tests two host screens, the task genealogy screen and a test screen, that each open a level's
 * property sheet. The tests check the sheet's title and which page it opens on. The genealogy test
 * also moves the task level rows to object 1001, so the screen finds no levels, and then moves
 * them back in a finally block.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using Shared;
using Xunit;

namespace LevelManager.Tests
{
	public class HostFormTests
	{
		[Fact]
		public void J17_TaskGenealogyOpensTheSheetOfATaskValue()
		{
			Tools oTools = Program.CreateTools("admin");
			frmTaskGenealogy oGenealogy = new frmTaskGenealogy(ref oTools);
			oGenealogy.Show();
			Application.DoEvents();
			TreeList oTree = Ui.Get<TreeList>(oGenealogy, "xtlGenealogy");
			// The names of the two top nodes are sorted before the comparison, so the order in
			// which the tree loads them does not matter.
			Assert.Equal(new[] { "Phase: CON (Construction)", "Phase: DES (Design)" }, oTree.Nodes.Select(n => n["GENEALOGY_COMBINATION"].ToString()).OrderBy(s => s));

			oTree.FocusedNode = oTree.FindNodeByFieldValue("LEVEL_CODE", "BD");
			Ui.Run(() => Ui.Click(oGenealogy, "tsbProperties_Click_1"), Ui.On<frmPropertySheet>(oSheet =>
			{
				Assert.Contains("BD (Basic Design)", oSheet.Text);
				oSheet.Close();
			}));
			Ui.Click(oGenealogy, "tsbClose_Click");
			Assert.True(oGenealogy.IsDisposed);

			// Before the task levels are defined, the screen says so.
			Ui.Query("UPDATE LEVEL_MASTER SET OBJECT = 1001 WHERE OBJECT = 1 RETURNING OBJECT");
			try
			{
				frmTaskGenealogy oEmpty = new frmTaskGenealogy(ref oTools);
				Assert.Equal(new[] { "Levels are not yet defined." }, Ui.Run(() => oEmpty.Show()));
				oEmpty.Close();
			}
			finally
			{
				// This runs even when an assertion fails, because the moved rows would otherwise
				// hide the task levels from later tests.
				Ui.Query("UPDATE LEVEL_MASTER SET OBJECT = 1 WHERE OBJECT = 1001 RETURNING OBJECT");
			}
		}

		[Fact]
		public void J19_TestScreenOpensTheStoragesLevelSheet()
		{
			Tools oTools = Program.CreateTools("admin");
			frmTest oTest = new frmTest(ref oTools);
			oTest.Show();
			// The geno key of level WH1 of object 116 is read from the database rather than fixed
			// in the test, so the sheet title below must name Storages --> WH1.
			Ui.Get<TextBox>(oTest, "textBox1").Text = Ui.Query("SELECT GENO_KEY FROM GENEALOGY WHERE OBJECT = 116 AND LEVEL_CODE = 'WH1'").Rows[0][0].ToString();
			string sTitle = null, sTab = null;
			Ui.Run(() => Ui.Click(oTest, "button1_Click"), Ui.On<frmPropertySheet>(oSheet =>
			{
				sTitle = oSheet.Text;
				sTab = Ui.Get<TabControl>(oSheet, "tabPages").SelectedTab.Text;
				oSheet.Close();
			}));
			Assert.Equal("Properties - Storages --> WH1 (Main Warehouse)", sTitle);
			Assert.Equal("Group Security", sTab);
			oTest.Close();
		}
	}
}
