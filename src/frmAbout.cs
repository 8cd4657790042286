using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using LANTANIA.BLLFactory.Global;
using LANTANIA.GlobalTool;

namespace LANTANIA.MultiFC.Main {
    public class frmAbout : ResForm
	{
		/// <summary>
		/// Put in front of the e-mail link text so the shell opens a mail handler for the address
		/// instead of treating it as a path.
		/// </summary>
		public const string MAIL_TO_PROTOCOL = "mailto:";

		private enum ResTag
		{
			AboutFormTitle,
			lblVersionPrefix,
			lblHomePageTitle,
			lblEMailTitle,
			lblLicensedToTitle,
			btnOKTitle,
		};

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.PictureBox picLogo;
		private System.Windows.Forms.Label lblEdition;
		private System.Windows.Forms.Label lblVersion;
		private System.Windows.Forms.Label lblCopyRight;
		private System.Windows.Forms.Label lblHomePageTitle;
		private System.Windows.Forms.LinkLabel llblHomePage;
		private System.Windows.Forms.LinkLabel llblEMail;
		private System.Windows.Forms.Label lblEmail;
		private System.Windows.Forms.Label lblLicensedTitle;
		private System.Windows.Forms.Label lblLicensedTo;
		private System.Windows.Forms.Button btnOK;

		/// <summary>
		/// Returns the owner only when it is a frmMain. Any other owner, or none, gives null, and
		/// every caller here checks for null first.
		/// </summary>
		private frmMain m_frmParent
		{
			get
			{
				if( this.Owner != null && this.Owner is frmMain )
				{
					return this.Owner as frmMain;
				}
				return null;
			}
		}


