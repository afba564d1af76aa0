namespace LevelManager
{
    partial class frmGenealogyType
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGenealogyType));
            this.pnlMain = new System.Windows.Forms.Panel();
            this.groupBoxMaIn = new System.Windows.Forms.GroupBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblGenealogy = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.cboGenealogyType = new System.Windows.Forms.ComboBox();
            this.pnlMain.SuspendLayout();
            this.groupBoxMaIn.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.groupBoxMaIn);
            resources.ApplyResources(this.pnlMain, "pnlMain");
            this.pnlMain.Name = "pnlMain";
            // 
            // groupBoxMaIn
            // 
            this.groupBoxMaIn.Controls.Add(this.btnCancel);
            this.groupBoxMaIn.Controls.Add(this.lblGenealogy);
            this.groupBoxMaIn.Controls.Add(this.btnOk);
            this.groupBoxMaIn.Controls.Add(this.cboGenealogyType);
            resources.ApplyResources(this.groupBoxMaIn, "groupBoxMaIn");
            this.groupBoxMaIn.Name = "groupBoxMaIn";
            this.groupBoxMaIn.TabStop = false;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblGenealogy
            // 
            resources.ApplyResources(this.lblGenealogy, "lblGenealogy");
            this.lblGenealogy.Name = "lblGenealogy";
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // cboGenealogyType
            // 
            this.cboGenealogyType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboGenealogyType.FormattingEnabled = true;
            resources.ApplyResources(this.cboGenealogyType, "cboGenealogyType");
            this.cboGenealogyType.Name = "cboGenealogyType";
            // 
            // frmGenealogyType
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.pnlMain);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmGenealogyType";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmGenealogyType_FormClosing);
            this.Load += new System.EventHandler(this.frmGenealogyType_Load);
            this.pnlMain.ResumeLayout(false);
            this.groupBoxMaIn.ResumeLayout(false);
            this.groupBoxMaIn.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.GroupBox groupBoxMaIn;
        private System.Windows.Forms.Label lblGenealogy;
        private System.Windows.Forms.ComboBox cboGenealogyType;
    }
}
