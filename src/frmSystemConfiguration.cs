/*
 * Dialog that edits the server address kept in the global option object. On Load it fills its
 * captions from the inherited resource strings, then shows the current address. OK writes the text
 * back and, through its DialogResult, closes the dialog; Cancel closes it without writing.
 */
using System;
using System.Windows.Forms;
using LANTANIA.BLLFactory.Global;
using LANTANIA.GlobalTool;
using LANTANIA.IBLL.Global;

namespace LANTANIA.MultiFC.Main
{
    public class frmSystemConfiguration : ResForm
    {
        /// <summary>
        /// Keys passed to the inherited GetString, one for the form title and one for each control
        /// caption.
        /// </summary>
        private enum ResTag
        {
            ThisFormTitle,
            lblServerAddressTitle,
            btnOKTitle,
            btnCancelTitle
        };

        private System.Windows.Forms.Label lblServerAddress;
        private System.Windows.Forms.TextBox txtServerAddress;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        // Business Objects
        private IGlobalOption m_igo = BLLSpGlobal.GetIGlobalOption();

        public frmSystemConfiguration()
        {
            InitializeComponent();
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblServerAddress = new System.Windows.Forms.Label();
            this.txtServerAddress = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // lblServerAddress
            //
            this.lblServerAddress.AutoSize = true;
            this.lblServerAddress.Location = new System.Drawing.Point(23, 22);
            this.lblServerAddress.Name = "lblServerAddress";
            //
            // txtServerAddress
            //
            this.txtServerAddress.Location = new System.Drawing.Point(26, 44);
            this.txtServerAddress.Name = "txtServerAddress";
            this.txtServerAddress.Size = new System.Drawing.Size(375, 21);
            this.txtServerAddress.TabIndex = 0;
            //
            // btnOK
            //
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(225, 84);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 29);
            this.btnOK.TabIndex = 1;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            //
            // btnCancel
            //
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(321, 84);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 29);
            this.btnCancel.TabIndex = 2;
            //
            // frmSystemConfiguration
            //
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(428, 134);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtServerAddress);
            this.Controls.Add(this.lblServerAddress);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSystemConfiguration";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.frmSystemConfiguration_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private void frmSystemConfiguration_Load(object sender, EventArgs e)
        {
            InitUserInterface();
            txtServerAddress.Text = m_igo.ServerAddress;
        }

        public void InitUserInterface()
        {
            this.Text = GetString(ResTag.ThisFormTitle);
            lblServerAddress.Text = GetString(ResTag.lblServerAddressTitle);
            btnOK.Text = GetString(ResTag.btnOKTitle);
            btnCancel.Text = GetString(ResTag.btnCancelTitle);
        }

        // Saved as typed: File > Config Integrity says whether it is a usable address.
        private void btnOK_Click(object sender, EventArgs e)
        {
            m_igo.ServerAddress = txtServerAddress.Text;
        }
    }
}
