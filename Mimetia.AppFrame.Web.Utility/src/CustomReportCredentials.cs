/*
 * Supplies credentials to a ReportViewer web control for its report server: a fixed Windows user
 * and password, taken from appSettings or passed to the constructor. They are sent as network
 * credentials, with no impersonation and no forms login.
 */
using System;
using Microsoft.Reporting.WebForms;
using System.Security.Principal;
using System.Net;
using System.Configuration;

namespace Mimetia.AppFrame.Web.Utility
{
    [Serializable]
    public class CustomReportCredentials : IReportServerCredentials
    {
        private string _UserName;
        private string _PassWord;
        private string _DomainName;

        public CustomReportCredentials()
        {
            // AppSettingsReader.GetValue throws when a key is absent, so RpsUserName, RpsUserPwd
            // and RpsDomainName must all exist, though they may be empty.
            AppSettingsReader reader = new AppSettingsReader();
            _UserName = (string)reader.GetValue("RpsUserName", typeof(string));
            _PassWord = (string)reader.GetValue("RpsUserPwd", typeof(string));
            _DomainName = (string)reader.GetValue("RpsDomainName", typeof(string));
        }

        public CustomReportCredentials(string UserName, string PassWord, string DomainName)
        {
            _UserName = UserName;
            _PassWord = PassWord;
            _DomainName = DomainName;
        }

        public WindowsIdentity ImpersonationUser
        {
            get
            {
                // Null tells the viewer not to impersonate a Windows user.
                return null;
            }
        }

        public ICredentials NetworkCredentials
        {
            get
            {
                // An empty user or password gives null, so no explicit credentials are sent. An
                // empty domain gives a credential without a domain.
                if (string.IsNullOrEmpty(_UserName) || string.IsNullOrEmpty(_PassWord))
                    return null;
                else if (string.IsNullOrEmpty(_DomainName))
                    return new NetworkCredential(_UserName, _PassWord);
                else
                    return new NetworkCredential(_UserName, _PassWord, _DomainName);
            }
        }

        public bool GetFormsCredentials(out Cookie authCookie, out string user, out string password, out string authority)
        {
            authCookie = null;
            user = password = authority = null;
            // False tells the viewer not to use forms authentication; every out value is set to
            // null first.
            return false;
        }
    }
}