		public frmAbout( )
		{
			InitializeComponent( );
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose( );
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent( )
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAbout));
			this.picLogo = new System.Windows.Forms.PictureBox();
			this.lblEdition = new System.Windows.Forms.Label();
			this.lblVersion = new System.Windows.Forms.Label();
			this.lblCopyRight = new System.Windows.Forms.Label();
			this.lblHomePageTitle = new System.Windows.Forms.Label();
			this.llblHomePage = new System.Windows.Forms.LinkLabel();
			this.llblEMail = new System.Windows.Forms.LinkLabel();
			this.lblEmail = new System.Windows.Forms.Label();
			this.lblLicensedTitle = new System.Windows.Forms.Label();
			this.lblLicensedTo = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
			this.SuspendLayout();
			//
			// picLogo
			//
			this.picLogo.Image = global::LANTANIA.MultiFC.Properties.Resources.Application;
			this.picLogo.Location = new System.Drawing.Point(40, 32);
			this.picLogo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.picLogo.Name = "picLogo";
			this.picLogo.Size = new System.Drawing.Size(37, 40);
			this.picLogo.TabIndex = 0;
			this.picLogo.TabStop = false;
			//
			// lblEdition
			//
			this.lblEdition.AutoSize = true;
			this.lblEdition.Location = new System.Drawing.Point(94, 32);
			this.lblEdition.Name = "lblEdition";
			this.lblEdition.Size = new System.Drawing.Size(55, 15);
			this.lblEdition.TabIndex = 1;
			this.lblEdition.Text = "版本类型";
			//
			// lblVersion
			//
			this.lblVersion.AutoSize = true;
			this.lblVersion.Location = new System.Drawing.Point(94, 58);
			this.lblVersion.Name = "lblVersion";
			this.lblVersion.Size = new System.Drawing.Size(43, 15);
			this.lblVersion.TabIndex = 2;
			this.lblVersion.Text = "版本号";
			//
			// lblCopyRight
			//
			this.lblCopyRight.AutoSize = true;
			this.lblCopyRight.Location = new System.Drawing.Point(93, 116);
			this.lblCopyRight.Name = "lblCopyRight";
			this.lblCopyRight.Size = new System.Drawing.Size(55, 15);
			this.lblCopyRight.TabIndex = 3;
			this.lblCopyRight.Text = "版权信息";
			//
			// lblHomePageTitle
			//
			this.lblHomePageTitle.AutoSize = true;
			this.lblHomePageTitle.Location = new System.Drawing.Point(93, 152);
			this.lblHomePageTitle.Name = "lblHomePageTitle";
			this.lblHomePageTitle.Size = new System.Drawing.Size(55, 15);
			this.lblHomePageTitle.TabIndex = 4;
			this.lblHomePageTitle.Text = "主页标题";
			//
			// llblHomePage
			//
			this.llblHomePage.AutoSize = true;
			this.llblHomePage.Location = new System.Drawing.Point(176, 150);
			this.llblHomePage.Name = "llblHomePage";
			this.llblHomePage.Size = new System.Drawing.Size(55, 15);
			this.llblHomePage.TabIndex = 5;
			this.llblHomePage.TabStop = true;
			this.llblHomePage.Text = "主页链接";
			this.llblHomePage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblHomePage_LinkClicked);
			//
			// llblEMail
			//
			this.llblEMail.AutoSize = true;
			this.llblEMail.Location = new System.Drawing.Point(176, 176);
			this.llblEMail.Name = "llblEMail";
			this.llblEMail.Size = new System.Drawing.Size(55, 15);
			this.llblEMail.TabIndex = 7;
			this.llblEMail.TabStop = true;
			this.llblEMail.Text = "邮箱地址";
			this.llblEMail.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblEMail_LinkClicked);
			//
			// lblEmail
			//
			this.lblEmail.AutoSize = true;
			this.lblEmail.Location = new System.Drawing.Point(93, 179);
			this.lblEmail.Name = "lblEmail";
			this.lblEmail.Size = new System.Drawing.Size(55, 15);
			this.lblEmail.TabIndex = 6;
			this.lblEmail.Text = "邮箱标题";
			//
			// lblLicensedTitle
			//
			this.lblLicensedTitle.AutoSize = true;
			this.lblLicensedTitle.Location = new System.Drawing.Point(14, 228);
			this.lblLicensedTitle.Name = "lblLicensedTitle";
			this.lblLicensedTitle.Size = new System.Drawing.Size(55, 15);
			this.lblLicensedTitle.TabIndex = 9;
			this.lblLicensedTitle.Text = "授权标题";
			//
			// lblLicensedTo
			//
			this.lblLicensedTo.AutoSize = true;
			this.lblLicensedTo.Location = new System.Drawing.Point(108, 228);
			this.lblLicensedTo.Name = "lblLicensedTo";
			this.lblLicensedTo.Size = new System.Drawing.Size(31, 15);
			this.lblLicensedTo.TabIndex = 10;
			this.lblLicensedTo.Text = "未知";
			//
			// btnOK
			//
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnOK.Location = new System.Drawing.Point(292, 258);
			this.btnOK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(87, 29);
			this.btnOK.TabIndex = 11;
			this.btnOK.Text = "确定";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			//
			// frmAbout
			//
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnOK;
			this.ClientSize = new System.Drawing.Size(395, 308);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.lblLicensedTo);
			this.Controls.Add(this.lblLicensedTitle);
			this.Controls.Add(this.llblEMail);
			this.Controls.Add(this.lblEmail);
			this.Controls.Add(this.llblHomePage);
			this.Controls.Add(this.lblHomePageTitle);
			this.Controls.Add(this.lblCopyRight);
			this.Controls.Add(this.lblVersion);
			this.Controls.Add(this.lblEdition);
			this.Controls.Add(this.picLogo);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(401, 340);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(401, 340);
			this.Name = "frmAbout";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "关于";
			this.Load += new System.EventHandler(this.frmAbout_Load);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmAbout_Paint);
			((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		// On Form Load
        private void frmAbout_Load( object sender, EventArgs e )
		{
			// Called from Load instead of the constructor, so an Owner assigned before the dialog
			// is shown is already visible to m_frmParent.
			InitUserInterface( );
		}

        public void InitUserInterface()
        {
            string sCompanyTo = string.Empty;
            this.Text = GetString(ResTag.AboutFormTitle);
            lblHomePageTitle.Text = GetString(ResTag.lblHomePageTitle);
            lblEmail.Text = GetString(ResTag.lblEMailTitle);
            lblLicensedTitle.Text = GetString(ResTag.lblLicensedToTitle);
            // The licensee text comes from the global options whether or not there is an owner, so
            // it fills in even when the owner block below is skipped.
            lblLicensedTo.Text = BLLSpGlobal.GetIGlobalOption().GetLicensedInfo(ref sCompanyTo);
            btnOK.Text = GetString(ResTag.btnOKTitle);
            if (m_frmParent != null)
            {
                lblEdition.Text = m_frmParent.GetEdition();
                // Built as the localized prefix, then the SPACE separator, then the owner's
                // version string.
                lblVersion.Text = GetString(ResTag.lblVersionPrefix) + ERL.Common.SQLElement.SPACE + m_frmParent.GetVersion();
                lblCopyRight.Text = m_frmParent.GetCopyright();
                llblHomePage.Text = m_frmParent.UrlHomePage;
                llblEMail.Text = m_frmParent.UrlEMail;
            }
        }

		// On OK Button Click
        private void btnOK_Click( object sender, EventArgs e )
		{
			Close( );
		}

        private void llblHomePage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (m_frmParent != null)
            {
                m_frmParent.OpenHomePage();
            }
        }

        private void llblEMail_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Any exception from starting the mail handler is caught and ignored, so the
                // dialog stays open and shows no message.
                System.Diagnostics.Process.Start(MAIL_TO_PROTOCOL + llblEMail.Text);

            }
            catch (Exception)
            { 
            }
        }



        private void frmAbout_Paint(object sender, PaintEventArgs e)
        {
            // Draws a separator at y=209 across most of the 395-wide client area, between the
            // e-mail row and the licensee row at y=228. The fixed minimum and maximum sizes keep
            // these coordinates in place.
            e.Graphics.DrawLine(SystemPens.ButtonShadow, 2, 209, 392, 209);
        }

	}
}
