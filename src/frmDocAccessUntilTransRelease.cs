/*
 * Lets the user turn document-access restriction on or off and pick the transmittal category it
 * waits for, exchanging both through public fields. The caller sets
 * iRestrictDocAccessUntilTransRelease and iTransmittalType before showing the form. Load copies
 * them into the check box and combo, and the check box then enables or disables the combo as it
 * changes. OK writes the controls back into the same fields, while Cancel closes without touching
 * them, so the caller still sees the values it passed in.
 */
using System;
using System.Windows.Forms;
using Shared;

namespace LevelManager
{
    public class frmDocAccessUntilTransRelease : Form
    {
        #region Private Member Variable
        /// <summary>
        /// Error logger passed in by the second constructor; it stays null with the parameterless
        /// one, and then each handler's inner catch swallows the failed log call.
        /// </summary>
        private Tools oTools = null;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.CheckBox chkRestrictDocUntilTransRelease;
        private System.Windows.Forms.ComboBox cboTransCategory;
        private System.Windows.Forms.Label lblTransCategory;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Public Member Variable
        /// <summary>
        /// Index into the category list: 0 Any, 1 General, 2 Release, 3 Final Release. Load uses it
        /// directly as SelectedIndex, so it must stay within 0 to 3.
        /// </summary>
        public Int32 iTransmittalType = 0;
        public Int32 iGenoKey = 0;
        /// <summary>
        /// 1 means restriction is on and 0 off; Load treats any value other than 1 as off.
        /// </summary>
        public Int32 iRestrictDocAccessUntilTransRelease = 0;
        #endregion

        #region Constructor
        public frmDocAccessUntilTransRelease()
        {
            this.InitializeComponent();
        }

        public frmDocAccessUntilTransRelease(ref Tools roTools)
        {
            this.InitializeComponent();
            this.oTools = roTools;
        }
        #endregion

        #region Frm Events
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                try { this.oTools.ErrorLog(ex.ToString(), ex.Message, "btnCancel_Click", this.Name, "LevelManager"); }
                catch { }
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.chkRestrictDocUntilTransRelease.Checked)
                    this.iRestrictDocAccessUntilTransRelease = 1;
                else
                    this.iRestrictDocAccessUntilTransRelease = 0;

                // The designer list gives two items trailing spaces ("Any ", "General "), so each
                // comparison trims first. Without the trim those two choices would never match,
                // and iTransmittalType would keep its earlier value.
                if (this.cboTransCategory.SelectedItem != null)
                {
                    if (this.cboTransCategory.SelectedItem.ToString().Trim() == "Any")
                        this.iTransmittalType = 0;
                    else if (this.cboTransCategory.SelectedItem.ToString().Trim() == "General")
                        this.iTransmittalType = 1;
                    else if (this.cboTransCategory.SelectedItem.ToString().Trim() == "Release")
                        this.iTransmittalType = 2;
                    else if (this.cboTransCategory.SelectedItem.ToString().Trim() == "Final Release")
                        this.iTransmittalType = 3;

                    // With restriction off the category has no meaning, so it is stored as 0. For
                    // example, a cleared check box with Release chosen gives iTransmittalType 0,
                    // not 2.
                    if (iRestrictDocAccessUntilTransRelease == 0)
                        this.iTransmittalType = 0;
                }

                this.Close();
            }
            catch (Exception ex)
            {
                try { this.oTools.ErrorLog(ex.ToString(), ex.Message, "btnOk_Click", this.Name, "LevelManager"); }
                catch { }
            }
        }

        private void frmDocAccessUntilTransRelease_Load(object sender, EventArgs e)
        {
            String strSql = String.Empty; 
            try
            {
                if (iRestrictDocAccessUntilTransRelease == 1)
                {
                    this.chkRestrictDocUntilTransRelease.Checked = true;
                    this.cboTransCategory.Enabled = true;
                }
                else
                {
                    this.chkRestrictDocUntilTransRelease.Checked = false;
                    this.cboTransCategory.Enabled = false;
                }

                // Selecting by index relies on the item order in InitializeComponent matching the
                // 0 to 3 codes. A value outside that range throws and is only logged, leaving no
                // selection.
                this.cboTransCategory.SelectedIndex = this.iTransmittalType;
                this.cboTransCategory.Refresh();

            }
            catch (Exception ex)
            {
                try { this.oTools.ErrorLog(ex.ToString(), ex.Message, "frmDocAccessUntilTransRelease_Load", this.Name, "LevelManager"); }
                catch { }
            }
        }
        #endregion

        #region Control Events
        /// <summary>
        /// Keeps the combo usable only while restriction is checked, matching the state Load sets
        /// up.
        /// </summary>
        private void chkRestrictDocUntilTransRelease_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.chkRestrictDocUntilTransRelease.Checked)
                    this.cboTransCategory.Enabled = true;
                else
                    this.cboTransCategory.Enabled = false;
            }
            catch (Exception ex)
            {
                try { this.oTools.ErrorLog(ex.ToString(), ex.Message, "chkRestrictDocUntilTransRelease_CheckedChanged", this.Name, "LevelManager"); }
                catch { }
            }
        }
        #endregion

        #region Windows Form Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDocAccessUntilTransRelease));
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.chkRestrictDocUntilTransRelease = new System.Windows.Forms.CheckBox();
            this.cboTransCategory = new System.Windows.Forms.ComboBox();
            this.lblTransCategory = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(238, 90);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "&OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(319, 90);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // chkRestrictDocUntilTransRelease
            // 
            this.chkRestrictDocUntilTransRelease.AutoSize = true;
            this.chkRestrictDocUntilTransRelease.Location = new System.Drawing.Point(23, 12);
            this.chkRestrictDocUntilTransRelease.Name = "chkRestrictDocUntilTransRelease";
            this.chkRestrictDocUntilTransRelease.Size = new System.Drawing.Size(273, 17);
            this.chkRestrictDocUntilTransRelease.TabIndex = 2;
            this.chkRestrictDocUntilTransRelease.Text = "Restrict document access until release of transmittal ";
            this.chkRestrictDocUntilTransRelease.UseVisualStyleBackColor = true;
            this.chkRestrictDocUntilTransRelease.CheckedChanged += new System.EventHandler(this.chkRestrictDocUntilTransRelease_CheckedChanged);
            // 
            // cboTransCategory
            // 
            this.cboTransCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTransCategory.FormattingEnabled = true;
            this.cboTransCategory.Items.AddRange(new object[] {
            "Any ",
            "General ",
            "Release",
            "Final Release"});
            this.cboTransCategory.Location = new System.Drawing.Point(143, 47);
            this.cboTransCategory.Name = "cboTransCategory";
            this.cboTransCategory.Size = new System.Drawing.Size(153, 21);
            this.cboTransCategory.TabIndex = 3;
            // 
            // lblTransCategory
            // 
            this.lblTransCategory.AutoSize = true;
            this.lblTransCategory.Location = new System.Drawing.Point(25, 50);
            this.lblTransCategory.Name = "lblTransCategory";
            this.lblTransCategory.Size = new System.Drawing.Size(103, 13);
            this.lblTransCategory.TabIndex = 4;
            this.lblTransCategory.Text = "Transmittal Category";
            // 
            // frmDocAccessUntilTransRelease
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(411, 123);
            this.Controls.Add(this.lblTransCategory);
            this.Controls.Add(this.cboTransCategory);
            this.Controls.Add(this.chkRestrictDocUntilTransRelease);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDocAccessUntilTransRelease";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Restrict document access until release of transmittal ";
            this.Load += new System.EventHandler(this.frmDocAccessUntilTransRelease_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
