/*
 * Shared xUnit collection fixture. It points the option storage at a new temporary folder, starts
 * a Python HTTP server script on a free local port, stores that server's address in the global
 * options, and waits until the server answers. Helpers read back the file lists the server saved
 * and find menu items and status text on forms. Dispose stops the server and deletes the folder.
 * Parallel test runs are turned off for the whole assembly, so tests that change the shared server
 * address run one at a time.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using LANTANIA.BLLFactory.Global;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LANTANIA.MultiFC.Tests
{
    /// <summary>
    /// Options in a new folder, and the server stand-in of stubs/ with user "alice", password "secret".
    /// </summary>
    public sealed class AppFixture : IDisposable
    {
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "multifc-tests-" + Guid.NewGuid().ToString("N"));
        public readonly string ServerAddress;
        private readonly Process m_server;

        public AppFixture()
        {
            // Set before the option object is touched below, so the config home is inside this
            // fixture's folder.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Folder, "config"));
            int port = FreePort();
            string stub = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/mfc_server.py"));
            // The arguments are the port, the folder where the server keeps its data
            // (ReceivedLists reads its lists subfolder), and the one user's name and password.
            m_server = Process.Start(new ProcessStartInfo("python3", $"\"{stub}\" {port} \"{Path.Combine(Folder, "server")}\" alice secret") { UseShellExecute = false });
            ServerAddress = $"http://localhost:{port}/";
            BLLSpGlobal.GetIGlobalOption().ServerAddress = ServerAddress;
            // Polls the info endpoint every 100 ms. The filter catches the first 100 failures (i =
            // 0 to 99), so after about ten seconds the 101st WebException escapes and the fixture
            // fails.
            for (int i = 0; ; i++)
            {
                try
                {
                    new WebClient().DownloadString(ServerAddress + "info");
                    break;
                }
                catch (WebException) when (i < 100)
                {
                    Thread.Sleep(100);
                }
            }
        }

        private static int FreePort()
        {
            // Port 0 lets the OS pick a free port. It is read and the listener is stopped, so the
            // server script can bind that port.
            var listener = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>The file lists that reached the stand-in, oldest first.</summary>
        public string[] ReceivedLists()
        {
            return Directory.GetFiles(Path.Combine(Folder, "server", "lists")).OrderBy(f => f).Select(File.ReadAllText).ToArray();
        }

        /// <summary>The menus and the items in them.</summary>
        public static ToolStripMenuItem[] MenuItems(Form form)
        {
            // Each top-level menu is followed by its direct drop-down items; separators and deeper
            // submenus are left out. Single throws unless exactly one MenuStrip is among the
            // form's direct controls.
            return form.Controls.OfType<MenuStrip>().Single().Items.OfType<ToolStripMenuItem>()
                .SelectMany(m => new[] { m }.Concat(m.DropDownItems.OfType<ToolStripMenuItem>())).ToArray();
        }

        public static ToolStripMenuItem MenuItem(Form form, string name)
        {
            return MenuItems(form).Single(i => i.Name == name);
        }

        public static string StatusText(Form form)
        {
            // Text of the first panel of the form's only StatusBar. It throws if there is no
            // StatusBar or more than one.
            return form.Controls.OfType<StatusBar>().Single().Panels[0].Text;
        }

        public void Dispose()
        {
            // The server is stopped and waited for before the delete, so nothing is still writing
            // into the folder.
            m_server.Kill();
            m_server.WaitForExit();
            Directory.Delete(Folder, true);
        }
    }

    /// <summary>
    /// Every class marked [Collection("App")] shares one AppFixture, created before its first test
    /// and disposed after its last.
    /// </summary>
    [CollectionDefinition("App")]
    public class AppCollection : ICollectionFixture<AppFixture>
    {
    }
}
