/*
 * Keeps a login, password and domain fixed at construction and gives them to the ReportViewer as a
 * Windows network credential, with no impersonation and no forms login.
 */
namespace RalbeRen
{
    using Microsoft.Reporting.WebForms;
    using System.Net;
    using System.Security.Principal;
    /// <summary>
    /// Supplies the report server account given by the caller as network credentials.
    /// </summary>
    public class CustomReportCredentials : IReportServerCredentials
    {
        private readonly string login;
        private readonly string password;
        private readonly string domain;

        public CustomReportCredentials(string login, string password, string domain)
        {
            this.login = login;
            this.password = password;
            this.domain = domain;
        }

        public WindowsIdentity ImpersonationUser
        {
            // Null tells the viewer to reach the report server without impersonating a Windows
            // identity.
            get { return null; }
        }

        public ICredentials NetworkCredentials
        {
            // A new NetworkCredential is built from the three stored fields on each read of this
            // property.
            get { return new NetworkCredential(login, password, domain); }
        }

        public bool GetFormsCredentials(out Cookie authCookie, out string userName, out string password, out string authority)
        {
            authCookie = null;
            userName = null;
            password = null;
            authority = null;
            // Returning false with every out value set to null tells the viewer that forms
            // authentication is not used, so only NetworkCredentials applies.
            return false;
        }
    }
}
