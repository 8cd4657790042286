/*
 * A registration dialog: the user enters a name and a code. The code is checked by the
 * registration-code business object, and on success the license is stored through the global
 * options, ProductInfo.Registered is set, and the IRegiterInfo given to the constructor is told to
 * refresh. Load applies the localized captions first and then shows the notice text from the
 * global options. Buy-now goes to a frmMain owner, Trial just closes the dialog, and Help opens
 * the product help file at this form's keyword.
 */
using System;
using System.Windows.Forms;
using LANTANIA.BLLFactory.Common;
using LANTANIA.BLLFactory.Global;
using LANTANIA.IBLL.Common;
using LANTANIA.IBLL.Global;
using LANTANIA.GlobalTool.Product;
using LANTANIA.GlobalTool;
using LANTANIA.MultiFC.Interface;

namespace LANTANIA.MultiFC.Main
{
    public class frmRegister : ResForm
    {
        private enum ResTag
        {
            ThisFormTitle,
            lblNotifyTitle,
            lblUsernameTitle,
            lblRegcodeTitle,
            btnRegisterTitle,
            btnBuynowTitle,
            btnTrialTitle,
            btnHelpTitle,
            PROMPT_CheckUsername,
            ERR_UsernameCannotBeEmpty,
            PROMPT_CheckRegcode,
            ERR_RegcodeCannotBeEmpty,
            ERR_RegisterSuccess,
            ERR_InvalidRegcode
        };

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblUsername;
        private System.Windows.Forms.TextBox txtUsername;
        private System.Windows.Forms.Label lblRegcode;
        private System.Windows.Forms.TextBox txtRegcode;
        private System.Windows.Forms.Button btnRegister;
        private System.Windows.Forms.Button btnTrial;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Label lblNotify;
        private System.Windows.Forms.HelpProvider hpMain;
        private System.Windows.Forms.Button btnBuyNow;

        /// <summary>
        /// The refresh callback supplied by whoever creates the dialog. If it is null, a successful
        /// registration updates nothing outside this form.
        /// </summary>
        private IRegiterInfo m_iri;

        // Business Objects
        
        private IBLLRegcode m_ibrc = BLLSpCommon.GetBLLRegcode();
        /// <summary>
        /// Both business objects come from field initializers, which run before the constructor
        /// body and so before InitializeComponent.
        /// </summary>
        private IGlobalOption m_igo = BLLSpGlobal.GetIGlobalOption();

