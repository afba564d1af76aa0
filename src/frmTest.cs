/*
 * Provides a small form with two key boxes and three buttons that call LevelTools and the search
 * component for Storages, so their dialogs can be opened by hand. Each button handler creates a
 * new helper from the shared Tools, passes its inputs, and logs any exception through
 * Tools.ErrorLog without showing it to the user.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Shared;
using FileManager;

namespace LevelManager
{
	public class frmTest : System.Windows.Forms.Form
	{
		private Shared.Tools oTools;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Button button3;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public frmTest(ref Tools roTools)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			oTools = roTools;
		}

		/// <summary>
		/// Only initialises the security manager for this form. Any exception is swallowed, so the
		/// form always opens.
		/// </summary>
		private void frmTest_Load(object sender, System.EventArgs e)
		{
			try
			{
				#region Security Manager

				CWEIManager	oCWEIManager = null;
				object oReferer = null;
				oCWEIManager = new CWEIManager(ref oTools);

				oReferer = this;
				string csErrorMessage = string.Empty;

				// Initialise receives the module name of the executing assembly, this form's Name
				// and the form itself as the referer.
				if ((oCWEIManager.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref oReferer, ref csErrorMessage)) !=1)
				{
				}
				#endregion
			}

			catch
			{
			}
		
		}

		/// <summary>
		/// Opens the level properties on the group-security tab for the Storages level key typed
		/// into textBox1.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			try
			{
				string sError = string.Empty;

				LevelTools oLevelTools = new LevelTools(ref oTools);
				// Text that is empty or not an integer makes Convert.ToInt32 throw a
				// FormatException. That exception is only logged, so no dialog appears and the
				// user gets no message.
				oLevelTools.ShowDefaultLevelProperties(Enumerators.Objects.Storages, Convert.ToInt32(textBox1.Text.ToString()), LevelTools.PropertyTabs.GroupSecurity, ref sError);
			}
			catch (System.Exception _ex)
			{
				try
				{
					oTools.ErrorLog(_ex.ToString(), _ex.Message, "", this.Name, "LevelManager");
				}
				catch{}
			}
		}

		/// <summary>
		/// Works like button1, but calls ShowDefaultObjectProperties with the key from textBox2.
		/// </summary>
		private void button2_Click(object sender, System.EventArgs e)
		{
			try
			{
				string sError = string.Empty;

				LevelTools oLevelTools = new LevelTools(ref oTools);
				oLevelTools.ShowDefaultObjectProperties(Enumerators.Objects.Storages, Convert.ToInt32(textBox2.Text.ToString()), LevelTools.PropertyTabs.GroupSecurity, ref sError);
			}
			catch (System.Exception _ex)
			{
				try
				{
					oTools.ErrorLog(_ex.ToString(), _ex.Message, "", this.Name, "LevelManager");
				}
				catch{}
			}
		}

		/// <summary>
		/// Opens the Storages genealogy search starting from key 0, no table and an empty
		/// description, with the last argument set to false. The values it writes back through the
		/// ref arguments are not read afterwards.
		/// </summary>
		private void button3_Click(object sender, System.EventArgs e)
		{
			try
			{
				int iKey = 0;
				string sDescription = string.Empty;
				DataTable odtData = null;

				Search.CommomSearch oSearch = new Search.CommomSearch(ref oTools);
				oSearch.Get_Genealogy(Enumerators.Objects.Storages, ref iKey, ref odtData, ref sDescription, false);

			}
			catch (System.Exception _ex)
			{
				try
				{
					oTools.ErrorLog(_ex.ToString(), _ex.Message, "", this.Name, "LevelManager");
				}
				catch{}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTest));
            this.button1 = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // textBox1
            // 
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.Name = "textBox1";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // textBox2
            // 
            resources.ApplyResources(this.textBox2, "textBox2");
            this.textBox2.Name = "textBox2";
            // 
            // button2
            // 
            resources.ApplyResources(this.button2, "button2");
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button3
            // 
            resources.ApplyResources(this.button3, "button3");
            this.button3.Name = "button3";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // frmTest
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTest";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmTest_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

    }
}
