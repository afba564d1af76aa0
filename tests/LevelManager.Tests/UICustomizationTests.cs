/*
 * Tests the UI customization screens end to end: each test drives a real form through the Ui
 * helpers, then checks the rows its saves left in the test database. Sheet opens a level's
 * property sheet on its UI Customization tab and hands the open sheet and page to a test body.
 * Edit, Choose and Row find a property's grid row by FIELD_NAME and edit or read it as a user
 * would. Count and Fields query the stored results once the sheet has closed. Later tests read
 * data that earlier saves changed, and the assembly disables parallel runs.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Shared;
using Xunit;

namespace LevelManager.Tests
{
	public class UICustomizationTests
	{
		/// <summary>
		/// Includes non-public members, since the page's controls and the grid's internals are
		/// private fields and methods read by name.
		/// </summary>
		const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

		/// <summary>
		/// Opens the property sheet of a level and runs oAct on it and its UI Customization page.
		/// </summary>
		static void Sheet(Enumerators.Objects eObject, int iGenoKey, Action<frmPropertySheet, frmUICustomization> oAct)
		{
			Tools oTools = Program.CreateTools("admin");
			string sErr = string.Empty;
			// Ui.Run calls ShowDefaultLevelProperties while the On answer waits for the sheet; the
			// assert needs a return of 1 and shows sErr otherwise. Each caller's oAct ends by
			// closing the sheet, either with Close or with the OK handler.
			Ui.Run(() => Assert.True(new LevelTools(ref oTools).ShowDefaultLevelProperties(eObject, iGenoKey, LevelTools.PropertyTabs.DefaultProperties, ref sErr) == 1, sErr),
				Ui.On<frmPropertySheet>(oSheet =>
				{
					// The page is hosted in a TabPage, so its Parent is the tab that gets selected
					// next.
					frmUICustomization oPage = Ui.Get<frmUICustomization>(oSheet, "oUICustomization");
					Ui.Get<TabControl>(oSheet, "tabPages").SelectedTab = (TabPage)oPage.Parent;
					// Processes the messages raised by the tab switch before oAct reads the page.
					Application.DoEvents();
					oAct(oSheet, oPage);
				}));
		}

		/// <summary>
		/// Focuses the property's cell of the column with the caption sColumn and opens its editor as
		/// the key does (Space ticks a check box).
		/// </summary>
		static BaseEdit Edit(frmUICustomization oPage, string sField, string sColumn, Keys eKey = Keys.F2)
		{
			GridView oView = Ui.Get<GridView>(oPage, "gvProperties");
			// GridControl keeps a WinForms DataGridView in its non-public Grid field; the current
			// cell is set on that grid.
			DataGridView oGrid = (DataGridView)typeof(GridControl).GetField("Grid", All).GetValue(Ui.Get<GridControl>(oPage, "grdProperties"));
			DataView oRows = (DataView)oView.DataSource;
			// First throws if no row has the field. iRow is also used as the DataGridView row
			// index, so both must list rows in the same order.
			int iRow = Enumerable.Range(0, oRows.Count).First(i => oRows[i]["FIELD_NAME"].ToString() == sField);
			oGrid.FirstDisplayedScrollingRowIndex = iRow;
			// The column is matched by its header caption, for example "Display" or "Default
			// value"; First throws when no header matches.
			oGrid.CurrentCell = oGrid.Rows[iRow].Cells[oGrid.Columns.Cast<DataGridViewColumn>().First(c => c.HeaderText == sColumn).Index];
			// OnKey is non-public. F2 opens the cell's editor, while Space ticks a check box cell,
			// which is how Display and Mandatory are toggled.
			typeof(GridView).GetMethod("OnKey", All).Invoke(oView, new object[] { eKey });
			return oView.ActiveEditor;
		}

		/// <summary>
		/// Chooses sItem in the list the property's cell opens.
		/// </summary>
		static void Choose(frmUICustomization oPage, string sField, string sColumn, string sItem)
		{
			// The list editor hosts a WinForms ComboBox as a child control, and the first one
			// found is used.
			ComboBox oList = Edit(oPage, sField, sColumn).Controls.OfType<ComboBox>().First();
			oList.SelectedItem = sItem;
			// Writes the editor's value into the row. Choosing "------New Group------" opens the
			// group editor instead, which J15 answers.
			Ui.Get<GridView>(oPage, "gvProperties").PostEditor();
		}

		static DataRow Row(frmUICustomization oPage, string sField)
		{
			// Indexing [0] throws when no row of the page's first table has the field.
			return Ui.Get<DataSet>(oPage, "oDsCommon").Tables[0].Select("FIELD_NAME = '" + sField + "'")[0];
		}

		static int Count(string sSql, params object[] oParameters)
		{
			// Returns the first column of the first row, so a query that selects GROUP_ID gives
			// that id rather than a count.
			return Convert.ToInt32(Ui.Query(sSql, oParameters).Rows[0][0]);
		}

		static DataTable Fields(int iGenoKey, int iView, int iScreen)
		{
			// @p0, @p1 and @p2 bind in order to iGenoKey, iView and iScreen. SL_NO order is the
			// grid order that moving a row changes.
			return Ui.Query("SELECT FIELD_NAME, DISPLAY, IS_MANDATORY, GROUP_ID, SL_NO, DEFAULT_VALUE FROM OBJECT_GENO_FIELDS WHERE GENO_KEY = @p0 AND VIEW_ID = @p1"
				+ " AND CUSTOMIZE_OBJECT = @p2 ORDER BY SL_NO", iGenoKey, iView, iScreen);
		}

		[Fact]
		public void J13_ADocumentLevelsViewIsCustomisedAndSaved()
		{
			// Set inside the sheet body and checked after the save.
			string sBelow = null;
			Sheet(Enumerators.Objects.Document, 11, (oSheet, oPage) =>
			{
				ComboBox cboViews = Ui.Get<ComboBox>(oPage, "cboViews");
				// The sheet opens on view 1, and setting 3 loads that view's fields.
				Assert.Equal(1, cboViews.SelectedValue);
				cboViews.SelectedValue = 3;
				Assert.Equal("Engineering View", cboViews.Text);
				Edit(oPage, "TARGET_DATE", "Display", Keys.Space);
				Edit(oPage, "LCS_STATUS_CODE", "Mandatory", Keys.Space);
				Choose(oPage, "SHEET_NO", "Group", "Document Details");
				Choose(oPage, "SHEET_SIZE", "Default value", "A3");
				DataView oRows = (DataView)Ui.Get<GridView>(oPage, "gvProperties").DataSource;
				// Takes the field just below DOC_NO before the move. After moving down, DOC_NO's
				// SL_NO must exceed that field's SL_NO.
				sBelow = oRows[Enumerable.Range(0, oRows.Count).First(i => oRows[i]["FIELD_NAME"].ToString() == "DOC_NO") + 1]["FIELD_NAME"].ToString();
				// F2 on the Property column only focuses DOC_NO's row, which is the row
				// btnMoveDown acts on.
				Edit(oPage, "DOC_NO", "Property");
				Ui.Click(oPage, "btnMoveDown_Click");
				// Answering Yes to the shared-view warning lets the save go on; Run returns the
				// text of each message box shown.
				Assert.Equal(new[] { "Other genealogies use this view too, and the changes will apply to them. Do you want to continue?" },
					Ui.Run(() => Ui.Click(oSheet, "btnOk_Click"), Ui.Press(DialogResult.Yes)));
			});

			DataRow[] oSaved = Fields(11, 3, 0).Select();
			Func<string, DataRow> Saved = s => oSaved.Single(r => r["FIELD_NAME"].ToString() == s);
			Assert.Equal(0, Saved("TARGET_DATE")["DISPLAY"]);
			Assert.Equal(1, Saved("LCS_STATUS_CODE")["IS_MANDATORY"]);
			// The test expects "Document Details" to be stored as GROUP_ID 1.
			Assert.Equal(1, Saved("SHEET_NO")["GROUP_ID"]);
			Assert.Equal("A3", Saved("SHEET_SIZE")["DEFAULT_VALUE"]);
			Assert.True((int)Saved("DOC_NO")["SL_NO"] > (int)Saved(sBelow)["SL_NO"]);
			Assert.Equal(1, Count("SELECT COUNT(*) FROM OBJECT_GENO_VIEW_LINK WHERE GENO_KEY = 11 AND VIEW_ID = 3 AND CUSTOMIZE_OBJECT = 0 AND IS_SELECTED_VIEW = 1"));
			// Geno 10 also uses view 3, so the hidden TARGET_DATE shows there too, as the warning
			// said.
			Assert.Equal(0, Fields(10, 3, 0).Select("FIELD_NAME = 'TARGET_DATE'")[0]["DISPLAY"]);

			// Reopens the sheet to check that the view choice and edits load back; ICHECK mirrors
			// DISPLAY.
			Sheet(Enumerators.Objects.Document, 11, (oSheet, oPage) =>
			{
				Assert.Equal(3, Ui.Get<ComboBox>(oPage, "cboViews").SelectedValue);
				Assert.Equal(0, Row(oPage, "TARGET_DATE")["ICHECK"]);
				Assert.Equal("Document Details", Row(oPage, "SHEET_NO")["GROUP_DESCRIPTION"]);
				oSheet.Close();
			});
		}

		[Fact]
		public void J14_LayoutsListAndAPropertySetIsSaved()
		{
			Tools oTools = Program.CreateTools("admin");
			frmUICustomizationNew oForm = new frmUICustomizationNew(ref oTools, 11, 2, -1);
			oForm.Show();
			Application.DoEvents();
			ComboBox cboViews = Ui.Get<ComboBox>(oForm, "cboViews");
			Assert.Equal("Drawing register", cboViews.Text);
			// Two layouts before the test; saving "Checker view" makes three.
			Assert.Equal(2, cboViews.Items.Count);
			Ui.Run(() => Ui.Click(oForm, "btnAddPropSet_Click"), Ui.On<frmPropertySet>(oSet =>
			{
				Ui.Get<TextBox>(oSet, "txtSetName").Text = "Review set";
				CheckedListBox chkProperties = Ui.Get<CheckedListBox>(oSet, "chkProperties");
				chkProperties.SetItemChecked(0, true);
				// Items 0 and 2 are ticked, so the new set has two detail rows.
				chkProperties.SetItemChecked(2, true);
				Ui.Click(oSet, "btnOk_Click");
			}));
			Assert.Equal(2, Ui.Get<DataSet>(oForm, "oDsPropertySet").Tables[0].Rows.Count);
			Assert.Equal(2, Count("SELECT COUNT(*) FROM CUST_UI_PROPERTY_SET_DTL D JOIN CUST_UI_PROPERTY_SET S ON S.PROPERTY_SET_ID = D.PROPERTY_SET_ID"
				+ " WHERE S.PROPERTY_SET_NAME = 'Review set'"));
			Ui.Run(() => Ui.Click(oForm, "btnProject_Click"), Ui.On<Search.frmSelectResources>(oSelect =>
			{
				Ui.Get<CheckedListBox>(oSelect, "chkList").SetItemChecked(1, true);
				oSelect.DialogResult = DialogResult.OK;
			}));
			Ui.Run(() => Ui.Click(oForm, "btnSave_Click"), Ui.On<Utilities.frmSaveViews>(oSave => Ui.Click(oSave, "btnOk_Click")));

			Ui.Run(() => Ui.Click(oForm, "btnCustomView_Click"), Ui.On<Utilities.frmSaveViews>(oSave =>
			{
				Ui.Get<TextBox>(oSave, "txtViewName").Text = "Drawing register";
				// A duplicate name raises a message box while the save dialog stays open. The
				// second name is then accepted.
				Assert.Equal(new[] { "A view named 'Drawing register' already exists." }, Ui.Run(() => Ui.Click(oSave, "btnOk_Click")));
				Ui.Get<TextBox>(oSave, "txtViewName").Text = "Checker view";
				Ui.Click(oSave, "btnOk_Click");
			}));
			Assert.Equal(3, cboViews.Items.Count);
			// The new view holds 6 properties.
			Assert.Equal(6, Count("SELECT COUNT(*) FROM CUST_UI_VIEW_PROPERTY P JOIN CUST_UI_VIEW V ON V.CUST_UI_VIEW_ID = P.CUST_UI_VIEW_ID"
				+ " WHERE V.CUST_UI_VIEW_NAME = 'Checker view'"));
			oForm.Close();

			// Reopened, the layout shows its stored project, and saving it again keeps it.
			oForm = new frmUICustomizationNew(ref oTools, 11, 2, -1);
			oForm.Show();
			Application.DoEvents();
			// Item 1 ticked earlier is stored as project P-1002 and shows on reopening.
			Assert.Equal("P-1002", Ui.Get<TextBox>(oForm, "txtProject").Text);
			Ui.Run(() => Ui.Click(oForm, "btnSave_Click"), Ui.On<Utilities.frmSaveViews>(oSave => Ui.Click(oSave, "btnOk_Click")));
			// A count of 1 shows that saving again keeps a single project row.
			Assert.Equal(1, Count("SELECT COUNT(*) FROM CUST_UI_VIEW_PROJECT P JOIN ORDER_MASTER O ON O.ORDER_ID = P.ORDER_ID WHERE P.CUST_UI_VIEW_ID = 1 AND O.ORDER_NO = 'P-1002'"));
			oForm.Close();
		}

		[Fact]
		public void J15_TheGroupEditorOpensFromTheGroupListAndCreatesAGroup()
		{
			Sheet(Enumerators.Objects.Document, 10, (oSheet, oPage) =>
			{
				// Picking the new-group entry opens frmCustomizedGroup and does not change
				// DOC_NO's group, which stays "Document Details".
				Ui.Run(() => Choose(oPage, "DOC_NO", "Group", "------New Group------"), Ui.On<frmCustomizedGroup>(oGroups =>
				{
					Ui.Get<TextBox>(oGroups, "txtGroupName").Text = "Inspection";
					Ui.Click(oGroups, "btnSave_Click");
					Ui.Click(oGroups, "btnClose_Click");
				}));
				Assert.Contains("Inspection", Ui.Get<DevExpress.XtraEditors.Repository.RepositoryItemComboBox>(oPage, "rpiCGroups").Items);
				Assert.Equal("Document Details", Row(oPage, "DOC_NO")["GROUP_DESCRIPTION"]);
				oSheet.Close();
			});
			// The new group is stored with CUSTOMIZE_GROUP 1 and IS_BASIC 1.
			Assert.Equal(1, Count("SELECT COUNT(*) FROM OBJECT_GENO_GROUP WHERE GROUP_DESCRIPTION = 'Inspection' AND CUSTOMIZE_GROUP = 1 AND IS_BASIC = 1"));
		}

		[Fact]
		public void SavesAreRefusedForInvalidPropertiesTheSeparatorAndADefaultView()
		{
			Sheet(Enumerators.Objects.Document, 10, (oSheet, oPage) =>
			{
				ComboBox cboViews = Ui.Get<ComboBox>(oPage, "cboViews");
				// A value of -1 is refused before any property checks run.
				cboViews.SelectedValue = -1;
				Assert.Equal(new[] { "Please select a valid view." }, Ui.Run(() => Ui.Click(oSheet, "btnOk_Click")));

				cboViews.SelectedValue = 1;
				// Any change to view 1 is refused, because it is the default view.
				Ui.Get<GridView>(oPage, "gvProperties").SetRowCellValue(0, "ICHECK", 1);
				Assert.Equal(new[] { "The default view cannot be edited. Please save this view as a new View." }, Ui.Run(() => Ui.Click(oSheet, "btnOk_Click")));

				cboViews.SelectedValue = 3;
				Edit(oPage, "DOC_NO", "Default value").Text = "DOC|001";
				Edit(oPage, "ACTIVITY_ID", "Display", Keys.Space);
				// Commits the open Display editor so the save sees ACTIVITY_ID ticked.
				Ui.Get<GridView>(oPage, "gvProperties").PostEditor();
				// Clears the group straight in the data row, which raises the "Group not provided"
				// error.
				Row(oPage, "DOC_DESCRIPTION")["GROUP_DESCRIPTION"] = DBNull.Value;
				string[] sErrors = null;
				Ui.Run(() => Ui.Click(oSheet, "btnOk_Click"), Ui.On<frmHelpGrid>(oHelp =>
				{
					sErrors = Ui.Get<DataGridView>(oHelp, "grdHelp").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value.ToString()).ToArray();
					oHelp.Close();
				}));
				// The three errors come back in one help grid and are compared sorted, so their
				// order is not checked.
				Assert.Equal(new[] { "Pipe character '|' is not allowed in document number.", "Group not provided for the property - Description",
					"A sub activity cannot be shown without its activity - Sub activity" }.OrderBy(x => x), sErrors.OrderBy(x => x));
				oSheet.Close();
			});
			// The refused save wrote no default value that contains a pipe.
			Assert.Equal(0, Count("SELECT COUNT(*) FROM OBJECT_GENO_FIELDS WHERE DEFAULT_VALUE LIKE '%|%'"));
		}

		[Fact]
		public void ProjectsOfAViewAreBlockedByADefaultProject()
		{
			Sheet(Enumerators.Objects.Document, 10, (oSheet, oPage) =>
			{
				// A default project set on ORDER_ID blocks picking projects until
				// btnClearSelctedItem clears it.
				Edit(oPage, "ORDER_ID", "Default value").Text = "P-1001";
				Ui.Get<GridView>(oPage, "gvProperties").PostEditor();
				// The trailing space is part of the message text.
				Assert.Equal(new[] { "Cannot select project. A default project is already assigned for this view. " }, Ui.Run(() => Ui.Click(oPage, "btnProject_Click")));
				Ui.Click(oPage, "btnClearSelctedItem_Click");
				Ui.Run(() => Ui.Click(oPage, "btnProject_Click"), Ui.On<Search.frmSelectResources>(oSelect =>
				{
					Ui.Get<CheckedListBox>(oSelect, "chkList").SetItemChecked(0, true);
					oSelect.DialogResult = DialogResult.OK;
				}));
				Assert.Equal("P-1001", Ui.Get<TextBox>(oPage, "txtProject").Text);
				Ui.Run(() => Ui.Click(oSheet, "btnOk_Click"));
			});
			Assert.Equal(1, Count("SELECT COUNT(*) FROM PROJECT_VIEW V JOIN ORDER_MASTER O ON O.ORDER_ID = V.ORDER_ID WHERE V.VIEW_ID = 3 AND V.OBJECT_TYPE = 0 AND O.ORDER_NO = 'P-1001'"));
		}

		[Fact]
		public void GroupsAreRenamedAndDeletedAndTheirFieldsGoBackToTheirGroup()
		{
			Sheet(Enumerators.Objects.Document, 10, (oSheet, oPage) =>
			{
				Ui.Run(() => Choose(oPage, "DOC_NO", "Group", "------New Group------"), Ui.On<frmCustomizedGroup>(oGroups =>
				{
					TextBox txtGroupName = Ui.Get<TextBox>(oGroups, "txtGroupName");
					Assert.Equal(new[] { "Please provide a Group name." }, Ui.Run(() => Ui.Click(oGroups, "btnSave_Click")));
					txtGroupName.Text = "Custom Details";
					Assert.Equal(new[] { "Group Name already exist." }, Ui.Run(() => Ui.Click(oGroups, "btnSave_Click")));
					DevExpress.XtraTreeList.TreeList oTree = Ui.Get<DevExpress.XtraTreeList.TreeList>(oGroups, "xtlCustomizedGroup");
					// Renames the focused node while the name is still "Custom Details", which
					// clashes with an existing group.
					oTree.FocusedNode = oTree.FindNodeByFieldValue("GROUP_DESCRIPTION", "Drawing Data");
					Assert.Equal(new[] { "The group name 'Custom Details' already existing. " }, Ui.Run(() => Ui.Click(oGroups, "btnRename_Click")));
					txtGroupName.Text = "Sheet Data";
					Ui.Run(() => Ui.Click(oGroups, "btnRename_Click"), Ui.Press(DialogResult.Yes));
					// The renamed "Drawing Data" group is GROUP_ID 10.
					Assert.Equal(1, Count("SELECT COUNT(*) FROM OBJECT_GENO_GROUP WHERE GROUP_ID = 10 AND GROUP_DESCRIPTION = 'Sheet Data'"));
					// Deletes the focused group 10 once Yes is pressed.
					Ui.Run(() => Ui.Click(oGroups, "btnDelete_Click"), Ui.Press(DialogResult.Yes));
					Ui.Click(oGroups, "btnClose_Click");
				}));
				// SHEET_NO, which was in the deleted group, is back in "Document Details".
				Assert.Equal("Document Details", Row(oPage, "SHEET_NO")["GROUP_DESCRIPTION"]);
				oSheet.Close();
			});
			Assert.Equal(0, Count("SELECT COUNT(*) FROM OBJECT_GENO_GROUP WHERE GROUP_ID = 10"));
			Assert.Equal(0, Count("SELECT COUNT(*) FROM OBJECT_GENO_FIELDS WHERE GROUP_ID = 10"));
			// Count returns SHEET_NO's GROUP_ID here, and the test expects 1.
			Assert.Equal(1, Count("SELECT GROUP_ID FROM OBJECT_GENO_FIELDS_PERSONALIZE WHERE GENO_KEY = 10 AND FIELD_NAME = 'SHEET_NO'"));
			Assert.Equal(1, Count("SELECT GROUP_ID FROM OBJECT_GENO_FIELDS WHERE GENO_KEY = 10 AND FIELD_NAME = 'SHEET_NO' AND CUSTOMIZE_OBJECT = 1"));
		}
	}
}
