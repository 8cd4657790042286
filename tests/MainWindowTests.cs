/*
 * UI tests that build the main window and its dialogs and check menus, captions, registration
 * text, connect status, the configuration check, the configuration dialog and sending folder file
 * lists to the fixture's server. Tests that change the shared server address put the fixture's
 * address back in finally blocks, so later tests in the collection still reach the server.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using LANTANIA.BLLFactory.Global;
using LANTANIA.BLLFactory.PCSCommon;
using LANTANIA.GlobalTool.Product;
using LANTANIA.MultiFC.Main;
using Xunit;

namespace LANTANIA.MultiFC.Tests
{
    [Collection("App")]
    public class MainWindowTests
    {
        private readonly AppFixture m_app;

        public MainWindowTests(AppFixture app)
        {
            m_app = app;
        }

        [Fact]
        public void MainWindow_ShowsEveryMenuItemAndTheEditionInItsTitle()
        {
            using (frmMain main = new frmMain())
            {
                main.Show();
                Assert.Equal("MultiFC 客户端 试用版", main.Text);
                ToolStripMenuItem[] items = AppFixture.MenuItems(main);
                // 17 counts the top-level menus plus their direct items, flattened by
                // AppFixture.MenuItems.
                Assert.Equal(17, items.Length);
                Assert.All(items, i => Assert.False(string.IsNullOrEmpty(i.Text)));
                // Available reflects the item's own setting, while Visible also depends on its
                // parents being shown.
                Assert.True(AppFixture.MenuItem(main, "tsmiHelpRegKey").Available);
            }
        }

        [Fact]
        public void About_OwnedByMainWindow_ShowsProductAndLicensee()
        {
            using (frmMain main = new frmMain())
            using (frmAbout about = new frmAbout())
            {
                main.Show();
                // About is shown with main as owner. Its edition label must match what
                // main.GetEdition returns, not a fixed string.
                about.Show(main);
                Assert.Equal(main.GetEdition(), about.Controls["lblEdition"].Text);
                Assert.Equal("版本 2.2.0.0", about.Controls["lblVersion"].Text);
                Assert.Contains("©", about.Controls["lblCopyRight"].Text);
                Assert.Equal(ProductInfo.HomePage, about.Controls["llblHomePage"].Text);
                Assert.Equal("support@example.com", about.Controls["llblEMail"].Text);
                Assert.Equal("未注册", about.Controls["lblLicensedTo"].Text);
            }
        }

        [Fact]
        public void Register_ShowsTheTrialDaysLeft()
        {
            using (frmMain main = new frmMain())
            using (frmRegister register = new frmRegister(main))
            {
                main.Show();
                register.Show(main);
                // Expects the full 30 days, the count TrialTests gets for an options file whose
                // first run is today.
                Assert.Equal("距试用期结束还有 30 天。", register.Controls["lblNotify"].Text);
            }
        }

        [Fact]
        public void Connect_NamesTheServer_OrWhyNot()
        {
            using (frmMain main = new frmMain())
            {
                main.Show();
                AppFixture.MenuItem(main, "tsmiFileMFCConnect").PerformClick();
                Assert.StartsWith("已连接到服务器 " + m_app.ServerAddress + "：MultiFC", AppFixture.StatusText(main));
                // Nothing is expected to listen on port 1, so the connect fails and the status
                // gives the reason after the colon.
                BLLSpGlobal.GetIGlobalOption().ServerAddress = "http://localhost:1/";
                try
                {
                    AppFixture.MenuItem(main, "tsmiFileMFCConnect").PerformClick();
                    Assert.StartsWith("无法连接到服务器 http://localhost:1/：", AppFixture.StatusText(main));
                }
                finally
                {
                    BLLSpGlobal.GetIGlobalOption().ServerAddress = m_app.ServerAddress;
                }
            }
        }

        [Fact]
        public void ConfigIntegrity_SaysCompleteMissingOrMalformed()
        {
            using (frmMain main = new frmMain())
            {
                // Null means the configuration is complete, here with the fixture's address.
                Assert.Null(main.CheckConfigIntegrity());
                try
                {
                    BLLSpGlobal.GetIGlobalOption().ServerAddress = "";
                    Assert.Equal("未设置服务器地址。请在 工具 > 系统配置 中设置。", main.CheckConfigIntegrity());
                    // An address without a scheme is not an absolute http address, so it gets the
                    // malformed message instead of the missing one.
                    BLLSpGlobal.GetIGlobalOption().ServerAddress = "localhost:8765";
                    Assert.Equal("服务器地址无效，应为绝对的 http 地址：localhost:8765", main.CheckConfigIntegrity());
                }
                finally
                {
                    BLLSpGlobal.GetIGlobalOption().ServerAddress = m_app.ServerAddress;
                }
            }
        }

        [Fact]
        public void SystemConfiguration_OkSavesTheServerAddress()
        {
            using (frmSystemConfiguration config = new frmSystemConfiguration())
            {
                config.Show();
                Assert.Equal(m_app.ServerAddress, config.Controls["txtServerAddress"].Text);
                // The text box is changed so the test can tell that OK stored the typed text and
                // did not keep the old value.
                config.Controls["txtServerAddress"].Text = m_app.ServerAddress + "x/";
                try
                {
                    ((Button)config.Controls["btnOK"]).PerformClick();
                    Assert.Equal(m_app.ServerAddress + "x/", BLLSpGlobal.GetIGlobalOption().ServerAddress);
                }
                finally
                {
                    BLLSpGlobal.GetIGlobalOption().ServerAddress = m_app.ServerAddress;
                }
            }
        }

        [Fact]
        public void SendFolderFileList_TimerSendsOneListOrOnePerDistributor()
        {
            // Tree: a.txt in the root, b.txt in the CJK-named subfolder, c.txt and d.txt in
            // Shanghai. One list for the root (a.txt only) plus one list per subfolder gives 1 + 2
            // = 3 lists and 1 + 1 + 2 = 4 files.
            string folder = Path.Combine(m_app.Folder, "send");
            Directory.CreateDirectory(Path.Combine(folder, "北京"));
            Directory.CreateDirectory(Path.Combine(folder, "Shanghai"));
            File.WriteAllText(Path.Combine(folder, "a.txt"), "");
            File.WriteAllText(Path.Combine(folder, "北京", "b.txt"), "");
            File.WriteAllText(Path.Combine(folder, "Shanghai", "c.txt"), "");
            File.WriteAllText(Path.Combine(folder, "Shanghai", "d.txt"), "");
            // Sending needs a logged-in client session. It is ended after the window is disposed.
            Assert.True(BLLSpPCSCommon.GetBLLPCSClient().Login("alice", "secret"));
            using (frmMain main = new frmMain())
            {
                main.Show();
                // Earlier tests may already have left lists on the server, so only lists added
                // after this count are checked.
                int before = m_app.ReceivedLists().Length;
                // Null means the folder was queued. A timer on the form does the sending, so the
                // loop below pumps messages.
                Assert.Null(main.QueueFolder(folder, false));
                Assert.Null(main.QueueFolder(folder, true));
                // Up to 200 rounds of 20 ms, plus processing time, waiting for the status to
                // report that sending is finished.
                for (int i = 0; i < 200 && !AppFixture.StatusText(main).StartsWith("发送完成"); i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
                Assert.Equal("发送完成：3 个文件列表，4 个文件。", AppFixture.StatusText(main));
                // Ordinal order of the texts is expected to give the empty distributor, then
                // Shanghai, then the CJK-named one, whose characters come after ASCII.
                string[] lists = m_app.ReceivedLists().Skip(before).OrderBy(l => l, StringComparer.Ordinal).ToArray();
                Assert.Equal(3, lists.Length);
                Assert.Contains("\"distributor\": \"\"", lists[0]);
                Assert.Contains("\"a.txt\"", lists[0]);
                Assert.Contains("\"distributor\": \"Shanghai\"", lists[1]);
                Assert.Contains("\"c.txt\"", lists[1]);
                Assert.Contains("\"d.txt\"", lists[1]);
                Assert.Contains("\"distributor\": \"北京\"", lists[2]);
                Assert.Contains("\"b.txt\"", lists[2]);
                // A folder with no subfolders is refused when one list per distributor is asked
                // for.
                Assert.Equal("所选文件夹中没有经销商子文件夹。", main.QueueFolder(Path.Combine(folder, "北京"), true));
                Directory.CreateDirectory(Path.Combine(folder, "empty"));
                // An empty folder is refused even when one list for the whole folder is asked for.
                Assert.Equal("所选文件夹中没有文件。", main.QueueFolder(Path.Combine(folder, "empty"), false));
            }
            BLLSpPCSCommon.GetBLLPCSClient().Logoff();
        }
    }
}
