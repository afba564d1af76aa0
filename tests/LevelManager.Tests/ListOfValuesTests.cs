/*
 * Drives the list-of-values form over the GENEALOGY table: values are created, edited, copied,
 * cut, pasted, removed and imported through named link handlers. Each result is checked both in
 * the tree and in the row that Value reads back. OpenValues opens level 0 of the Document object
 * for a login, and Select focuses a value by its code before the click that acts on it. A stored
 * GENEALOGY_STRING joins the root and each code with its description, separated by " --> ", and
 * PARENT_GENO_KEY links a value to its parent's key.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using Shared;
using Xunit;

namespace LevelManager.Tests
{
	public class ListOfValuesTests
	{
		static frmListOfValues OpenValues(string sLogin)
		{
			Tools oTools = Program.CreateTools(sLogin);
			frmListOfValues oValues = new frmListOfValues(ref oTools) { LevelNumber = 0, Object = Enumerators.Objects.Document };
			oValues.Show();
			Application.DoEvents();
			return oValues;
		}

		static void Select(frmListOfValues oValues, string sCode)
		{
			TreeList oTree = Ui.Get<TreeList>(oValues, "xtlLevelLovs");
			// Later clicks depend on the selection following the focus, so the assert catches a
			// code that is missing or not selected.
			oTree.FocusedNode = oTree.FindNodeByFieldValue("LEVEL_CODE", sCode);
			Assert.Equal(sCode, oTree.Selection[0]["LEVEL_CODE"]);
		}

		static System.Data.DataRow Value(string sCode)
		{
			// SingleOrDefault returns null for a removed code and throws when a code occurs twice,
			// so it is only used for codes that stay unique, and not for EPC after it is copied.
			return Ui.Query("SELECT * FROM GENEALOGY WHERE LEVEL_CODE = @p0", sCode).Rows.Cast<System.Data.DataRow>().SingleOrDefault();
		}

		[Fact]
		public void J3_LevelValuesCreateEditCopyPasteAndRemoveValues()
		{
			Tools oTools = Program.CreateTools("admin");
			int iObj = 5;
			frmLevelManager oManager = new frmLevelManager(ref oTools, ref iObj);
			oManager.Show();
			Application.DoEvents();
			Ui.Run(() => Ui.Click(oManager, "tsmLevelValues_Click"), Ui.On<frmListOfValues>(oValues =>
			{
				TreeList oTree = Ui.Get<TreeList>(oValues, "xtlLevelLovs");
				// The four roots are sorted before they are compared, so their order in the tree
				// does not matter.
				Assert.Equal(new[] { "Documents", "Enquiry/Project", "Part", "Task" }, oTree.Nodes.Select(n => n["LEVEL_CODE"].ToString()).OrderBy(s => s));

				Select(oValues, "AS");
				Ui.Run(() => Ui.Click(oValues, "nbrItmCreate_LinkClicked"), Ui.On<frmListofValuesDetails>(oDetails =>
				{
					Ui.Get<TextBox>(oDetails, "txtCode").Text = "JP";
					Ui.Get<TextBox>(oDetails, "txtDescription").Text = "Japan";
					Ui.Click(oDetails, "btnOk_Click");
				}));
				// JP is created under AS, which sits under the Enquiry/Project root, so the string
				// builds as Enquiry/Project --> AS (Asia) --> JP (Japan).
				Assert.Equal("Enquiry/Project --> AS (Asia) --> JP (Japan)", Value("JP")["GENEALOGY_STRING"]);
				Assert.NotNull(oTree.FindNodeByFieldValue("LEVEL_CODE", "JP"));

				Select(oValues, "JP");
				Ui.Run(() => Ui.Click(oValues, "nbrItmEdit_LinkClicked"), Ui.On<frmListofValuesDetails>(oDetails =>
				{
					Assert.Equal("JP", Ui.Get<TextBox>(oDetails, "txtCode").Text);
					Ui.Get<TextBox>(oDetails, "txtDescription").Text = "Japan Projects";
					Ui.Click(oDetails, "btnOk_Click");
				}));
				Assert.Equal("Japan Projects", oTree.FindNodeByFieldValue("LEVEL_CODE", "JP")["LEVEL_DESCRIPTION"]);

				Select(oValues, "EPC");
				Ui.Click(oValues, "nbrItmCopy_LinkClicked");
				Select(oValues, "AS");
				Ui.Run(() => Ui.Click(oValues, "nbrItmPaste_LinkClicked"));
				// Copy then paste adds a second EPC row with its own key instead of moving the
				// first one, so the query returns two keys.
				Assert.Equal(2, Ui.Query("SELECT GENO_KEY FROM GENEALOGY WHERE LEVEL_CODE = 'EPC'").Rows.Count);

				Select(oValues, "JP");
				Ui.Run(() => Ui.Click(oValues, "nbrItmRemove_LinkClicked"), Ui.Press(DialogResult.Yes));
				Assert.Null(Value("JP"));
				Assert.Null(oTree.FindNodeByFieldValue("LEVEL_CODE", "JP"));

				oValues.Close();
			}));
			oManager.Close();
		}

		[Fact]
		public void AValueInUseIsNotRemoved()
		{
			frmListOfValues oValues = OpenValues("admin");
			Select(oValues, "ENG");
			var oMessages = Ui.Run(() => Ui.Click(oValues, "nbrItmRemove_LinkClicked"), Ui.Press(DialogResult.OK));
			// ENG has DRW below it. The removal is refused with the message M_9235, and both rows
			// remain.
			Assert.Equal(WMsg.MsgManager.GetMessage("M_9235"), oMessages.Single());
			Assert.NotNull(Value("DRW"));
			Assert.NotNull(Value("ENG"));
			oValues.Close();
		}

		[Fact]
		public void ImportReadsACsvTemplateWithQuotedCommas()
		{
			string sFile = System.IO.Path.GetTempFileName() + ".csv";
			// The quoted field holds a comma and doubled quotes, which read back as Civil, "site"
			// works. CAL names CIV as its parent code, and that code becomes CIV's GENO_KEY in
			// CAL's PARENT_GENO_KEY.
			System.IO.File.WriteAllText(sFile, "PARENT_CODE,LEVEL_CODE,LEVEL_DESCRIPTION\n,CIV,\"Civil, \"\"site\"\" works\"\nCIV,CAL,Calculations\n");
			frmListOfValues oValues = OpenValues("admin");
			Ui.Get<OpenFileDialog>(oValues, "OpenFileDialogExcel").InitialDirectory = System.IO.Path.GetDirectoryName(sFile);
			string sFilter = null;
			// The answers are given in the order the windows appear: the genealogy type form, the
			// file dialog, and then the result message.
			var oMessages = Ui.Run(() => Ui.Click(oValues, "nbiSelectFile_LinkClicked"), Ui.On<frmGenealogyType>(f => Ui.Click(f, "btnOk_Click")),
				new Ui.Answer { Fits = f => f.GetType().Name == "DialogForm", Act = f =>
				{
					// The dialog's private file name box is filled and its open handler is invoked
					// with a null sender. The filter is captured so the test can check that only
					// csv templates are offered.
					FileDialog oDialog = Ui.Get<FileDialog>(f, "owner");
					sFilter = oDialog.Filter;
					System.Reflection.BindingFlags eAll = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
					((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", eAll).GetValue(oDialog)).Text = sFile;
					typeof(FileDialog).GetMethod("OnClickOpenSaveButton", eAll).Invoke(oDialog, new object[] { null, EventArgs.Empty });
				} }, Ui.Press(DialogResult.OK));
			Assert.Equal("Templates (*.csv)|*.csv", sFilter);
			Assert.Equal("2 values were imported.", oMessages.Single());
			Assert.Equal("Civil, \"site\" works", Value("CIV")["LEVEL_DESCRIPTION"]);
			Assert.Equal(Value("CIV")["GENO_KEY"], Value("CAL")["PARENT_GENO_KEY"]);
			oValues.Close();
		}

		[Fact]
		public void CutAndPasteMovesAValueWithItsKey()
		{
			frmListOfValues oValues = OpenValues("admin");
			int iKey = Convert.ToInt32(Value("VLV")["GENO_KEY"]);
			Select(oValues, "VLV");
			Ui.Click(oValues, "nbrItmCut_LinkClicked");
			Select(oValues, "ELE");
			Ui.Run(() => Ui.Click(oValues, "nbrItmPaste_LinkClicked"));
			System.Data.DataRow oMoved = Value("VLV");
			// A cut and paste moves the row: the key stays the same, and only the parent key and
			// the genealogy string change.
			Assert.Equal(iKey, oMoved["GENO_KEY"]);
			Assert.Equal(Value("ELE")["GENO_KEY"], oMoved["PARENT_GENO_KEY"]);
			Assert.Equal("Part --> ELE (Electrical) --> VLV (Valves)", oMoved["GENEALOGY_STRING"]);

			Select(oValues, "MEC");
			Ui.Click(oValues, "nbrItmCut_LinkClicked");
			Select(oValues, "PMP");
			// PMP lies below MEC, so pasting MEC there is refused with one message.
			var oMessages = Ui.Run(() => Ui.Click(oValues, "nbrItmPaste_LinkClicked"), Ui.Press(DialogResult.OK));
			Assert.Equal("A value cannot be placed under itself or under a value below it.", oMessages.Single());
			oValues.Close();
		}
	}
}
