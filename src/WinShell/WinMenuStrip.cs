using System.Windows.Forms;

namespace LANTANIA.WinShell.Controls
{
    public class WinMenuStrip : MenuStrip
    {
    }
}
