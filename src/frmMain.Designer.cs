using System;
using System.ComponentModel;
using System.Windows.Forms;
using LANTANIA.BLLFactory.Common;
using LANTANIA.BLLFactory.Global;
using LANTANIA.BLLFactory.PCSCommon;
using LANTANIA.GlobalTool;
using LANTANIA.WinShell.Controls;

namespace LANTANIA.MultiFC.Main
{
	public partial class frmMain
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;


		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent( )
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
			this.sbExecuteInfo = new System.Windows.Forms.StatusBar();
			this.pbgProgress = new System.Windows.Forms.ProgressBar();
			this.timerExecute = new System.Windows.Forms.Timer(this.components);
			this.sbTransferText = new System.Windows.Forms.StatusBarPanel();
			this.sbProgressBar = new System.Windows.Forms.StatusBarPanel();
			this.hpMain = new System.Windows.Forms.HelpProvider();
			this.msMain = new LANTANIA.WinShell.Controls.WinMenuStrip();
			this.tsmiFile = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiFileMFCConnect = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiFileChangePassword = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiFileSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.tsmiFileConfigIntegrity = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiFileSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.tsmiFileWindowLogin = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiFileWindowLogoff = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiFileSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.tsmiFileExit = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiTools = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmitoolSendFolderFileList = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmitoolSendFolderFileListByDistributor = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiToolsSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.tsmiToolsSystemConfiguration = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiHelpBuynow = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiHelpRegKey = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiHelpSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.tsmiHelpHelpTopics = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiHelpSupport = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiHelpSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.tsmiHelpAbout = new System.Windows.Forms.ToolStripMenuItem();
			this.msMain.SuspendLayout( );
			this.SuspendLayout( );
			//
			// sbExecuteInfo
			//
			resources.ApplyResources(this.sbExecuteInfo, "sbExecuteInfo");
			this.sbExecuteInfo.Name = "sbExecuteInfo";
			this.sbExecuteInfo.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
            this.sbTransferText,
            this.sbProgressBar});
			//
			// pbgProgress
			//
			resources.ApplyResources(this.pbgProgress, "pbgProgress");
			this.pbgProgress.Name = "pbgProgress";
			//
			// timerExecute
			//
			this.timerExecute.Tick += new System.EventHandler(this.timerExecute_Tick);
			//
			// sbTransferText
			//
			resources.ApplyResources(this.sbTransferText, "sbTransferText");
			//
			// sbProgressBar
			//
			resources.ApplyResources(this.sbProgressBar, "sbProgressBar");
			//
			// hpMain
			//
			this.hpMain.HelpNamespace = "E:\\LANTANIA.SmartCustomer\\Release\\LANTANIA.Server.v2.2_Please_Read_It_First!\\base.chm";
			//
			// msMain
			//
			this.msMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiFile,
            this.tsmiTools,
            this.tsmiHelp});
			resources.ApplyResources(this.msMain, "msMain");
			this.msMain.Name = "msMain";
			this.msMain.ShowItemToolTips = true;
			//
			// tsmiFile
			//
			this.tsmiFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiFileMFCConnect,
            this.tsmiFileChangePassword,
            this.tsmiFileSeparator1,
            this.tsmiFileConfigIntegrity,
            this.tsmiFileSeparator2,
            this.tsmiFileWindowLogin,
            this.tsmiFileWindowLogoff,
            this.tsmiFileSeparator3,
            this.tsmiFileExit});
			this.tsmiFile.MergeIndex = 0;
			this.tsmiFile.Name = "tsmiFile";
			resources.ApplyResources(this.tsmiFile, "tsmiFile");
			//
			// tsmiFileMFCConnect
			//
			this.tsmiFileMFCConnect.MergeIndex = 0;
			this.tsmiFileMFCConnect.Name = "tsmiFileMFCConnect";
			resources.ApplyResources(this.tsmiFileMFCConnect, "tsmiFileMFCConnect");
			this.tsmiFileMFCConnect.Click += new System.EventHandler(this.tsmiFileMFCConnect_Click);
			//
			// tsmiFileChangePassword
			//
			this.tsmiFileChangePassword.MergeIndex = 1;
			this.tsmiFileChangePassword.Name = "tsmiFileChangePassword";
			resources.ApplyResources(this.tsmiFileChangePassword, "tsmiFileChangePassword");
			this.tsmiFileChangePassword.Click += new System.EventHandler(this.tsmiFileChangePassword_Click);
			//
			// tsmiFileSeparator1
			//
			this.tsmiFileSeparator1.MergeIndex = 1;
			this.tsmiFileSeparator1.Name = "tsmiFileSeparator1";
			//
			// tsmiFileConfigIntegrity
			//
			this.tsmiFileConfigIntegrity.MergeIndex = 0;
			this.tsmiFileConfigIntegrity.Name = "tsmiFileConfigIntegrity";
			resources.ApplyResources(this.tsmiFileConfigIntegrity, "tsmiFileConfigIntegrity");
			this.tsmiFileConfigIntegrity.Click += new System.EventHandler(this.tsmiFileConfigIntegrity_Click);
			//
			// tsmiFileSeparator2
			//
			this.tsmiFileSeparator2.MergeIndex = 2;
			this.tsmiFileSeparator2.Name = "tsmiFileSeparator2";
			//
			// tsmiFileWindowLogin
			//
			this.tsmiFileWindowLogin.MergeIndex = 1;
			this.tsmiFileWindowLogin.Name = "tsmiFileWindowLogin";
			resources.ApplyResources(this.tsmiFileWindowLogin, "tsmiFileWindowLogin");
			this.tsmiFileWindowLogin.Click += new System.EventHandler(this.tsmiFileWindowLogin_Click);
			//
			// tsmiFileWindowLogoff
			//
			this.tsmiFileWindowLogoff.MergeIndex = 2;
			this.tsmiFileWindowLogoff.Name = "tsmiFileWindowLogoff";
			resources.ApplyResources(this.tsmiFileWindowLogoff, "tsmiFileWindowLogoff");
			this.tsmiFileWindowLogoff.Click += new System.EventHandler(this.tsmiFileWindowLogoff_Click);
			//
			// tsmiFileSeparator3
			//
			this.tsmiFileSeparator3.MergeIndex = 3;
			this.tsmiFileSeparator3.Name = "tsmiFileSeparator3";
			//
			// tsmiFileExit
			//
			this.tsmiFileExit.MergeIndex = 0;
			this.tsmiFileExit.Name = "tsmiFileExit";
			resources.ApplyResources(this.tsmiFileExit, "tsmiFileExit");
			this.tsmiFileExit.Click += new System.EventHandler(this.tsmiFileExit_Click);
			//
			// tsmiTools
			//
			this.tsmiTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmitoolSendFolderFileList,
            this.tsmitoolSendFolderFileListByDistributor,
            this.tsmiToolsSeparator,
            this.tsmiToolsSystemConfiguration});
			this.tsmiTools.MergeIndex = 1;
			this.tsmiTools.Name = "tsmiTools";
			resources.ApplyResources(this.tsmiTools, "tsmiTools");
			//
			// tsmitoolSendFolderFileList
			//
			this.tsmitoolSendFolderFileList.Name = "tsmitoolSendFolderFileList";
			resources.ApplyResources(this.tsmitoolSendFolderFileList, "tsmitoolSendFolderFileList");
			this.tsmitoolSendFolderFileList.Click += new System.EventHandler(this.tsmitoolSendFolderFileList_Click);
			//
			// tsmitoolSendFolderFileListByDistributor
			//
			this.tsmitoolSendFolderFileListByDistributor.Name = "tsmitoolSendFolderFileListByDistributor";
			resources.ApplyResources(this.tsmitoolSendFolderFileListByDistributor, "tsmitoolSendFolderFileListByDistributor");
			this.tsmitoolSendFolderFileListByDistributor.Click += new System.EventHandler(this.tsmitoolSendFolderFileListByDistributor_Click);
			//
			// tsmiToolsSeparator
			//
			this.tsmiToolsSeparator.Name = "tsmiToolsSeparator";
			//
			// tsmiToolsSystemConfiguration
			//
			this.tsmiToolsSystemConfiguration.Name = "tsmiToolsSystemConfiguration";
			resources.ApplyResources(this.tsmiToolsSystemConfiguration, "tsmiToolsSystemConfiguration");
			this.tsmiToolsSystemConfiguration.Click += new System.EventHandler(this.tsmiToolsSystemConfiguration_Click);
			//
			// tsmiHelp
			//
			this.tsmiHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiHelpBuynow,
            this.tsmiHelpRegKey,
            this.tsmiHelpSeparator1,
            this.tsmiHelpHelpTopics,
            this.tsmiHelpSupport,
            this.tsmiHelpSeparator2,
            this.tsmiHelpAbout});
			this.tsmiHelp.MergeIndex = -1;
			this.tsmiHelp.Name = "tsmiHelp";
			resources.ApplyResources(this.tsmiHelp, "tsmiHelp");
			//
			// tsmiHelpBuynow
			//
			this.tsmiHelpBuynow.MergeIndex = -1;
			this.tsmiHelpBuynow.Name = "tsmiHelpBuynow";
			resources.ApplyResources(this.tsmiHelpBuynow, "tsmiHelpBuynow");
			this.tsmiHelpBuynow.Click += new System.EventHandler(this.tsmiHelpBuynow_Click);
			//
			// tsmiHelpRegKey
			//
			this.tsmiHelpRegKey.MergeIndex = -1;
			this.tsmiHelpRegKey.Name = "tsmiHelpRegKey";
			resources.ApplyResources(this.tsmiHelpRegKey, "tsmiHelpRegKey");
			this.tsmiHelpRegKey.Click += new System.EventHandler(this.tsmiHelpRegKey_Click);
			//
			// tsmiHelpSeparator1
			//
			this.tsmiHelpSeparator1.MergeIndex = -1;
			this.tsmiHelpSeparator1.Name = "tsmiHelpSeparator1";
			//
			// tsmiHelpHelpTopics
			//
			this.tsmiHelpHelpTopics.MergeIndex = -1;
			this.tsmiHelpHelpTopics.Name = "tsmiHelpHelpTopics";
			resources.ApplyResources(this.tsmiHelpHelpTopics, "tsmiHelpHelpTopics");
			this.tsmiHelpHelpTopics.Click += new System.EventHandler(this.tsmiHelpHelpTopics_Click);
			//
			// tsmiHelpSupport
			//
			this.tsmiHelpSupport.MergeIndex = -1;
			this.tsmiHelpSupport.Name = "tsmiHelpSupport";
			resources.ApplyResources(this.tsmiHelpSupport, "tsmiHelpSupport");
			this.tsmiHelpSupport.Click += new System.EventHandler(this.tsmiHelpSupport_Click);
			//
			// tsmiHelpSeparator2
			//
			this.tsmiHelpSeparator2.MergeIndex = -1;
			this.tsmiHelpSeparator2.Name = "tsmiHelpSeparator2";
			//
			// tsmiHelpAbout
			//
			this.tsmiHelpAbout.MergeIndex = -1;
			this.tsmiHelpAbout.Name = "tsmiHelpAbout";
			resources.ApplyResources(this.tsmiHelpAbout, "tsmiHelpAbout");
			this.tsmiHelpAbout.Click += new System.EventHandler(this.tsmiHelpAbout_Click);
			//
			// frmMain
			//
			resources.ApplyResources(this, "$this");
			this.AllowMerge = false;
			this.Controls.Add(this.pbgProgress);
			this.Controls.Add(this.sbExecuteInfo);
			this.Controls.Add(this.msMain);
			this.DoubleBuffered = true;
			this.hpMain.SetHelpKeyword(this, "c/用户界面/主窗口.htm");
			this.hpMain.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.hpMain.SetHelpString(this, "");
			this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.Name = "frmMain";
			this.hpMain.SetShowHelp(this, true);
			this.Load += new System.EventHandler(this.frmMain_Load);
			this.msMain.ResumeLayout(false);
			this.msMain.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private StatusBar sbExecuteInfo;
		private ProgressBar pbgProgress;
		private Timer timerExecute;
		private StatusBarPanel sbTransferText;
		private StatusBarPanel sbProgressBar;
        private LANTANIA.WinShell.Controls.WinMenuStrip msMain;
        private System.Windows.Forms.HelpProvider hpMain;
        private System.Windows.Forms.ToolStripMenuItem tsmiFile;
        private System.Windows.Forms.ToolStripMenuItem tsmiFileChangePassword;
        private System.Windows.Forms.ToolStripSeparator tsmiFileSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tsmiFileConfigIntegrity;
        private System.Windows.Forms.ToolStripSeparator tsmiFileSeparator2;
        private System.Windows.Forms.ToolStripMenuItem tsmiFileWindowLogin;
        private System.Windows.Forms.ToolStripMenuItem tsmiFileWindowLogoff;
        private System.Windows.Forms.ToolStripSeparator tsmiFileSeparator3;
        private System.Windows.Forms.ToolStripMenuItem tsmiFileExit;
        private System.Windows.Forms.ToolStripMenuItem tsmiTools;
        private System.Windows.Forms.ToolStripMenuItem tsmitoolSendFolderFileList;
        private System.Windows.Forms.ToolStripMenuItem tsmitoolSendFolderFileListByDistributor;
        private System.Windows.Forms.ToolStripSeparator tsmiToolsSeparator;
        private System.Windows.Forms.ToolStripMenuItem tsmiToolsSystemConfiguration;
        private System.Windows.Forms.ToolStripMenuItem tsmiHelp;
        private System.Windows.Forms.ToolStripMenuItem tsmiHelpBuynow;
        private System.Windows.Forms.ToolStripMenuItem tsmiHelpRegKey;
        private System.Windows.Forms.ToolStripSeparator tsmiHelpSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tsmiHelpHelpTopics;
        private System.Windows.Forms.ToolStripMenuItem tsmiHelpSupport;
        private System.Windows.Forms.ToolStripSeparator tsmiHelpSeparator2;
        private System.Windows.Forms.ToolStripMenuItem tsmiHelpAbout;
        private System.Windows.Forms.ToolStripMenuItem tsmiFileMFCConnect;
    }
}
