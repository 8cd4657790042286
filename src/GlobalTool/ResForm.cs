using System;
using System.Windows.Forms;
using LANTANIA.MultiFC.Properties;

namespace LANTANIA.GlobalTool
{
    /// <summary>
    /// A form whose texts come from the program's string resources.
    /// </summary>
    public class ResForm : Form
    {
        /// <summary>
        /// Returns the string resource named "&lt;form class&gt;_&lt;tag&gt;".
        /// </summary>
        protected string GetString(Enum tag)
        {
            return Resources.ResourceManager.GetString(GetType().Name + "_" + tag);
        }
    }
}
