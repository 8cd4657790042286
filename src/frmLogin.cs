using System;
using System.Windows.Forms;
using LANTANIA.GlobalTool;
using LANTANIA.IBLL.PCSCommon;

namespace LANTANIA.MultiFC.Main
{
    public class frmLogin : ResForm
    {
        private enum ResTag
        {
            ThisFormTitle,
            lblUsernameTitle,
            lblPasswordTitle,
            btnOKTitle,
            btnCancelTitle,
            PROMPT_CheckUsername,
            ERR_UsernameCannotBeEmpty,
            PROMPT_CheckPassword,
            ERR_PasswordCannotBeEmpty,
            PROMPT_Login,
            ERR_LoginRefused
        };

        private System.Windows.Forms.Label lblUsername;
        private System.Windows.Forms.TextBox txtUsername;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        private IBLLPCSClient m_ipc;

        internal frmLogin(IBLLPCSClient ipc)
        {
            InitializeComponent();
            m_ipc = ipc;
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblUsername = new System.Windows.Forms.Label();
            this.txtUsername = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // lblUsername
            //
            this.lblUsername.AutoSize = true;
            this.lblUsername.Location = new System.Drawing.Point(23, 22);
            this.lblUsername.Name = "lblUsername";
            //
            // txtUsername
            //
            this.txtUsername.Location = new System.Drawing.Point(26, 44);
            this.txtUsername.MaxLength = 100;
            this.txtUsername.Name = "txtUsername";
            this.txtUsername.Size = new System.Drawing.Size(280, 21);
            this.txtUsername.TabIndex = 0;
            //
            // lblPassword
            //
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(23, 78);
            this.lblPassword.Name = "lblPassword";
            //
            // txtPassword
            //
            this.txtPassword.Location = new System.Drawing.Point(26, 100);
            this.txtPassword.MaxLength = 100;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(280, 21);
            this.txtPassword.TabIndex = 1;
            this.txtPassword.UseSystemPasswordChar = true;
            //
            // btnOK
            //
            this.btnOK.Location = new System.Drawing.Point(130, 140);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 29);
            this.btnOK.TabIndex = 2;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            //
            // btnCancel
            //
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(226, 140);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 29);
            this.btnCancel.TabIndex = 3;
            //
            // frmLogin
            //
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(332, 190);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtUsername);
            this.Controls.Add(this.lblUsername);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLogin";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.frmLogin_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private void frmLogin_Load(object sender, EventArgs e)
        {
            InitUserInterface();
        }

        public void InitUserInterface()
        {
            this.Text = GetString(ResTag.ThisFormTitle);
            lblUsername.Text = GetString(ResTag.lblUsernameTitle);
            lblPassword.Text = GetString(ResTag.lblPasswordTitle);
            btnOK.Text = GetString(ResTag.btnOKTitle);
            btnCancel.Text = GetString(ResTag.btnCancelTitle);
        }

        /// <summary>
        /// Empty name, then empty password, then the server. A refusal keeps the dialog open.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (txtUsername.Text == string.Empty)
            {
                MessageBox.Show(GetString(ResTag.ERR_UsernameCannotBeEmpty), GetString(ResTag.PROMPT_CheckUsername), MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtUsername.Focus();
                return;
            }
            if (txtPassword.Text == string.Empty)
            {
                MessageBox.Show(GetString(ResTag.ERR_PasswordCannotBeEmpty), GetString(ResTag.PROMPT_CheckPassword), MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtPassword.Focus();
                return;
            }
            bool bLoggedIn;
            try
            {
                bLoggedIn = m_ipc.Login(txtUsername.Text, txtPassword.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, GetString(ResTag.PROMPT_Login), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (!bLoggedIn)
            {
                MessageBox.Show(GetString(ResTag.ERR_LoginRefused), GetString(ResTag.PROMPT_Login), MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtPassword.SelectAll();
                txtPassword.Focus();
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
