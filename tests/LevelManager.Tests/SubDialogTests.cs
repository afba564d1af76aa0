/*
 * Tests the dialogs opened from a level's Default Properties page, driving them through their
 * non-public handlers and named controls. Each test checks both the messages a dialog shows and
 * the rows it leaves in the database. Most tests open a property sheet with Sheet, focus a
 * property row with Focus, then use Link to click the property's editor and answer the dialog that
 * appears through a Ui.On callback. Other tests open one dialog directly with Open and call its
 * save handler several times, reading the joined messages that Save returns. Tests that add
 * reference data remove it again in a finally block.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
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
	/// <summary>
	/// The sub-dialogs of a level's default properties (J5-J11).
	/// </summary>
	public class SubDialogTests
	{
		/// <summary>
		/// Reaches non-public instance members, so the tests can read GridControl's inner Grid
		/// field and call GridView's OnKey method by reflection.
		/// </summary>
		const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		/// <summary>
		/// The trailing separator is trimmed so that the stored CHKOUT_PATH compares equal to this
		/// value, and so that appending one separator builds a child path.
		/// </summary>
		static readonly string sFolder = Path.GetTempPath().TrimEnd(Path.DirectorySeparatorChar);

		/// <summary>
		/// Shows the form without blocking, then pumps the message queue once, so work posted while
		/// the form opened is done before the test reads its controls.
		/// </summary>
		static T Open<T>(T oForm) where T : Form
		{
			oForm.Show();
			Application.DoEvents();
			return oForm;
		}

		static Tools Admin()
		{
			// Every test works as the admin login, and J10 checks that the rows it saves carry
			// admin in CREATED_BY.
			return Program.CreateTools("admin");
		}

		/// <summary>
		/// Ticks exactly the listed members in the user or group selection and presses OK.
		/// </summary>
		static Ui.Answer Tick(params string[] sMembers)
		{
			// The selection dialog is answered as soon as it opens. Any item not named in sMembers
			// is unticked, which is how members already in the pool get dropped. Setting
			// DialogResult on the modal dialog closes it as OK.
			return Ui.On<Search.frmSelectResources>(oSelect =>
			{
				CheckedListBox chkList = Ui.Get<CheckedListBox>(oSelect, "chkList");
				for (int i = 0; i < chkList.Items.Count; i++)
					chkList.SetItemChecked(i, sMembers.Contains(chkList.Items[i].ToString()));
				oSelect.DialogResult = DialogResult.OK;
			});
		}

		/// <summary>
		/// A row as the grid's new-item row leaves it after validation.
		/// </summary>
		static DataRow AddPath(frmCommonChkoutPathConfiguration oPaths, string sPath, int iProject = -2, string sProject = null)
		{
			// Writes straight into the first table of the dialog's data set, bypassing the grid
			// editor. The default PROJECT_ID of -2 with no ORDER_DESCRIPTION gives a path without
			// a project. That is the row J6 reads back with PROJECT_ID = -2, and PathChecksOnSave
			// allows only one such row.
			DataTable oTable = Ui.Get<DataSet>(oPaths, "oDs").Tables[0];
			DataRow oRow = oTable.Rows.Add();
			oRow["GENO_KEY"] = oPaths.GenealogyID;
			oRow["CHKOUT_PATH"] = sPath;
			oRow["PROJECT_ID"] = iProject;
			oRow["IS_OVERRIDE_PATH"] = 0;
			// The cast to object lets ?? fall back to DBNull.Value, because a DataRow cell takes
			// DBNull rather than null.
			oRow["ORDER_DESCRIPTION"] = (object)sProject ?? DBNull.Value;
			return oRow;
		}

		static string Save(Form oForm, string sHandler)
		{
			// Joins every message the click raised with |. An empty string therefore means no
			// message was shown, and a single message comes back unchanged.
			return string.Join("|", Ui.Run(() => Ui.Click(oForm, sHandler)));
		}

		/// <summary>
		/// Opens the property sheet of a level on its Default Properties page and runs oAct there.
		/// </summary>
		static void Sheet(Enumerators.Objects eObject, int iGenoKey, Action<frmPropertySheet, frmDefaultProperties> oAct)
		{
			Tools oTools = Admin();
			string sErr = string.Empty;
			// The sheet is modal, so all work on it happens inside the Ui.On callback. oAct
			// receives the sheet and its embedded page, which is found by the control name
			// oDefaultProperties.
			Ui.Run(() => new LevelTools(ref oTools).ShowDefaultLevelProperties(eObject, iGenoKey, LevelTools.PropertyTabs.DefaultProperties, ref sErr),
				Ui.On<frmPropertySheet>(oSheet => oAct(oSheet, Ui.Get<frmDefaultProperties>(oSheet, "oDefaultProperties"))));
		}

		/// <summary>
		/// Focuses the property's row and opens its editor as the key does (Space ticks a check box).
		/// </summary>
		static DataRow Focus(frmDefaultProperties oPage, string sField, Keys eKey = Keys.None)
		{
			GridView oView = Ui.Get<GridView>(oPage, "gridViewDefaultProperties");
			// GridControl keeps a DataGridView in its non-public Grid field, and setting that
			// grid's CurrentCell is how the test focuses a row.
			DataGridView oGrid = (DataGridView)typeof(GridControl).GetField("Grid", All).GetValue(Ui.Get<GridControl>(oPage, "gridControlDefaultProperties"));
			DataView oRows = (DataView)oView.DataSource;
			// The row is located by FIELD_NAME in the view's DataView order, and its index is
			// reused for the DataGridView row. First throws if the page has no such property.
			int iRow = Enumerable.Range(0, oRows.Count).First(i => oRows[i]["FIELD_NAME"].ToString() == sField);
			// Picks the cell under the Value header, so the editor that opens belongs to the
			// property's value.
			oGrid.CurrentCell = oGrid.Rows[iRow].Cells[oGrid.Columns.Cast<DataGridViewColumn>().First(c => c.HeaderText == "Value").Index];
			if (eKey != Keys.None)
				typeof(GridView).GetMethod("OnKey", All).Invoke(oView, new object[] { eKey });
			// Returns the underlying DataRow, so callers can set COLUMN_VALUE directly or read
			// COLUMN_VALUE and SELECTED_ID after an Apply.
			return oRows[iRow].Row;
		}

		/// <summary>
		/// Clicks the property's link (or button) and answers the dialog it opens.
		/// </summary>
		static void Link(frmDefaultProperties oPage, string sField, string sHandler, Ui.Answer oAnswer)
		{
			Focus(oPage, sField);
			Ui.Run(() => Ui.Click(oPage, sHandler), oAnswer);
		}

		[Fact]
		public void J5_ResourcePoolTakesUsersAndGroupsAndSavesThemToEveryLevelWithTheCode()
		{
			Sheet(Enumerators.Objects.Document, 12, (oSheet, oPage) =>
			{
				// With Apply Default ticked, the pool is saved for every level with the same code
				// as genealogy 12. The queries below expect two SPC levels.
				Ui.Get<CheckBox>(oPage, "chkApplyDefault").Checked = true;
				Link(oPage, "RESOURSE_POOL", "rihlResourePool_Click", Ui.On<frmDefaultPropertiesResourcePool>(oPool =>
				{
					Ui.Run(() => Ui.Click(oPool, "btnSelectResource_Click"), Tick("User One (user1)"));
					Ui.Run(() => Ui.Click(oPool, "btnSelectUserGroup_Click"), Tick("Administrators"));
					DataRow oUser = Ui.Get<DataSet>(oPool, "oDsResourcePool").Tables[0].Rows[0];
					// A newly added user row starts with DURATION 0 and USER_TYPE 2.
					Assert.Equal(new object[] { "user1", 0, 2 }, new[] { oUser["LOGIN_NAME"], oUser["DURATION"], oUser["USER_TYPE"] });
					// The duration is edited after the row was added, so the test checks that the
					// edited value, 4, is what gets saved.
					oUser["DURATION"] = 4;
					Ui.Click(oPool, "btnOk_Click");
				}));
				oSheet.Close();
			});

			// Two user1 rows mean both SPC genealogies received the pool.
			DataTable oStored = Ui.Query("SELECT P.GENO_KEY, P.DURATION FROM DP_LEVEL_DOC_RESOURCE_POOL P JOIN GENEALOGY G ON G.GENO_KEY = P.GENO_KEY" +
				" WHERE G.LEVEL_CODE = 'SPC' AND P.LOGIN_NAME = 'user1'");
			Assert.Equal(2, oStored.Rows.Count);
			Assert.All(oStored.Rows.Cast<DataRow>(), r => Assert.Equal(4, r["DURATION"]));
			// Group code 1 is the Administrators group ticked above, as the next test's group
			// states show.
			Assert.Equal(2, Ui.Query("SELECT * FROM DP_LEVEL_DOC_GRP_RESOURCE_POOL P JOIN GENEALOGY G ON G.GENO_KEY = P.GENO_KEY" +
				" WHERE G.LEVEL_CODE = 'SPC' AND P.GROUP_CODE = 1").Rows.Count);
		}

		[Fact]
		public void ResourcePoolRowsDroppedInTheSearchAreHiddenAndDeletedOnOk()
		{
			Tools oTools = Admin();
			// Genealogy 11, level DRW, starts with admin and user1 in its user pool, both with
			// ROW_STATUS O.
			frmDefaultPropertiesResourcePool oPool = Open(new frmDefaultPropertiesResourcePool(ref oTools) { IsAdminUser = true, GenealogyID = 11,
				eObject = Enumerators.Objects.Document, LevelCode = "DRW" });
			DataTable oUsers = Ui.Get<DataSet>(oPool, "oDsResourcePool").Tables[0];
			// Lists each user row as LOGIN_NAME:ROW_STATUS in table order, so rows marked D
			// (delete) and N (new) can be followed.
			Func<string> States = () => string.Join(",", oUsers.Rows.Cast<DataRow>().Select(r => r["LOGIN_NAME"] + ":" + r["ROW_STATUS"]));
			Assert.Equal("admin:O,user1:O", States());

			// Ticking only user1 marks admin D instead of removing the row. The DefaultView then
			// hides it, leaving one visible row.
			Ui.Run(() => Ui.Click(oPool, "btnSelectResource_Click"), Tick("User One (user1)"));
			Assert.Equal("admin:D,user1:O", States());
			Assert.Single(oUsers.DefaultView.Cast<DataRowView>());
			// Ticking admin again turns the same row back to O rather than adding a duplicate.
			Ui.Run(() => Ui.Click(oPool, "btnSelectResource_Click"), Tick("Administrator (admin)", "User One (user1)"));
			Assert.Equal("admin:O,user1:O", States());
			Ui.Run(() => Ui.Click(oPool, "btnSelectResource_Click"), Tick("Administrator (admin)"));
			Ui.Run(() => Ui.Click(oPool, "btnSelectUserGroup_Click"), Tick("Administrators"));
			// Group 2 was already in the pool and is now marked D, while group 1 (Administrators)
			// is new and marked N.
			Assert.Equal("2:D,1:N", string.Join(",", Ui.Get<DataSet>(oPool, "oDsUserGrpPool").Tables[0].Rows.Cast<DataRow>()
				.Select(r => r["GROUP_CODE"] + ":" + r["ROW_STATUS"])));
			Ui.Click(oPool, "btnOk_Click");

			// On OK the rows marked D are deleted from the database: only admin remains among the
			// users and only group 1 among the groups.
			Assert.Equal("admin", Ui.Query("SELECT LOGIN_NAME FROM DP_LEVEL_DOC_RESOURCE_POOL WHERE GENO_KEY = 11").Rows.Cast<DataRow>().Single()[0].ToString());
			Assert.Equal(1, Ui.Query("SELECT GROUP_CODE FROM DP_LEVEL_DOC_GRP_RESOURCE_POOL WHERE GENO_KEY = 11").Rows.Cast<DataRow>().Single()[0]);
		}

		[Fact]
		public void ResourcePoolDurationTypedInAUserRowIsPostedByReturnAndSaved()
		{
			Tools oTools = Admin();
			frmDefaultPropertiesResourcePool oPool = Open(new frmDefaultPropertiesResourcePool(ref oTools) { IsAdminUser = true, GenealogyID = 11,
				eObject = Enumerators.Objects.Document, LevelCode = "DRW" });
			TreeList xtlResourcePool = Ui.Get<TreeList>(oPool, "xtlResourcePool");
			xtlResourcePool.FocusedNode = null;
			int iWidth = xtlResourcePool.Width;
			// Scans the tree pixel by pixel, row after row, for the first point whose hit test
			// falls on the DURATION cell of the admin node, so no coordinates are hard-coded.
			Point oAdmin = Enumerable.Range(0, iWidth * xtlResourcePool.Height).Select(i => new Point(i % iWidth, i / iWidth))
				.First(p => xtlResourcePool.CalcHitInfo(p).Node?["LOGIN_NAME"].ToString() == "admin" && xtlResourcePool.CalcHitInfo(p).Column.FieldName == "DURATION");
			// A left mouse-down on that point opens the cell's editor, a BaseEdit that holds a
			// NumericUpDown.
			Ui.Call(xtlResourcePool, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, oAdmin.X, oAdmin.Y, 0));
			BaseEdit oEditor = xtlResourcePool.Controls.OfType<BaseEdit>().Single();
			oEditor.Controls.OfType<NumericUpDown>().Single().Text = "9";
			// Return must be handled by the editor (true) and posts 9 to the row. DoEvents lets
			// the post complete before the next step.
			Assert.True((bool)Ui.Call(oEditor, "ProcessCmdKey", new Message(), Keys.Enter));
			Application.DoEvents();
			// A letter typed first on the focused cell is ignored, as in the open editor.
			Ui.Call(xtlResourcePool, "OnKeyPress", new KeyPressEventArgs('a'));
			Assert.DoesNotContain("a", xtlResourcePool.Controls.OfType<BaseEdit>().Single().Controls.OfType<NumericUpDown>().Single().Text);
			Ui.Click(oPool, "btnOk_Click");
			// The 9 posted by Return is what OK saves for admin on genealogy 11.
			Assert.Equal(9, Ui.Query("SELECT DURATION FROM DP_LEVEL_DOC_RESOURCE_POOL WHERE GENO_KEY = 11 AND LOGIN_NAME = 'admin'").Rows[0][0]);
		}

		[Fact]
		public void J6_CheckOutAndCopyOutFoldersAreSavedAndDeleted()
		{
			Sheet(Enumerators.Objects.Document, 12, (oSheet, oPage) =>
			{
				// Setting the check value and then calling its CheckStateChanged handler stands in
				// for ticking the box, before the path link is used.
				Focus(oPage, "ENABLE_COMMN_CHKOUT_PATH")["COLUMN_VALUE"] = "1";
				Ui.Click(oPage, "rpiEnableCommnCkoutPath_CheckStateChanged");
				Link(oPage, "COMMN_CHKOUT_PATH", "rpiCommnChkoutPath_Click", Ui.On<frmCommonChkoutPathConfiguration>(oPaths =>
				{
					// The first path has no project, and the save answers with a single message.
					AddPath(oPaths, sFolder);
					Assert.Equal("Common check out paths saved.", Save(oPaths, "btnOkSave_Click"));
				}));
				// The first project by ORDER_NO supplies the id and name for the paths tied to a
				// project.
				DataRow oProject = Ui.Query("SELECT ORDER_ID, ORDER_DESCRIPTION FROM ORDER_MASTER ORDER BY ORDER_NO").Rows[0];
				// A second path, entered in the grid's new row; OK takes the focus while that row is focused.
				Link(oPage, "COMMN_CHKOUT_PATH", "rpiCommnChkoutPath_Click", Ui.On<frmCommonChkoutPathConfiguration>(oPaths =>
				{
					GridView oView = Ui.Get<GridView>(oPaths, "gvCommonChkoutPathConfiguration");
					DataGridView oGrid = (DataGridView)typeof(GridControl).GetField("Grid", All).GetValue(Ui.Get<GridControl>(oPaths, "gctrlCommonChkoutPathConfiguration"));
					oGrid.Focus();
					oGrid.CurrentCell = oGrid.Rows[1].Cells[0];
					Application.DoEvents();
					oView.SetRowCellValue(1, "CHKOUT_PATH", sFolder);
					oView.SetRowCellValue(1, "PROJECT_ID", oProject[0]);
					oView.SetRowCellValue(1, "ORDER_DESCRIPTION", oProject[1]);
					Ui.Get<Button>(oPaths, "btnOkSave").Focus();
					Assert.Equal("Common check out paths saved.", Save(oPaths, "btnOkSave_Click"));
				}));
				// Two rows now exist: the path without a project and the path for the project.
				Assert.Equal(2, Ui.Query("SELECT * FROM DOC_CHECKOUT_PATH_CONFIG WHERE GENO_KEY = 12").Rows.Count);
				Link(oPage, "COMMN_COPYOUT_PATH", "rpiCommonCopyOutPath_Click", Ui.On<frmCommonChkoutPathConfiguration>(oPaths =>
				{
					// Copy out paths use the same dialog, but are stored in
					// DOC_COPYOUT_PATH_CONFIG with their own message.
					AddPath(oPaths, sFolder, (int)oProject[0], oProject[1].ToString());
					Assert.Equal("Common copy out paths saved.", Save(oPaths, "btnOkSave_Click"));
				}));
				Assert.Equal(oProject[0], Ui.Query("SELECT PROJECT_ID FROM DOC_COPYOUT_PATH_CONFIG WHERE GENO_KEY = 12").Rows[0][0]);
				Link(oPage, "COMMN_COPYOUT_PATH", "rpiCommonCopyOutPath_Click", Ui.On<frmCommonChkoutPathConfiguration>(oPaths =>
				{
					// Focusing row 0 selects the only copy out path. Delete first asks for
					// confirmation, which is answered Yes, and then reports success.
					Ui.Get<GridView>(oPaths, "gridView1").FocusedRowHandle = 0;
					Assert.Equal(new[] { "Are you sure you want to delete the selected items?", "Deleted successfully." },
						Ui.Run(() => Ui.Click(oPaths, "btnDelete_Click"), Ui.Press(DialogResult.Yes)));
					oPaths.Close();
				}));
				oSheet.Close();
			});
			// After the sheet closes, the path without a project is the temp folder, the enable
			// flag is stored as 1, and no copy out path is left.
			Assert.Equal(sFolder, Ui.Query("SELECT CHKOUT_PATH FROM DOC_CHECKOUT_PATH_CONFIG WHERE GENO_KEY = 12 AND PROJECT_ID = -2").Rows[0][0]);
			Assert.Equal(1, Ui.Query("SELECT ENABLE_COMMN_CHKOUT_PATH FROM DP_LEVEL_DOC WHERE GENO_KEY = 12").Rows[0][0]);
			Assert.Equal(0, Ui.Query("SELECT * FROM DOC_COPYOUT_PATH_CONFIG WHERE GENO_KEY = 12").Rows.Count);
		}

		[Fact]
		public void PathChecksOnSave()
		{
			Tools oTools = Admin();
			frmCommonChkoutPathConfiguration oPaths = Open(new frmCommonChkoutPathConfiguration(ref oTools) { GenealogyID = 13 });
			// Each save stops at its first failure, and the checks are met in this order: no rows,
			// a blank path, a path over 255 characters, a missing folder, two rows without a
			// project, and two rows for one project.
			Assert.Equal("Specify a check out path.", Save(oPaths, "btnOkSave_Click"));
			DataRow oRow = AddPath(oPaths, " ");
			Assert.Equal("Please specify check out path.", Save(oPaths, "btnOkSave_Click"));
			// The temp folder, a separator and 255 x's make a path longer than 255 characters
			// whatever the temp folder is.
			oRow["CHKOUT_PATH"] = sFolder + Path.DirectorySeparatorChar + new string('x', 255);
			Assert.Equal("Check Out path exceeds 255 characters.", Save(oPaths, "btnOkSave_Click"));
			oRow["CHKOUT_PATH"] = Path.Combine(sFolder, Guid.NewGuid().ToString());
			Assert.Equal("Selected check out path does not exist.", Save(oPaths, "btnOkSave_Click"));
			oRow["CHKOUT_PATH"] = sFolder;
			// The second row without a project is added only once the first path passes the
			// checks, so the duplicate rule is the one reached.
			AddPath(oPaths, sFolder);
			Assert.Equal("Only one check out path can be specified without a project.", Save(oPaths, "btnOkSave_Click"));
			// Giving both rows project 7 switches from the no-project rule to the same-project
			// rule. The expected text starts with a space, exactly as the dialog shows it.
			oRow["PROJECT_ID"] = 7;
			oRow["ORDER_DESCRIPTION"] = "Project 7";
			AddPath(oPaths, sFolder, 7, "Project 7");
			Assert.Equal(" More than one check out path specified for the same project.", Save(oPaths, "btnOkSave_Click"));
			// None of the failed saves wrote a row for genealogy 13.
			Assert.Equal(0, Ui.Query("SELECT * FROM DOC_CHECKOUT_PATH_CONFIG WHERE GENO_KEY = 13").Rows.Count);
			oPaths.Close();
		}

		[Fact]
		public void J7_TheChosenDistributionListIsSavedAndShownAsStored()
		{
			string sShown = null;
			Sheet(Enumerators.Objects.Document, 12, (oSheet, oPage) =>
			{
				Link(oPage, "DIST_LIST_ID", "rpiDisttrinutionList_Click", Ui.On<frmSelectDistributionList>(oLists =>
				{
					// Row handle 1 is the second list. After Apply the page shows its name,
					// QA-TEAM, in COLUMN_VALUE and its id, 2, in SELECTED_ID, and DP_LEVEL_DOC
					// stores 2.
					Ui.Get<GridView>(oLists, "gridView1").FocusedRowHandle = 1;
					Ui.Click(oLists, "btnOk_Click");
				}));
				Ui.Click(oSheet, "btnApply_Click");
				sShown = Focus(oPage, "DIST_LIST_ID")["COLUMN_VALUE"] + ":" + Focus(oPage, "DIST_LIST_ID")["SELECTED_ID"];
				oSheet.Close();
			});
			Assert.Equal("QA-TEAM:2", sShown);
			Assert.Equal(2, Ui.Query("SELECT DIST_LIST_ID FROM DP_LEVEL_DOC WHERE GENO_KEY = 12").Rows[0][0]);
		}

		[Fact]
		public void J8_TheTransmittalAccessAndItsCategoryAreSavedAndShownAsStored()
		{
			string sShown = null;
			Sheet(Enumerators.Objects.Document, 12, (oSheet, oPage) =>
			{
				Link(oPage, "DOC_ACCESS_ON_TRANSMITTAL_RELEASE", "rpDocAccessOnTransmittalRelease_ButtonClick", Ui.On<frmDocAccessUntilTransRelease>(oAccess =>
				{
					// The category box stays disabled until the restriction box is ticked.
					Assert.False(Ui.Get<ComboBox>(oAccess, "cboTransCategory").Enabled);
					Ui.Get<CheckBox>(oAccess, "chkRestrictDocUntilTransRelease").Checked = true;
					// Index 3 is stored as category 3 and shown as Final Release. The restriction
					// is stored as 1 in RESTRICT_DOC_ACCESS_TO_TRANS_REL_VER.
					Ui.Get<ComboBox>(oAccess, "cboTransCategory").SelectedIndex = 3;
					Ui.Click(oAccess, "btnOk_Click");
				}));
				Ui.Click(oSheet, "btnApply_Click");
				sShown = string.Join(":", Focus(oPage, "DOC_ACCESS_ON_TRANSMITTAL_RELEASE")["COLUMN_VALUE"],
					Focus(oPage, "DOC_ACCESS_ON_TRANSMITTAL_RELEASE")["SELECTED_ID"], Focus(oPage, "RESTRICT_DOC_ACCESS_TO_TRANS_REL_VER")["COLUMN_VALUE"]);
				oSheet.Close();
			});
			Assert.Equal("Final Release:3:1", sShown);
			Assert.Equal(new object[] { 1, 3 }, Ui.Query("SELECT RESTRICT_DOC_ACCESS_TO_TRANS_REL_VER, DOC_ACCESS_ON_TRANSMITTAL_RELEASE FROM DP_LEVEL_DOC WHERE GENO_KEY = 12").Rows[0].ItemArray);
		}

		[Fact]
		public void J9_FileNameStructureIsAListOfPropertiesAndSeparatorsOrOneBasicProperty()
		{
			Sheet(Enumerators.Objects.Document, 14, (oSheet, oPage) =>
			{
				Link(oPage, "FILE_NAME_STRUCTURE", "rpiFileStructOption_Click", Ui.On<frmAdvanceFileNameStruct_ManualSelection>(oManual =>
				{
					// Advanced mode builds the list Document Number, then the separator -, then
					// Revision.
					Ui.Get<RadioButton>(oManual, "rdbAdvance").Checked = true;
					ComboBox cboProperties = Ui.Get<ComboBox>(oManual, "cboDoc_Properties");
					cboProperties.Text = "Document Number";
					Ui.Click(oManual, "btnDocProp_Add_Click");
					Ui.Get<TextBox>(oManual, "txtSeparator").Text = "-";
					Ui.Click(oManual, "btnSeprator_Add_Click");
					cboProperties.Text = "Revision";
					Ui.Click(oManual, "btnDocProp_Add_Click");
					Ui.Click(oManual, "btnOkClose_Click_1");
				}));
				// Rows read PROPERTY_ID:PROPERTY_TYPE:SEPARATOR in SL_NO order. Property rows have
				// type 1 and no separator, and the separator row has type 0 with PROPERTY_ID -1,
				// which gives 1:1:,-1:0:-,3:1:.
				Assert.Equal("1:1:,-1:0:-,3:1:", string.Join(",", Ui.Query("SELECT * FROM DP_LEVEL_DOC_FILENAME_STRUCTURE WHERE GENO_KEY = 14 ORDER BY SL_NO")
					.Rows.Cast<DataRow>().Select(r => r["PROPERTY_ID"] + ":" + r["PROPERTY_TYPE"] + ":" + r["SEPARATOR"])));
				// After an advanced save FILENAME_STRUCT holds -2, and after the basic save below
				// it holds 3.
				Assert.Equal(-2, Ui.Query("SELECT FILENAME_STRUCT FROM DP_LEVEL_DOC WHERE GENO_KEY = 14").Rows[0][0]);
				Link(oPage, "FILE_NAME_STRUCTURE", "rpiFileStructOption_Click", Ui.On<frmAdvanceFileNameStruct_ManualSelection>(oManual =>
				{
					Assert.Equal("Sample: Document Number-Revision", Ui.Get<TextBox>(oManual, "txtlbl").Text);
					// A double-clicked row is updated in place by the add button, now labelled Update.
					Ui.Get<GridView>(oManual, "gvAdvanced").FocusedRowHandle = 1;
					Ui.Call(Ui.Get<GridControl>(oManual, "grdAdFileNameStruct"), "OnDoubleClick", EventArgs.Empty);
					// The focused separator row is the one changed, so the sample becomes Document
					// Number_Revision.
					Ui.Get<TextBox>(oManual, "txtSeparator").Text = "_";
					Ui.Click(oManual, "btnSeprator_Add_Click");
					Assert.Equal("Sample: Document Number_Revision", Ui.Get<TextBox>(oManual, "txtlbl").Text);
					oManual.Close();
				}));

				// The same property's button handler opens the other structure dialog, where basic
				// mode is chosen.
				Link(oPage, "FILE_NAME_STRUCTURE", "rpiFileStructOption_ButtonClick", Ui.On<frmAdvanceFileNameStruct>(oStructure =>
				{
					Ui.Get<RadioButton>(oStructure, "rdbBasic").Checked = true;
					Ui.Get<ComboBox>(oStructure, "cboBasicProp").Text = "Title";
					Ui.Click(oStructure, "btnOkClose_Click_1");
				}));
				oSheet.Close();
			});
			Assert.Equal(3, Ui.Query("SELECT FILENAME_STRUCT FROM DP_LEVEL_DOC WHERE GENO_KEY = 14").Rows[0][0]);
		}

		[Fact]
		public void FileNameStructureBasicModeApplyThenOk()
		{
			Tools oTools = Admin();
			frmAdvanceFileNameStruct_ManualSelection oManual = Open(new frmAdvanceFileNameStruct_ManualSelection(ref oTools, 13));
			// In basic mode both the apply handler and the OK handler save without a message, so
			// the joined result is only the separator. OK also hides the dialog.
			Ui.Get<ComboBox>(oManual, "cboBasicProp").SelectedIndex = 3;
			Assert.Equal("|", Save(oManual, "btnOKClose_Click") + "|" + Save(oManual, "btnOkClose_Click_1"));
			Assert.False(oManual.Visible);
			Assert.Equal(3, Ui.Query("SELECT FILENAME_STRUCT FROM DP_LEVEL_DOC WHERE GENO_KEY = 13").Rows[0][0]);
		}

		[Fact]
		public void FileNameStructureMistakes()
		{
			Tools oTools = Admin();
			frmAdvanceFileNameStruct_ManualSelection oManual = Open(new frmAdvanceFileNameStruct_ManualSelection(ref oTools, 13));
			TextBox txtSeparator = Ui.Get<TextBox>(oManual, "txtSeparator");
			// An empty separator, or one containing a character from the listed set, is refused
			// before it is added.
			Assert.Equal("Enter a separator.", Save(oManual, "btnSeprator_Add_Click"));
			txtSeparator.Text = "a/b";
			Assert.Equal("A separator cannot contain any of these characters: / \\ : * ? \" < > |", Save(oManual, "btnSeprator_Add_Click"));
			Ui.Get<RadioButton>(oManual, "rdbAdvance").Checked = true;
			// Advanced mode refuses an empty list, and it also refuses a list made only of
			// separators.
			Assert.Equal("Add the document properties and separators of the file name structure.", Save(oManual, "btnOKClose_Click"));
			txtSeparator.Text = "_";
			Ui.Click(oManual, "btnSeprator_Add_Click");
			Assert.Equal("The file name structure needs at least one document property.", Save(oManual, "btnOKClose_Click"));
			Ui.Get<RadioButton>(oManual, "rdbBasic").Checked = true;
			// Basic mode with no selection is refused too. None of these refusals wrote a
			// structure row.
			Ui.Get<ComboBox>(oManual, "cboBasicProp").SelectedIndex = -1;
			Assert.Equal("Select a basic property.", Save(oManual, "btnOkClose_Click_1"));
			Assert.Equal(0, Ui.Query("SELECT * FROM DP_LEVEL_DOC_FILENAME_STRUCTURE WHERE GENO_KEY = 13").Rows.Count);
			oManual.Close();

			// The property-and-separator grid: a blank row alone is refused, a name with a quote is
			// found, and a row left without a property fails the save as a whole.
			Ui.Query("INSERT INTO OBJECT_PROPERTIES VALUES (7, 'Owner''s Reference', 'OWNER_REF', 0) RETURNING PROPERTY_ID");
			Ui.Query("INSERT INTO DP_LEVEL_DOC_FILENAME_STRUCTURE_PROPERTIES VALUES (7) RETURNING PROPERTY_ID");
			try
			{
				frmAdvanceFileNameStruct oStructure = Open(new frmAdvanceFileNameStruct(ref oTools, 13));
				Ui.Get<RadioButton>(oStructure, "rdbAdvance").Checked = true;
				// A single blank row is refused with its own message.
				Ui.Click(oStructure, "btnAADD_Click_1");
				Assert.Equal("Please select a valid property", Save(oStructure, "btnOkClose_Click_1"));
				Ui.Click(oStructure, "btnAADD_Click_1");
				Ui.Click(oStructure, "btnAADD_Click_1");
				Ui.Get<GridView>(oStructure, "gvAdvanced").FocusedRowHandle = 1;
				// Row 1 gets Owner's Reference through the combo's changing handler, which finds
				// the name and sets PROPERTY_ID to 7.
				Ui.Call(oStructure, "rpiPropertiesCombo_EditValueChanging", oStructure, new DevExpress.XtraEditors.Controls.ChangingEventArgs(null, "Owner's Reference"));
				DataRow oRow = Ui.Get<DataSet>(oStructure, "oDsFileNameStruct").Tables[3].Rows[1];
				oRow["DISPLAY_FIELD_NAME"] = "Owner's Reference";
				Assert.Equal("7", oRow["PROPERTY_ID"].ToString());
				// The current FILENAME_STRUCT is kept, so the test can show that the failed save
				// leaves it unchanged. The blank rows 0 and 2 make the save fail, the dialog stays
				// open and no structure rows are written.
				object oKept = Ui.Query("SELECT FILENAME_STRUCT FROM DP_LEVEL_DOC WHERE GENO_KEY = 13").Rows[0][0];
				Assert.NotEqual(string.Empty, Save(oStructure, "btnOkClose_Click_1"));
				Assert.True(oStructure.Visible);
				Assert.Equal(oKept, Ui.Query("SELECT FILENAME_STRUCT FROM DP_LEVEL_DOC WHERE GENO_KEY = 13").Rows[0][0]);
				Assert.Equal(0, Ui.Query("SELECT * FROM DP_LEVEL_DOC_FILENAME_STRUCTURE WHERE GENO_KEY = 13").Rows.Count);
				oStructure.Close();
			}
			finally
			{
				Ui.Query("DELETE FROM DP_LEVEL_DOC_FILENAME_STRUCTURE_PROPERTIES WHERE PROPERTY_ID = 7 RETURNING PROPERTY_ID");
				Ui.Query("DELETE FROM OBJECT_PROPERTIES WHERE PROPERTY_ID = 7 RETURNING PROPERTY_ID");
			}
		}

		[Fact]
		public void J10_TaskLinkedPropertiesReplaceTheTaskLevelsInheritRows()
		{
			Sheet(Enumerators.Objects.Task, 22, (oSheet, oPage) =>
			{
				Link(oPage, "UPDATE_LINKED_DOC_PROPERTIES", "rpiHyperUpdateTasklinkedProperties_Click", Ui.On<frmUpdateTaskLevelProperties>(oTask =>
				{
					// Setting Checked and then calling the click handler stands in for a user's
					// click on Select All.
					Ui.Get<CheckBox>(oTask, "chkSelectAll").Checked = true;
					Ui.Click(oTask, "chkSelectAll_Click");
					Ui.Click(oTask, "btnOkClose_Click_1");
				}));
				oSheet.Close();
			});
			// Three inherit rows are expected for object 22 with OBJECT_TYPE 10, each created by
			// admin.
			DataTable oStored = Ui.Query("SELECT * FROM OBJECT_PROPERTIES_INHERIT WHERE OBJECT_TYPE = 10 AND OBJECT_ID = 22");
			Assert.Equal(3, oStored.Rows.Count);
			Assert.All(oStored.Rows.Cast<DataRow>(), r => Assert.Equal("admin", r["CREATED_BY"]));
			// Only the first row's date is checked, against today's date on the machine running
			// the test.
			Assert.Equal(DateTime.Today, ((DateTime)oStored.Rows[0]["CREATED_ON"]).Date);
		}

		[Fact]
		public void J11_TickingFirstStageResourcesChoosesTheAttachmentTypes()
		{
			Sheet(Enumerators.Objects.Document, 12, (oSheet, oPage) =>
			{
				// Space on the First Stage Resources box opens the attachment type dialog while
				// the key is being handled, so Focus itself runs inside Ui.Run.
				Ui.Run(() => Focus(oPage, "ADD_AS_FIRST_STAGE_RES", Keys.Space), Ui.On<frmAttachmentTypes>(oTypes =>
				{
					Ui.Get<CheckBox>(oTypes, "chkAll").Checked = true;
					Ui.Click(oTypes, "btnOkClose_Click");
				}));
				oSheet.Close();
			});
			// Ticking All and then OK stores four attachment types for genealogy 12.
			Assert.Equal(4, Ui.Query("SELECT * FROM DP_LEVEL_STAGE_RES_DOC_TYPES WHERE GENO_KEY = 12").Rows.Count);
		}
	}
}
