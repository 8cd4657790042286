using System;
using System.Globalization;
using System.IO;
using System.Xml.Linq;
using LANTANIA.GlobalTool.Product;
using LANTANIA.IBLL.Global;
using LANTANIA.MultiFC.Properties;

namespace LANTANIA.BLL.Global
{
    /// <summary>
    /// The options, kept in one small XML file.
    /// </summary>
    internal class GlobalOption : IGlobalOption
    {
        private const int TRIAL_DAYS = 30;
        private const string DATE_FORMAT = "yyyy-MM-dd";
        private const string DEFAULT_SERVER_ADDRESS = "http://localhost:8765/";

        private readonly string m_sFile;
        private readonly XElement m_xeOptions;

        internal GlobalOption(string file)
        {
            m_sFile = file;
            m_xeOptions = File.Exists(file) ? XElement.Load(file) : new XElement("Options");
            // The trial counts from the first run.
            if (Get("FirstRun") == null)
            {
                Set("FirstRun", DateTime.Today.ToString(DATE_FORMAT, CultureInfo.InvariantCulture));
            }
        }

        private static string GetString(string tag)
        {
            return Resources.ResourceManager.GetString("GlobalOption_" + tag);
        }

        private string Get(string name)
        {
            return (string)m_xeOptions.Element(name);
        }

        private void Set(string name, string value)
        {
            m_xeOptions.SetElementValue(name, value);
            Directory.CreateDirectory(Path.GetDirectoryName(m_sFile));
            m_xeOptions.Save(m_sFile);
        }

        public string GetLicensedInfo(ref string company)
        {
            return ProductInfo.Registered ? Get("LicensedUser") : GetString("Unregistered");
        }

        public void SetLicensedInfo(string user, string regcode)
        {
            Set("LicensedUser", user);
            Set("Regcode", regcode);
        }

        public string Regcode
        {
            get { return Get("Regcode"); }
        }

        public string GetRegisterNotify()
        {
            DateTime dtFirstRun;
            int nDaysLeft = 0;
            // An unreadable or future first-run date gives no trial days.
            if (DateTime.TryParseExact(Get("FirstRun"), DATE_FORMAT, CultureInfo.InvariantCulture, DateTimeStyles.None, out dtFirstRun)
                && dtFirstRun <= DateTime.Today)
            {
                nDaysLeft = TRIAL_DAYS - (DateTime.Today - dtFirstRun).Days;
            }
            return nDaysLeft > 0 ? string.Format(GetString("TrialDaysLeft"), nDaysLeft) : GetString("TrialEnded");
        }

        public string ServerAddress
        {
            get { return Get("ServerAddress") ?? DEFAULT_SERVER_ADDRESS; }
            set { Set("ServerAddress", value); }
        }
    }
}