        // Constructor
        internal frmRegister(IRegiterInfo iri)
        {
            InitializeComponent();
            m_iri = iri;
            // Replaces the help namespace so that F1 and btnHelp both use
            // ProductInfo.HelpFileName.
            hpMain.HelpNamespace = ProductInfo.HelpFileName;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRegister));
            this.lblUsername = new System.Windows.Forms.Label();
            this.txtUsername = new System.Windows.Forms.TextBox();
            this.lblRegcode = new System.Windows.Forms.Label();
            this.txtRegcode = new System.Windows.Forms.TextBox();
            this.btnRegister = new System.Windows.Forms.Button();
            this.btnTrial = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.lblNotify = new System.Windows.Forms.Label();
            this.hpMain = new System.Windows.Forms.HelpProvider();
            this.btnBuyNow = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // lblUsername
            //
            this.lblUsername.AutoSize = true;
            this.lblUsername.Location = new System.Drawing.Point(23, 52);
            this.lblUsername.Name = "lblUsername";
            this.lblUsername.Size = new System.Drawing.Size(43, 15);
            this.lblUsername.TabIndex = 0;
            this.lblUsername.Text = "用户名";
            //
            // txtUsername
            //
            this.txtUsername.Location = new System.Drawing.Point(26, 71);
            this.txtUsername.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtUsername.MaxLength = 100;
            this.txtUsername.Name = "txtUsername";
            this.txtUsername.Size = new System.Drawing.Size(375, 21);
            this.txtUsername.TabIndex = 0;
            //
            // lblRegcode
            //
            this.lblRegcode.AutoSize = true;
            this.lblRegcode.Location = new System.Drawing.Point(23, 119);
            this.lblRegcode.Name = "lblRegcode";
            this.lblRegcode.Size = new System.Drawing.Size(43, 15);
            this.lblRegcode.TabIndex = 2;
            this.lblRegcode.Text = "注册码";
            //
            // txtRegcode
            //
            this.txtRegcode.Location = new System.Drawing.Point(26, 140);
            this.txtRegcode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtRegcode.MaxLength = 500;
            this.txtRegcode.Multiline = true;
            this.txtRegcode.Name = "txtRegcode";
            this.txtRegcode.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.txtRegcode.Size = new System.Drawing.Size(375, 110);
            this.txtRegcode.TabIndex = 1;
            //
            // btnRegister
            //
            this.btnRegister.Location = new System.Drawing.Point(38, 284);
            this.btnRegister.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Size = new System.Drawing.Size(69, 29);
            this.btnRegister.TabIndex = 2;
            this.btnRegister.Text = "注册";
            this.btnRegister.UseVisualStyleBackColor = true;
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            //
            // btnTrial
            //
            this.btnTrial.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnTrial.Location = new System.Drawing.Point(213, 284);
            this.btnTrial.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnTrial.Name = "btnTrial";
            this.btnTrial.Size = new System.Drawing.Size(68, 29);
            this.btnTrial.TabIndex = 3;
            this.btnTrial.Text = "试用";
            this.btnTrial.UseVisualStyleBackColor = true;
            this.btnTrial.Click += new System.EventHandler(this.btnTrial_Click);
            //
            // btnHelp
            //
            this.btnHelp.Location = new System.Drawing.Point(301, 284);
            this.btnHelp.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(69, 29);
            this.btnHelp.TabIndex = 4;
            this.btnHelp.Text = "帮助";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            //
            // lblNotify
            //
            this.lblNotify.AutoSize = true;
            this.lblNotify.Location = new System.Drawing.Point(23, 22);
            this.lblNotify.Name = "lblNotify";
            this.lblNotify.Size = new System.Drawing.Size(103, 15);
            this.lblNotify.TabIndex = 5;
            this.lblNotify.Text = "距试用期结束还有";
            //
            // btnBuyNow
            //
            this.btnBuyNow.Location = new System.Drawing.Point(123, 284);
            this.btnBuyNow.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnBuyNow.Name = "btnBuyNow";
            this.btnBuyNow.Size = new System.Drawing.Size(69, 29);
            this.btnBuyNow.TabIndex = 6;
            this.btnBuyNow.Text = "购买";
            this.btnBuyNow.UseVisualStyleBackColor = true;
            this.btnBuyNow.Click += new System.EventHandler(this.btnBuyNow_Click);
            //
            // frmRegister
            //
            this.AcceptButton = this.btnRegister;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnTrial;
            this.ClientSize = new System.Drawing.Size(428, 328);
            this.Controls.Add(this.btnBuyNow);
            this.Controls.Add(this.lblNotify);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnTrial);
            this.Controls.Add(this.btnRegister);
            this.Controls.Add(this.txtRegcode);
            this.Controls.Add(this.lblRegcode);
            this.Controls.Add(this.txtUsername);
            this.Controls.Add(this.lblUsername);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.hpMain.SetHelpKeyword(this, "User Interface\\Register Window.htm");
            this.hpMain.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRegister";
            this.hpMain.SetShowHelp(this, true);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "注册";
            this.Load += new System.EventHandler(this.frmRegister_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        // frmRegister Load event
        private void frmRegister_Load(object sender, EventArgs e)
        {
            // initialize user interface
            InitUserInterface();
            // Runs after InitUserInterface, so the notice from the global options overwrites the
            // localized lblNotifyTitle caption. Reversing the order would leave only the static
            // caption.
            lblNotify.Text = m_igo.GetRegisterNotify();

        }

        /// <summary>
        /// Sets only the control captions. The error and prompt strings are looked up when each
        /// message box is shown.
        /// </summary>
        public void InitUserInterface()
        {
            this.Text = GetString(ResTag.ThisFormTitle);
            lblNotify.Text = GetString(ResTag.lblNotifyTitle);
            lblUsername.Text = GetString(ResTag.lblUsernameTitle);
            lblRegcode.Text = GetString(ResTag.lblRegcodeTitle);
            btnRegister.Text = GetString(ResTag.btnRegisterTitle);
            btnBuyNow.Text = GetString(ResTag.btnBuynowTitle);
            btnTrial.Text = GetString(ResTag.btnTrialTitle);
            btnHelp.Text = GetString(ResTag.btnHelpTitle);
        }


        /// <summary>
        /// Checks run in this order: empty username, empty code, then verification. The empty
        /// checks compare with string.Empty exactly, so input such as " " passes them and goes on
        /// to VerifyRegcode.
        /// </summary>
        private void btnRegister_Click(object sender, EventArgs e)
        {
            // validate username
            if (txtUsername.Text == string.Empty)
            {
                MessageBox.Show(GetString(ResTag.ERR_UsernameCannotBeEmpty), GetString(ResTag.PROMPT_CheckUsername), MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtUsername.Focus();
                return;
            }
            // validate registration code
            if (txtRegcode.Text == string.Empty)
            {
                MessageBox.Show(GetString(ResTag.ERR_RegcodeCannotBeEmpty), GetString(ResTag.PROMPT_CheckRegcode), MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtRegcode.Focus();
                return;
            }
            // validate regisration code
            if (m_ibrc.VerifyRegcode(txtRegcode.Text))
            {
                // register user
                m_igo.SetLicensedInfo(txtUsername.Text, txtRegcode.Text);
                // assign flag to true
                ProductInfo.Registered = true;
                // refresh main form's register status
                if (m_iri != null)
                {
                    // Called after the license is saved and the flag is set, so the callback sees
                    // the registered state.
                    m_iri.InitRegisterStatus();
                }
                // input prompt
                MessageBox.Show(GetString(ResTag.ERR_RegisterSuccess), GetString(ResTag.PROMPT_CheckRegcode), MessageBoxButtons.OK, MessageBoxIcon.Information);
                // close form
                Close();
            }
            else
            {
                // A rejected code leaves the form open with the code selected and focused, so the
                // user can type over it.
                MessageBox.Show(GetString(ResTag.ERR_InvalidRegcode), GetString(ResTag.PROMPT_CheckRegcode), MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtRegcode.SelectAll();
                txtRegcode.Focus();
            }

        }


        /// <summary>
        /// Returns the owner only when it is a frmMain, otherwise null. btnBuyNow_Click checks for
        /// null before using it.
        /// </summary>
        private frmMain m_frmParent
        {
            get
            {
                if (this.Owner != null && this.Owner is frmMain)
                {
                    return this.Owner as frmMain;
                }
                return null;
            }
        }

        private void btnBuyNow_Click(object sender, EventArgs e)
        {
            if (m_frmParent != null)
            {
                // With no frmMain owner, the Buy Now button does nothing.
                m_frmParent.OpenBuyNowLink();
            }
        }


        private void btnTrial_Click(object sender, EventArgs e)
        {
            // btnTrial is also the CancelButton and has DialogResult.Cancel, so pressing Escape
            // ends the dialog the same way as this button.
            Close();
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            // Opens the help file at the keyword the designer gave this form through hpMain, which
            // is the same topic F1 shows.
            Help.ShowHelp(this, ProductInfo.HelpFileName, HelpNavigator.Topic, hpMain.GetHelpKeyword(this));
        }

    }
}
