namespace LANTANIA.IBLL.PCSCommon
{
    /// <summary>
    /// The client of the MultiFC server at the options' server address. Calls throw a
    /// WebException when the server can't be reached.
    /// </summary>
    public interface IBLLPCSClient
    {
        /// <summary>The logged-in user, or null.</summary>
        string UserName { get; }

        /// <summary>Asks the server for its name.</summary>
        string Connect();

        /// <summary>False when the server refuses the user name or password.</summary>
        bool Login(string user, string password);

        void Logoff();

        /// <summary>False when the server refuses the old password.</summary>
        bool ChangePassword(string oldPassword, string newPassword);

        void SendFileList(string distributor, string[] fileNames);
    }
}
