namespace LANTANIA.MultiFC.Interface
{
    /// <summary>
    /// Implemented by the main form, so that the register dialog can refresh it.
    /// </summary>
    public interface IRegiterInfo
    {
        void InitRegisterStatus();
    }
}
