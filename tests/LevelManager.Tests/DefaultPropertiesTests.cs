/*
 * Each test drives the level property sheet through its Default Properties page as a user would,
 * then reads the DP_LEVEL_* rows back to check what the save stored. Sheet opens the sheet for a
 * login and a level key and hands the sheet and its page to a callback. Edit focuses a grid row by
 * FIELD_NAME and opens its editor through the view's non-public key handler; Type, Tick and Pick
 * build on Edit to enter text, toggle a check box or choose a pick-list row. Value reads what the
 * page's data set holds, while Stored and Key query the database directly. Several tests change
 * the stored rows that later reads depend on.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using Shared;
using Xunit;

namespace LevelManager.Tests
{
	public class DefaultPropertiesTests
	{
		/// <summary>
		/// These flags let reflection reach non-public instance members, such as the grid's inner
		/// DataGridView field, the view's OnKey method and the pick list's btnOk_Click.
		/// </summary>
		const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

		/// <summary>
		/// Opens the property sheet of a level and runs oAct on it and its Default Properties page.
		/// </summary>
		static void Sheet(string sLogin, Enumerators.Objects eObject, int iGenoKey, Action<frmPropertySheet, frmDefaultProperties> oAct)
		{
			// The show call is handed to Ui.Run together with a Ui.On handler for
			// frmPropertySheet, so oAct runs against the sheet that call opens, with the page
			// taken from the sheet's oDefaultProperties field.
			Tools oTools = Program.CreateTools(sLogin);
			string sErr = string.Empty;
			Ui.Run(() => new LevelTools(ref oTools).ShowDefaultLevelProperties(eObject, iGenoKey, LevelTools.PropertyTabs.DefaultProperties, ref sErr),
				Ui.On<frmPropertySheet>(oSheet => oAct(oSheet, Ui.Get<frmDefaultProperties>(oSheet, "oDefaultProperties"))));
		}

		/// <summary>
		/// Focuses the row of the property and opens its editor as the key does (Space ticks a check box).
		/// </summary>
		static BaseEdit Edit(frmDefaultProperties oPage, string sField, Keys eKey = Keys.F2)
		{
			GridView oView = Ui.Get<GridView>(oPage, "gridViewDefaultProperties");
			DataGridView oGrid = (DataGridView)typeof(GridControl).GetField("Grid", All).GetValue(Ui.Get<GridControl>(oPage, "gridControlDefaultProperties"));
			DataView oRows = (DataView)oView.DataSource;
			// The row index is looked up in the view's DataView and then used on the inner
			// DataGridView, so both must list the rows in the same order. A FIELD_NAME with no row
			// makes First throw.
			int iRow = Enumerable.Range(0, oRows.Count).First(i => oRows[i]["FIELD_NAME"].ToString() == sField);
			oGrid.FirstDisplayedScrollingRowIndex = iRow;
			// The column is found by its header text "Value", so renaming that header breaks every
			// Edit, Type, Tick and Pick call.
			oGrid.CurrentCell = oGrid.Rows[iRow].Cells[oGrid.Columns.Cast<DataGridViewColumn>().First(c => c.HeaderText == "Value").Index];
			// OnKey receives F2 by default and Space when called from Tick. ActiveEditor is null
			// when no editor opens, and APlainUserChangesNoValueOfALevel asserts exactly that for
			// a read-only row.
			typeof(GridView).GetMethod("OnKey", All).Invoke(oView, new object[] { eKey });
			return oView.ActiveEditor;
		}

		static void Type(frmDefaultProperties oPage, string sField, string sText)
		{
			Edit(oPage, sField).Text = sText;
			// PostEditor writes the editor's text into the row. Without it, the typed value would
			// stay in the editor only.
			Ui.Get<GridView>(oPage, "gridViewDefaultProperties").PostEditor();
		}

		static void Tick(frmDefaultProperties oPage, string sField)
		{
			// The returned editor is not needed here, because the Space key itself toggles the
			// check box before the post.
			Edit(oPage, sField, Keys.Space);
			Ui.Get<GridView>(oPage, "gridViewDefaultProperties").PostEditor();
		}

		/// <summary>
		/// Presses the property's button and chooses the row showing sChoice in the search.
		/// </summary>
		static void Pick(frmDefaultProperties oPage, string sField, string sChoice)
		{
			// The editor's first Button opens frmPickList. The handler makes current the first
			// cell of the first row where any cell shows sChoice, then calls btnOk_Click as the OK
			// button would.
			Ui.Run(() => Edit(oPage, sField).Controls.OfType<Button>().First().PerformClick(), Ui.On<Search.frmPickList>(oPick =>
			{
				DataGridView oList = (DataGridView)typeof(Search.frmPickList).GetField("grdList", All).GetValue(oPick);
				oList.CurrentCell = oList.Rows.Cast<DataGridViewRow>().First(r => r.Cells.Cast<DataGridViewCell>().Any(c => c.Value.ToString() == sChoice)).Cells[0];
				typeof(Search.frmPickList).GetMethod("btnOk_Click", All).Invoke(oPick, new object[] { oPick, EventArgs.Empty });
			}));
		}

		static string Value(frmDefaultProperties oPage, string sField)
		{
			// The value is read from the page's data set, not from the grid, so it shows what the
			// page loaded or what a posted edit wrote. A field with no row makes [0] throw.
			return Ui.Get<DataSet>(oPage, "oDsDefaultProperties").Tables[0].Select("FIELD_NAME = '" + sField + "'")[0]["COLUMN_VALUE"].ToString();
		}

		static object Stored(string sTable, int iGenoKey, string sColumn)
		{
			// The raw column value of the first row with that GENO_KEY is returned, so asserts
			// compare boxed database types: an int 5, a decimal 12m, or DBNull.Value for NULL.
			return Ui.Query("SELECT * FROM " + sTable + " WHERE GENO_KEY = @p0", iGenoKey).Rows[0][sColumn];
		}

		static int Key(int iParent, string sCode)
		{
			// Key looks up the child of iParent by LEVEL_CODE, so tests can reach a level such as
			// SPC under 13 without a fixed key.
			return Convert.ToInt32(Ui.Query("SELECT GENO_KEY FROM GENEALOGY WHERE PARENT_GENO_KEY = @p0 AND LEVEL_CODE = @p1", iParent, sCode).Rows[0][0]);
		}

		[Fact]
		public void J4_DocumentValuePropertiesStoreATextACheckAndAPickedValue()
		{
			Tools oTools = Program.CreateTools("admin");
			frmListOfValues oValues = new frmListOfValues(ref oTools) { LevelNumber = 0, Object = Enumerators.Objects.Document };
			oValues.Show();
			// DoEvents lets the newly shown list finish loading its tree before a node is searched
			// for.
			Application.DoEvents();
			TreeList oTree = Ui.Get<TreeList>(oValues, "xtlLevelLovs");
			oTree.FocusedNode = oTree.FindNodeByFieldValue("LEVEL_CODE", "PRC");
			Ui.Run(() => Ui.Click(oValues, "ctmProperties_Click"), Ui.On<frmPropertySheet>(oSheet =>
			{
				frmDefaultProperties oPage = Ui.Get<frmDefaultProperties>(oSheet, "oDefaultProperties");
				TabControl oTabs = Ui.Get<TabControl>(oSheet, "tabPages");
				oTabs.SelectedTab = oTabs.TabPages.Cast<TabPage>().Single(t => t.Text == "Default Properties");
				Type(oPage, "NUMBER_OF_VERSIONS", "5");
				Tick(oPage, "ADD_AS_RELEASED");
				Pick(oPage, "REVISION_SERIES_ID", "Numeric 0-99");
				Ui.Click(oSheet, "btnOk_Click");
			}));
			// The asserts read key 14, which the test takes to be the PRC level. The tick is
			// stored as 1, and the picked series is stored as its id 2 rather than its name.
			Assert.Equal(5, Stored("DP_LEVEL_DOC", 14, "NUMBER_OF_VERSIONS"));
			Assert.Equal(1, Stored("DP_LEVEL_DOC", 14, "ADD_AS_RELEASED"));
			Assert.Equal(2, Stored("DP_LEVEL_DOC", 14, "REVISION_SERIES_ID"));

			Ui.Run(() => Ui.Click(oValues, "ctmProperties_Click"), Ui.On<frmPropertySheet>(oSheet =>
			{
				frmDefaultProperties oPage = Ui.Get<frmDefaultProperties>(oSheet, "oDefaultProperties");
				// When the sheet is reopened, the page shows the tick as "1" and the series by its
				// name again, not by the stored id.
				Assert.Equal(new[] { "5", "1", "Numeric 0-99" }, new[] { "NUMBER_OF_VERSIONS", "ADD_AS_RELEASED", "REVISION_SERIES_ID" }.Select(s => Value(oPage, s)));
				oSheet.Close();
			}));
			oValues.Close();
		}

		[Fact]
		public void APlainUserChangesNoValueOfALevel()
		{
			Sheet("user1", Enumerators.Objects.Document, 10, (oSheet, oPage) =>
			{
				Assert.False(Ui.Get<DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit>(oPage, "ribtnRevisionSeries").Buttons[0].Enabled);
				Assert.True(Ui.Get<DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit>(oPage, "richkAddAsReleased").ReadOnly);
				// NUMBER_OF_VERSIONS opens no editor for user1, so Edit returns null.
				Assert.Null(Edit(oPage, "NUMBER_OF_VERSIONS"));
				Assert.False(Ui.Get<LinkLabel>(oPage, "lnkInheritExtendSelectively").Enabled);
				oSheet.Close();
			});
		}

		[Fact]
		public void InheritAndExtendExcludeEachOther()
		{
			int iSpc = Key(13, "SPC");
			Sheet("admin", Enumerators.Objects.Document, iSpc, (oSheet, oPage) =>
			{
				Ui.Get<CheckBox>(oPage, "chkInheritParentDeflt").Checked = true;
				Ui.Click(oSheet, "btnOk_Click");
			});
			// Saving SPC with inherit ticked copies IN_MAIL_ID and GENO_CORRES from its parent,
			// level 13.
			Assert.Equal("qa.in@example.com", Stored("DP_LEVEL_DOC", iSpc, "IN_MAIL_ID"));
			Assert.Equal(1, Stored("DP_LEVEL_DOC", iSpc, "GENO_CORRES"));

			Sheet("admin", Enumerators.Objects.Document, 13, (oSheet, oPage) =>
			{
				CheckBox chkInherit = Ui.Get<CheckBox>(oPage, "chkInheritParentDeflt"), chkExtend = Ui.Get<CheckBox>(oPage, "chkExtendtochildDeflt");
				chkInherit.Checked = true;
				chkExtend.Checked = true;
				// Ticking extend clears the inherit box at once, before any save.
				Assert.False(chkInherit.Checked);
				Pick(oPage, "APR_REQ_CODE", "For information");
				Ui.Click(oSheet, "btnOk_Click");
			});
			// The code picked as "For information" is stored as C on level 13 and also on its
			// children 14 and SPC, which shows that extend reaches below the saved level.
			Assert.Equal(new object[] { "C", "C", "C" }, new[] { 13, 14, iSpc }.Select(k => Stored("DP_LEVEL_DOC", k, "APR_REQ_CODE")));
		}

		[Fact]
		public void TheSaveRefusesAPlainUserAnInheritOnTheRootAndAMalformedMailID()
		{
			// These values are taken before the refused applies, so the last assert can show that
			// each refusal left its row unchanged. Root level 1 keeps a NULL NUMBER_OF_VERSIONS
			// even though 4 was typed.
			object oSeries = Stored("DP_LEVEL_DOC", 10, "REVISION_SERIES_ID"), oMail = Stored("DP_LEVEL_DOC", 14, "IN_MAIL_ID");
			List<string> oMessages = new List<string>();
			Sheet("user1", Enumerators.Objects.Document, 10, (oSheet, oPage) =>
			{
				Ui.Get<CheckBox>(oPage, "chkInheritParentDeflt").Checked = true;
				// The strings Ui.Run returns for the apply click are gathered, so the messages are
				// checked in the order of the three sheets.
				oMessages.AddRange(Ui.Run(() => Ui.Click(oSheet, "btnApply_Click")));
				oSheet.Close();
			});
			Sheet("admin", Enumerators.Objects.Document, 1, (oSheet, oPage) =>
			{
				Type(oPage, "NUMBER_OF_VERSIONS", "4");
				Ui.Get<CheckBox>(oPage, "chkInheritParentDeflt").Checked = true;
				oMessages.AddRange(Ui.Run(() => Ui.Click(oSheet, "btnApply_Click")));
				oSheet.Close();
			});
			Sheet("admin", Enumerators.Objects.Document, 14, (oSheet, oPage) =>
			{
				Type(oPage, "IN_MAIL_ID", "notanemail");
				oMessages.AddRange(Ui.Run(() => Ui.Click(oSheet, "btnApply_Click")));
				oSheet.Close();
			});
			Assert.Equal(new[] { "You are not permitted to update level properties, Please contact your administrator",
				"The root of the list of values has no parent to inherit from.", "Enter a valid incoming mail ID, such as name@example.com." }, oMessages);
			Assert.Equal(new[] { oSeries, DBNull.Value, oMail }, new[] { Stored("DP_LEVEL_DOC", 10, "REVISION_SERIES_ID"), Stored("DP_LEVEL_DOC", 1, "NUMBER_OF_VERSIONS"), Stored("DP_LEVEL_DOC", 14, "IN_MAIL_ID") });
		}

		[Fact]
		public void ClearEmptiesAPickedValue()
		{
			Sheet("admin", Enumerators.Objects.Document, 11, (oSheet, oPage) =>
			{
				Assert.Equal("For review", Value(oPage, "APR_REQ_CODE"));
				// Edit focuses the APR_REQ_CODE row, so the clear button acts on that property.
				Edit(oPage, "APR_REQ_CODE");
				Ui.Click(oPage, "btnClearSelctedItem_Click");
				Ui.Click(oSheet, "btnOk_Click");
			});
			Assert.Equal(DBNull.Value, Stored("DP_LEVEL_DOC", 11, "APR_REQ_CODE"));

			// Clearing a field other than the numbering template leaves the numbering option as it was.
			Sheet("admin", Enumerators.Objects.Project, 41, (oSheet, oPage) =>
			{
				Edit(oPage, "PROJECT_TYPE_ID");
				Ui.Click(oPage, "btnClearSelctedItem_Click");
				Ui.Click(oSheet, "btnOk_Click");
			});
			Assert.Equal(DBNull.Value, Stored("DP_LEVEL_PROJECT", 41, "CAN_CHANGE_NUM_LOGIC"));
		}

		[Fact]
		public void ApplyToAllReachesEveryLevelWithTheSameCode()
		{
			Sheet("admin", Enumerators.Objects.Document, 12, (oSheet, oPage) =>
			{
				CheckBox chkApply = Ui.Get<CheckBox>(oPage, "chkApplyDefault");
				// The check box text ends with the level code in quotes, 'SPC' for key 12. Ticking
				// it makes the 7 saved here reach the SPC level under 13 as well.
				Assert.EndsWith("'SPC'", chkApply.Text);
				chkApply.Checked = true;
				Type(oPage, "NUMBER_OF_VERSIONS", "7");
				Ui.Click(oSheet, "btnOk_Click");
			});
			Assert.Equal(new object[] { 7, 7 }, new[] { 12, Key(13, "SPC") }.Select(k => Stored("DP_LEVEL_DOC", k, "NUMBER_OF_VERSIONS")));
		}

		[Fact]
		public void CorrespondenceIsFixedBelowValuesAndTheMailPasswordIsDecrypted()
		{
			Sheet("admin", Enumerators.Objects.Document, 10, (oSheet, oPage) =>
			{
				// Correspondence is read-only on level 10 but editable on level 12.
				Assert.True(Ui.Get<DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit>(oPage, "richCorrespondance").ReadOnly);
				oSheet.Close();
			});
			Sheet("admin", Enumerators.Objects.Document, 12, (oSheet, oPage) =>
			{
				Assert.False(Ui.Get<DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit>(oPage, "richCorrespondance").ReadOnly);
				oSheet.Close();
			});
			Sheet("admin", Enumerators.Objects.Document, 13, (oSheet, oPage) =>
			{
				// The PASSWORD column of the numbering options data set holds the readable text,
				// so the page has decrypted it by the time it loads.
				Assert.Equal("Mail#2024", oPage.ODsNumberingOptions.Tables[0].Rows[0]["PASSWORD"]);
				Assert.Equal("qa.in@example.com", Value(oPage, "IN_MAIL_ID"));
				oSheet.Close();
			});
		}

		[Fact]
		public void TaskPartBomAndProjectValuesLoadAndSave()
		{
			Sheet("admin", Enumerators.Objects.Task, 20, (oSheet, oPage) =>
			{
				Assert.Equal("1", Value(oPage, "IS_DOCUMENT_TASK"));
				Tick(oPage, "AUTO_LINK_DOC");
				// The document level is chosen by its full path text and stored by its key, 11.
				Pick(oPage, "DEF_DOC_GENO_KEY", "Documents --> ENG (Engineering) --> DRW (Drawings)");
				Ui.Click(oSheet, "btnOk_Click");
			});
			Assert.Equal(new object[] { 1, 11 }, new[] { "AUTO_LINK_DOC", "DEF_DOC_GENO_KEY" }.Select(s => Stored("DP_LEVEL_TASK", 20, s)));

			Sheet("admin", Enumerators.Objects.Part, 30, (oSheet, oPage) =>
			{
				Assert.Equal("Mechanical part", Value(oPage, "PART_DESC"));
				Type(oPage, "PART_DESC", "Pumps and valves");
				Tick(oPage, "IS_CONFIGURABLE");
				// The unit is picked by its name, Kilogram, and stored as its code, KG.
				Pick(oPage, "UOM_CODE", "Kilogram");
				Ui.Click(oSheet, "btnOk_Click");
			});
			Assert.Equal(new object[] { "Pumps and valves", 1, "KG" }, new[] { "PART_DESC", "IS_CONFIGURABLE", "UOM_CODE" }.Select(s => Stored("DP_LEVEL_PART", 30, s)));

			// Key 30 is reused here, but BOM values live in DP_LEVEL_BOM, apart from the part row
			// of the same key.
			Sheet("admin", Enumerators.Objects.Bom, 30, (oSheet, oPage) =>
			{
				Assert.Equal("Engineering", Value(oPage, "BOM_USAGE_ID"));
				Pick(oPage, "BOM_USAGE_ID", "Production");
				Ui.Click(oSheet, "btnOk_Click");
			});
			Assert.Equal(2, Stored("DP_LEVEL_BOM", 30, "BOM_USAGE_ID"));

			Sheet("admin", Enumerators.Objects.Project, 40, (oSheet, oPage) =>
			{
				Assert.Equal("European project", Value(oPage, "ORDER_NAME"));
				Type(oPage, "ORDER_NAME", "EU project");
				Pick(oPage, "PROJECT_TYPE_ID", "Construction");
				Ui.Click(oSheet, "btnOk_Click");
			});
			Assert.Equal(new object[] { "EU project", 2 }, new[] { "ORDER_NAME", "PROJECT_TYPE_ID" }.Select(s => Stored("DP_LEVEL_PROJECT", 40, s)));
		}

		[Fact]
		public void DigitsTypedIntoASpinCellAreSaved()
		{
			Sheet("admin", Enumerators.Objects.Part, 31, (oSheet, oPage) =>
			{
				// The text goes straight into the editor's single NumericUpDown, with no
				// PostEditor call. The save still stores it, as the decimal 12m. Single throws
				// unless exactly one NumericUpDown is present.
				Edit(oPage, "PART_LENGTH").Controls.OfType<NumericUpDown>().Single().Text = "12";
				Ui.Click(oSheet, "btnOk_Click");
			});
			Assert.Equal(12m, Stored("DP_LEVEL_PART", 31, "PART_LENGTH"));
		}
	}
}
