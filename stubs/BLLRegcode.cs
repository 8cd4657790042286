// Stand-in: the maker's registration-code scheme is not in the source. This check refuses every
// code, so the program always stays unregistered; no key exists for it.
using LANTANIA.IBLL.Common;

namespace LANTANIA.BLL.Common
{
    internal class BLLRegcode : IBLLRegcode
    {
        public bool VerifyRegcode(string regcode)
        {
            return false;
        }
    }
}
