using LANTANIA.BLL.PCSCommon;
using LANTANIA.BLLFactory.Global;
using LANTANIA.IBLL.PCSCommon;

namespace LANTANIA.BLLFactory.PCSCommon
{
    public static class BLLSpPCSCommon
    {
        private static IBLLPCSClient s_ipc;

        /// <summary>
        /// The one client of the server, which holds the login session.
        /// </summary>
        public static IBLLPCSClient GetBLLPCSClient()
        {
            if (s_ipc == null)
            {
                s_ipc = new PCSClient(BLLSpGlobal.GetIGlobalOption());
            }
            return s_ipc;
        }
    }
}
