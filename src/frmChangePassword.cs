using System;
using System.Windows.Forms;
using LANTANIA.GlobalTool;
using LANTANIA.IBLL.PCSCommon;

namespace LANTANIA.MultiFC.Main
{
    public class frmChangePassword : ResForm
    {
        private enum ResTag
        {
            ThisFormTitle,
            lblOldPasswordTitle,
            lblNewPasswordTitle,
            lblConfirmPasswordTitle,
            btnOKTitle,
            btnCancelTitle,
            PROMPT_CheckPassword,
            ERR_OldPasswordCannotBeEmpty,
            ERR_NewPasswordCannotBeEmpty,
            ERR_PasswordsDoNotMatch,
            ERR_OldPasswordRefused,
            ERR_PasswordChanged
        };

        private System.Windows.Forms.Label lblOldPassword;
        private System.Windows.Forms.TextBox txtOldPassword;
        private System.Windows.Forms.Label lblNewPassword;
        private System.Windows.Forms.TextBox txtNewPassword;
        private System.Windows.Forms.Label lblConfirmPassword;
        private System.Windows.Forms.TextBox txtConfirmPassword;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        private IBLLPCSClient m_ipc;

        internal frmChangePassword(IBLLPCSClient ipc)
        {
            InitializeComponent();
            m_ipc = ipc;
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblOldPassword = new System.Windows.Forms.Label();
            this.txtOldPassword = new System.Windows.Forms.TextBox();
            this.lblNewPassword = new System.Windows.Forms.Label();
            this.txtNewPassword = new System.Windows.Forms.TextBox();
            this.lblConfirmPassword = new System.Windows.Forms.Label();
            this.txtConfirmPassword = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // lblOldPassword
            //
            this.lblOldPassword.AutoSize = true;
            this.lblOldPassword.Location = new System.Drawing.Point(23, 22);
            this.lblOldPassword.Name = "lblOldPassword";
            //
            // txtOldPassword
            //
            this.txtOldPassword.Location = new System.Drawing.Point(26, 44);
            this.txtOldPassword.Name = "txtOldPassword";
            this.txtOldPassword.Size = new System.Drawing.Size(280, 21);
            this.txtOldPassword.TabIndex = 0;
            this.txtOldPassword.UseSystemPasswordChar = true;
            //
            // lblNewPassword
            //
            this.lblNewPassword.AutoSize = true;
            this.lblNewPassword.Location = new System.Drawing.Point(23, 78);
            this.lblNewPassword.Name = "lblNewPassword";
            //
            // txtNewPassword
            //
            this.txtNewPassword.Location = new System.Drawing.Point(26, 100);
            this.txtNewPassword.Name = "txtNewPassword";
            this.txtNewPassword.Size = new System.Drawing.Size(280, 21);
            this.txtNewPassword.TabIndex = 1;
            this.txtNewPassword.UseSystemPasswordChar = true;
            //
            // lblConfirmPassword
            //
            this.lblConfirmPassword.AutoSize = true;
            this.lblConfirmPassword.Location = new System.Drawing.Point(23, 134);
            this.lblConfirmPassword.Name = "lblConfirmPassword";
            //
            // txtConfirmPassword
            //
            this.txtConfirmPassword.Location = new System.Drawing.Point(26, 156);
            this.txtConfirmPassword.Name = "txtConfirmPassword";
            this.txtConfirmPassword.Size = new System.Drawing.Size(280, 21);
            this.txtConfirmPassword.TabIndex = 2;
            this.txtConfirmPassword.UseSystemPasswordChar = true;
            //
            // btnOK
            //
            this.btnOK.Location = new System.Drawing.Point(130, 196);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 29);
            this.btnOK.TabIndex = 3;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            //
            // btnCancel
            //
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(226, 196);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 29);
            this.btnCancel.TabIndex = 4;
            //
            // frmChangePassword
            //
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(332, 246);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtConfirmPassword);
            this.Controls.Add(this.lblConfirmPassword);
            this.Controls.Add(this.txtNewPassword);
            this.Controls.Add(this.lblNewPassword);
            this.Controls.Add(this.txtOldPassword);
            this.Controls.Add(this.lblOldPassword);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmChangePassword";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.frmChangePassword_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private void frmChangePassword_Load(object sender, EventArgs e)
        {
            InitUserInterface();
        }

        public void InitUserInterface()
        {
            this.Text = GetString(ResTag.ThisFormTitle);
            lblOldPassword.Text = GetString(ResTag.lblOldPasswordTitle);
            lblNewPassword.Text = GetString(ResTag.lblNewPasswordTitle);
            lblConfirmPassword.Text = GetString(ResTag.lblConfirmPasswordTitle);
            btnOK.Text = GetString(ResTag.btnOKTitle);
            btnCancel.Text = GetString(ResTag.btnCancelTitle);
        }

        private void ShowError(string sText, TextBox txtFocus)
        {
            MessageBox.Show(sText, GetString(ResTag.PROMPT_CheckPassword), MessageBoxButtons.OK, MessageBoxIcon.Error);
            txtFocus.SelectAll();
            txtFocus.Focus();
        }

        /// <summary>
        /// Empty old, empty new, then a confirmation unlike the new one, then the server.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (txtOldPassword.Text == string.Empty)
            {
                ShowError(GetString(ResTag.ERR_OldPasswordCannotBeEmpty), txtOldPassword);
                return;
            }
            if (txtNewPassword.Text == string.Empty)
            {
                ShowError(GetString(ResTag.ERR_NewPasswordCannotBeEmpty), txtNewPassword);
                return;
            }
            if (txtConfirmPassword.Text != txtNewPassword.Text)
            {
                ShowError(GetString(ResTag.ERR_PasswordsDoNotMatch), txtConfirmPassword);
                return;
            }
            try
            {
                if (!m_ipc.ChangePassword(txtOldPassword.Text, txtNewPassword.Text))
                {
                    ShowError(GetString(ResTag.ERR_OldPasswordRefused), txtOldPassword);
                    return;
                }
            }
            catch (Exception ex)
            {
                ShowError(ex.Message, txtOldPassword);
                return;
            }
            MessageBox.Show(GetString(ResTag.ERR_PasswordChanged), GetString(ResTag.PROMPT_CheckPassword), MessageBoxButtons.OK, MessageBoxIcon.Information);
            DialogResult = DialogResult.OK;
        }
    }
}
