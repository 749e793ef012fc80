/*
 * Supplies report-server credentials to the WebForms report viewer by building a Windows network
 * credential from three application settings. Impersonation and forms authentication both return
 * nothing, so the network credential is the only source.
 */
namespace RalbeRen
{
    using Microsoft.Reporting.WebForms;
    using System;
    using System.Configuration;
    using System.Net;
    using System.Security.Principal;
    public class ReportViewerCredentials : IReportServerCredentials
    {
        public WindowsIdentity ImpersonationUser
        {
            get
            {
                return null;
            }
        }
        public ICredentials NetworkCredentials
        {
            get
            {
                // The settings are read again on every get. Each key must be present and
                // non-empty, or a plain Exception is thrown before any credential is built.
                string userName = ConfigurationManager.AppSettings["UserName"];
                if (string.IsNullOrEmpty(userName))
                    throw new Exception("Missing user name from web.config file");

                string password = ConfigurationManager.AppSettings["Password"];
                if (string.IsNullOrEmpty(password))
                    throw new Exception("Missing password from web.config file");

                string domain = ConfigurationManager.AppSettings["Domain"];
                if (string.IsNullOrEmpty(domain))
                    throw new Exception("Missing domain from web.config file");

                return new NetworkCredential(userName, password, domain);
            }
        }
        /// <summary>
        /// Returns false and sets every output to null, so no forms cookie or user name and
        /// password pair is offered.
        /// </summary>
        public bool GetFormsCredentials(out Cookie authCookie, out string userName, out string password, out string authority)
        {
            authCookie = null;
            userName = null;
            password = null;
            authority = null;
            return false;
        }
    }
}
