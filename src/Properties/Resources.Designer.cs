using System.Drawing;
using System.Resources;

namespace LANTANIA.MultiFC.Properties
{
    /// <summary>
    /// The program's resources (Resources.resx).
    /// </summary>
    internal static class Resources
    {
        internal static readonly ResourceManager ResourceManager =
            new ResourceManager("LANTANIA.MultiFC.Properties.Resources", typeof(Resources).Assembly);

        internal static Bitmap Application
        {
            get { return (Bitmap)ResourceManager.GetObject("Application"); }
        }
    }
}
