namespace LANTANIA.IBLL.Global
{
    /// <summary>
    /// The program's saved options: licence, trial and the server address.
    /// </summary>
    public interface IGlobalOption
    {
        /// <summary>The licensee, or a word that says the program is not registered.</summary>
        string GetLicensedInfo(ref string company);

        void SetLicensedInfo(string user, string regcode);

        /// <summary>The saved registration code, verified at start.</summary>
        string Regcode { get; }

        /// <summary>The days left of the trial, or that it has ended.</summary>
        string GetRegisterNotify();

        /// <summary>The MultiFC server's address; setting it saves the options.</summary>
        string ServerAddress { get; set; }
    }
}
