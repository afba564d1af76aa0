/*
 * Lets the user pick a numbering template for a document. The constructor reads the templates and
 * hands the same DataSet back through oDsTmpDesc. The Load handler shows the document's genealogy
 * and binds the list to the first table, and selecting a row shows its format. OK (or a
 * double-click) copies the selected row into a new one-row DataSet, Cancel builds a row with
 * TMPL_ID 0, and both close the dialog; callers read oDsTemplateDetails after ShowDialog returns.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace DocGen
{
	/// <summary>
	/// Chooses the numbering template a document number is generated with, for the document of
	/// oDsDocObject (its genealogy is shown). oDsTemplateDetails holds the choice (TMPL_ID,
	/// TMPL_DESC, FORMAT); TMPL_ID 0 when the user cancelled.
	/// </summary>
	public class frmDocGen : Form
	{
		private Shared.Tools oTools;
		private DataSet oDsDocument;
		private DataSet oDsTemplates = new DataSet();
		private DataSet oDsChosen = null;
		private ListBox lstTemplates;
		private Label lblFormat;
		private TextBox txtGenealogy;

		/// <summary>
		/// oDsDocObject: table DOC_INFO with one row (ORDER_ID, ORDER_NO, GENEALOGY_STRING).
		/// oDsTmpDesc gets the templates listed. With bForDocument the document templates are listed,
		/// otherwise all.
		/// </summary>
		public frmDocGen(DataSet oDsDocObject, ref DataSet oDsTmpDesc, bool bForDocument, ref Shared.Tools roTools)
		{
			oTools = roTools;
			oDsDocument = oDsDocObject;
			InitializeComponent();
			string sErrMsg = string.Empty;
			// Numbering templates of documents and correspondence (Nucleus_Objects 1 and 2).
			if (oTools.GetData(oTools.Native, new string[] { "*, SELECT M.TEMPLATE_ID AS TMPL_ID, M.TEMPLATE_DESC AS TMPL_DESC, F.FORMAT"
				+ " FROM NGEN_TEMPLATE_MASTER M LEFT JOIN NGEN_TEMPLATE_FORMAT F ON F.TEMPLATE_ID = M.TEMPLATE_ID"
				+ " WHERE @p0 = 0 OR M.OBJECT_TYPE IN (1, 2) ORDER BY M.TEMPLATE_DESC" },
				new object[] { bForDocument ? 1 : 0 }, ref oDsTemplates, ref sErrMsg) != 1)
				MessageBox.Show(sErrMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			// The caller gets the very DataSet the list binds to, not a copy, even when the read
			// failed.
			oDsTmpDesc = oDsTemplates;
		}

		/// <summary>
		/// The chosen template; null before the dialog closed.
		/// </summary>
		public DataSet oDsTemplateDetails
		{
			get { return oDsChosen; }
		}

		private void InitializeComponent()
		{
			Label lblGenealogy = new Label();
			Button btnOk = new Button();
			Button btnCancel = new Button();
			FlowLayoutPanel pnlButtons = new FlowLayoutPanel();
			lstTemplates = new ListBox();
			lblFormat = new Label();
			txtGenealogy = new TextBox();

			lblGenealogy.Text = "Genealogy:";
			lblGenealogy.Location = new Point(12, 15);
			lblGenealogy.AutoSize = true;
			txtGenealogy.Name = "txtGenealogy";
			txtGenealogy.ReadOnly = true;
			txtGenealogy.Location = new Point(90, 12);
			txtGenealogy.Size = new Size(278, 20);
			lstTemplates.Name = "lstTemplates";
			lstTemplates.Location = new Point(12, 42);
			lstTemplates.Size = new Size(356, 120);
			lstTemplates.SelectedIndexChanged += new EventHandler(lstTemplates_SelectedIndexChanged);
			lstTemplates.DoubleClick += new EventHandler(btnOk_Click);
			lblFormat.Name = "lblFormat";
			lblFormat.Location = new Point(12, 168);
			lblFormat.Size = new Size(356, 20);
			btnOk.Name = "btnOk";
			btnOk.Text = "OK";
			btnOk.Click += new EventHandler(btnOk_Click);
			btnCancel.Name = "btnCancel";
			btnCancel.Text = "Cancel";
			btnCancel.Click += new EventHandler(btnCancel_Click);
			pnlButtons.FlowDirection = FlowDirection.RightToLeft;
			pnlButtons.Dock = DockStyle.Bottom;
			pnlButtons.Height = 36;
			pnlButtons.Controls.AddRange(new Control[] { btnCancel, btnOk });

			Name = "frmDocGen";
			Text = "Document Number Templates";
			ClientSize = new Size(380, 232);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			ShowInTaskbar = false;
			MaximizeBox = false;
			MinimizeBox = false;
			AcceptButton = btnOk;
			CancelButton = btnCancel;
			Controls.AddRange(new Control[] { lblGenealogy, txtGenealogy, lstTemplates, lblFormat, pnlButtons });
			Load += new EventHandler(frmDocGen_Load);
		}

		private void frmDocGen_Load(object sender, EventArgs e)
		{
			if (oDsDocument != null && oDsDocument.Tables.Count > 0 && oDsDocument.Tables[0].Rows.Count > 0)
				txtGenealogy.Text = oDsDocument.Tables[0].Rows[0]["GENEALOGY_STRING"].ToString();
			// With no table the list stays unbound, so OK can only ask for a choice.
			if (oDsTemplates.Tables.Count == 0)
				return;
			lstTemplates.DisplayMember = "TMPL_DESC";
			lstTemplates.DataSource = oDsTemplates.Tables[0];
		}

		private void lstTemplates_SelectedIndexChanged(object sender, EventArgs e)
		{
			DataRowView drv = lstTemplates.SelectedItem as DataRowView;
			// FORMAT comes from a left join, so a template without one shows just "Format: ".
			lblFormat.Text = drv == null ? string.Empty : "Format: " + drv["FORMAT"];
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			DataRowView drv = lstTemplates.SelectedItem as DataRowView;
			if (drv == null)
			{
				MessageBox.Show("Select a template.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			oDsChosen = new DataSet();
			// Clone copies only the columns; ImportRow then adds the selected row's values, so the
			// result no longer depends on the bound table.
			oDsChosen.Tables.Add(oDsTemplates.Tables[0].Clone());
			oDsChosen.Tables[0].ImportRow(drv.Row);
			DialogResult = DialogResult.OK;
			Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			// This row has no FORMAT column. Closing by the title bar skips this handler and
			// leaves the result null.
			oDsChosen = new DataSet();
			DataTable dtCancelled = oDsChosen.Tables.Add();
			dtCancelled.Columns.Add("TMPL_ID", typeof(int));
			dtCancelled.Columns.Add("TMPL_DESC", typeof(string));
			dtCancelled.Rows.Add(0, string.Empty);
			DialogResult = DialogResult.Cancel;
			Close();
		}
	}
}
