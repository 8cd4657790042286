namespace LANTANIA.IBLL.Common
{
    public interface IBLLRegcode
    {
        bool VerifyRegcode(string regcode);
    }
}
