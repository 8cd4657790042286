using System;
using System.Collections.Specialized;
using System.Net;
using System.Text;
using LANTANIA.IBLL.Global;
using LANTANIA.IBLL.PCSCommon;

namespace LANTANIA.BLL.PCSCommon
{
    /// <summary>
    /// Talks HTTP to the MultiFC server: form posts, plain-text answers, refusals as 401 or 403.
    /// </summary>
    internal class PCSClient : IBLLPCSClient
    {
        private readonly IGlobalOption m_igo;
        private string m_sToken;

        internal PCSClient(IGlobalOption igo)
        {
            m_igo = igo;
        }

        public string UserName { get; private set; }

        private string Call(string sAction, NameValueCollection nvcForm)
        {
            using (WebClient wc = new WebClient())
            {
                wc.Encoding = Encoding.UTF8;
                Uri uri = new Uri(new Uri(m_igo.ServerAddress), sAction);
                if (nvcForm == null)
                {
                    return wc.DownloadString(uri);
                }
                nvcForm["token"] = m_sToken ?? string.Empty;
                return Encoding.UTF8.GetString(wc.UploadValues(uri, nvcForm));
            }
        }

        private static bool IsRefused(WebException ex, HttpStatusCode code)
        {
            HttpWebResponse response = ex.Response as HttpWebResponse;
            return response != null && response.StatusCode == code;
        }

        public string Connect()
        {
            return Call("info", null);
        }

        public bool Login(string user, string password)
        {
            try
            {
                m_sToken = Call("login", new NameValueCollection { { "user", user }, { "password", password } });
            }
            catch (WebException ex) when (IsRefused(ex, HttpStatusCode.Unauthorized))
            {
                return false;
            }
            UserName = user;
            return true;
        }

        public void Logoff()
        {
            try
            {
                Call("logoff", new NameValueCollection());
            }
            finally
            {
                m_sToken = null;
                UserName = null;
            }
        }

        public bool ChangePassword(string oldPassword, string newPassword)
        {
            try
            {
                Call("password", new NameValueCollection { { "old", oldPassword }, { "new", newPassword } });
            }
            catch (WebException ex) when (IsRefused(ex, HttpStatusCode.Forbidden))
            {
                return false;
            }
            return true;
        }

        public void SendFileList(string distributor, string[] fileNames)
        {
            Call("filelist", new NameValueCollection { { "distributor", distributor }, { "files", string.Join("\n", fileNames) } });
        }
    }
}
