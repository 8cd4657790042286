using LANTANIA.BLL.Common;
using LANTANIA.IBLL.Common;

namespace LANTANIA.BLLFactory.Common
{
    public static class BLLSpCommon
    {
        public static IBLLRegcode GetBLLRegcode()
        {
            return new BLLRegcode();
        }
    }
}
