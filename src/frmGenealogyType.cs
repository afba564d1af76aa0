/*
 * Asks the user to choose a genealogy type and returns it as a numeric code in iGenealogyType,
 * with -1 meaning no choice. Load fills the combo with captions from MsgManager, selects the first
 * one and initialises a CWEIManager for this form. OK maps the chosen caption back to a code by
 * comparing it with the same caption keys, marks iClicked and closes. FormClosing then resets the
 * code to -1 whenever OK did not set iClicked, which covers Cancel, Escape and the title-bar close
 * button.
 */
using System;
using System.Windows.Forms;
using Shared;
using WMsg;

namespace LevelManager
{
    public partial class frmGenealogyType : Form
    {
        #region Private Member Variable

        private Tools oTools = null;
        /// <summary>
        /// Stays -1 until OK maps a selection to a code; FormClosing reads it to tell a confirmed
        /// choice from any other way of closing.
        /// </summary>
        int iClicked = -1;

        #endregion

        #region Public Member Variable
        /// <summary>
        /// Codes set by OK: 0 for M_8081, 1 for M_8082, 2 for M_8083 and 5 for M_8086; -1 when the
        /// dialog closes without a confirmed choice.
        /// </summary>
        public Int32 iGenealogyType = -1;

        public string sPath = string.Empty;
        public Int32 iGenerate = -1;
        public string sFilePath = string.Empty;

        #endregion

        #region Constructor

        public frmGenealogyType()
        {
            this.InitializeComponent();
        }

        public frmGenealogyType(ref Tools roTools)
        {
            this.oTools = roTools;
            this.InitializeComponent();
        }

        #endregion

        #region Events

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // Matching is by displayed text, so each branch must use the same caption key that
                // GenealogyType added. A null SelectedItem throws here and ends in the catch block
                // with the form left open.
                if (this.cboGenealogyType.SelectedItem.ToString().Equals(WMsg.MsgManager.GetCaptions("M_8081")))
                {
                    this.iGenealogyType = 0;
                    this.iClicked = 1;
                }
                else if (this.cboGenealogyType.SelectedItem.ToString().Equals(WMsg.MsgManager.GetCaptions("M_8086")))
                {
                    this.iGenealogyType = 5;
                    this.iClicked = 1;
                }
                else if (this.cboGenealogyType.SelectedItem.ToString().Equals(WMsg.MsgManager.GetCaptions("M_8083")))
                {
                    this.iGenealogyType = 2;
                    this.iClicked = 1;
                }
                else if (this.cboGenealogyType.SelectedItem.ToString().Equals(WMsg.MsgManager.GetCaptions("M_8082")))
                {
                    this.iGenealogyType = 1;
                    this.iClicked = 1;
                }
                else
                {
                    // Reached only if the text matches none of the four captions; the message is
                    // shown and the form stays open with iClicked unchanged.
                    System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_9155"), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    return;
                }
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try { this.oTools.ErrorLog(ex.Message.ToString(), ex.Message.ToString(), "btnOk_Click", this.Name, "LevelManager"); }
                catch { }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // The designer also makes this button the form's CancelButton with DialogResult
                // Cancel, so Escape lands here too. FormClosing would reset the code anyway, since
                // iClicked is still -1.
                this.iGenealogyType = -1;
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try { this.oTools.ErrorLog(ex.Message.ToString(), ex.Message.ToString(), "btnCancel_Click", this.Name, "LevelManager"); }
                catch { }
            }
        }

        private void frmGenealogyType_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Any close not preceded by a successful OK, such as the title-bar button, leaves
                // iClicked at -1, so no default or earlier code is returned.
                if (this.iClicked == -1)
                {
                    this.iGenealogyType = -1;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try { this.oTools.ErrorLog(ex.Message.ToString(), ex.Message.ToString(), "frmGenealogyType_FormClosing", this.Name, "LevelManager"); }
                catch { }
            }
        }

        private void frmGenealogyType_Load(object sender, EventArgs e)
        {
            try
            {
                // The list must be filled before index 0 is selected; on an empty list that
                // assignment would throw, so the order of these two lines matters.
                this.GenealogyType();
                this.cboGenealogyType.SelectedIndex = 0;

                CWEIManager oCWEIManager = null;
                object oReferer = null;


                oCWEIManager = new CWEIManager(ref this.oTools);
                oReferer = this;
                string sErrMsg = string.Empty;
                if (oCWEIManager.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref oReferer, ref sErrMsg) != 1)
                {
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try { this.oTools.ErrorLog(ex.Message.ToString(), ex.Message.ToString(), "frmGenealogyType_Load", this.Name, "LevelManager"); }
                catch { }
            }
        }
        #endregion

        #region Functions

        private void GenealogyType()
        {
            try
            {

                this.cboGenealogyType.Items.Add(MsgManager.GetCaptions("M_8081"));
                this.cboGenealogyType.Items.Add(MsgManager.GetCaptions("M_8086"));

                // With IntegratePart 1 the list holds four entries ending M_8083, M_8082.
                // Otherwise it holds three, and M_8083, which OK maps to code 2, is not offered.
                if (this.oTools.IntegratePart == 1)
                {
                    this.cboGenealogyType.Items.Add(MsgManager.GetCaptions("M_8083"));
                    this.cboGenealogyType.Items.Add(MsgManager.GetCaptions("M_8082"));
                }
                else
                {
                    this.cboGenealogyType.Items.Add(MsgManager.GetCaptions("M_8082"));
                }
            }
            catch (Exception ex)
            {
                // Failures while filling the list are shown and logged here, so Load still goes on
                // to set SelectedIndex. If nothing was added, that assignment throws and lands in
                // Load's own catch.
                MessageBox.Show(ex.Message.ToString(), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try { this.oTools.ErrorLog(ex.Message.ToString(), ex.Message.ToString(), "GenealogyType", this.Name, "LevelManager"); }
                catch { }
            }

        }

        #endregion
    }
}
