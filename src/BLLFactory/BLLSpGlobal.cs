using System;
using System.IO;
using LANTANIA.BLL.Global;
using LANTANIA.IBLL.Global;

namespace LANTANIA.BLLFactory.Global
{
    public static class BLLSpGlobal
    {
        private static IGlobalOption s_igo;

        /// <summary>
        /// The options in the user's application-data folder.
        /// </summary>
        public static IGlobalOption GetIGlobalOption()
        {
            if (s_igo == null)
            {
                s_igo = new GlobalOption(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                    "LANTANIA", "MultiFC", "Options.xml"));
            }
            return s_igo;
        }
    }
}
