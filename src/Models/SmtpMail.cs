/*
 * Sends account and request mails by building an EmailEntity and posting it as JSON to a mail web
 * API whose base address comes from the EmailApi setting. The forgot-password, password-change and
 * forgot-username mails take their subject and body from the first template stored under the codes
 * FOR, CHG and USR. They then fill brace tokens with the person's name, AppName, WebRoot, a reset
 * link or the user name. The complaint confirmation uses fixed text instead. Each send method
 * returns false rather than throwing, whether the template is missing or the call fails.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.Entity.Core.Objects;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Reflection;
using System.Web;
using System.Web.Configuration;

namespace RalbeRen.Models
{
    public class SmtpMail
    {

        private readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Entity Framework context that supplies mail templates through GetMailTemplates; both
        /// constructors create one, and it is kept for the object's lifetime.
        /// </summary>
        private DC_AIMSEntities dbCtx;

        /// <summary>
        /// SMTP Server
        /// </summary>
        public string SmtpServer { get; set; }

        /// <summary>
        /// Sender's Email address
        /// </summary>
        public string SmtpFromEmail { get; set; }

        /// <summary>
        /// SMTP Application name
        /// </summary>
        public string AppName { get; set; }

        /// <summary>
        /// Comma (,) separated CC email ids
        /// </summary>
        public string ccmailids { get; set; }

        /// <summary>
        /// SMTP Server port
        /// </summary>
        public string SmtpPort { get; set; }

        public string userName { get; set; }

        public string passWord { get; set; }

        public string WebRoot { get; set; }

        public SmtpMail()
        {
            dbCtx = new DC_AIMSEntities();
            // SmtpServer, SmtpFromEmail, AppName and WebRoot come back null when their keys are
            // missing. SmtpUserName, SmtpPass and SmtpPort must be present, since calling ToString
            // on a missing one throws and construction fails.
            SmtpServer = WebConfigurationManager.AppSettings.Get("SmtpServer");
            SmtpFromEmail = WebConfigurationManager.AppSettings.Get("SmtpFromEmail");
            AppName = WebConfigurationManager.AppSettings.Get("AppName");
            userName = ConfigurationManager.AppSettings.Get("SmtpUserName").ToString();
            passWord = ConfigurationManager.AppSettings.Get("SmtpPass").ToString();
            SmtpPort = ConfigurationManager.AppSettings.Get("SmtpPort").ToString();
            WebRoot = ConfigurationManager.AppSettings["WebRoot"];
        }

        public SmtpMail(string sSmtpServer, string sMailSenderEmailId)
        {
            // Sets only the server and sender, so AppName and WebRoot stay null. String.Replace
            // with a null value deletes the token, so {ServiceManager} and {ServiceManagerUrl}
            // disappear from mails sent through this instance.
            SmtpServer = sSmtpServer;
            SmtpFromEmail = sMailSenderEmailId;
            if (dbCtx == null) dbCtx = new DC_AIMSEntities();
        }

        public bool SendForgotPasswordEmail(string Email, string Firstname, string Lastname, int userid, string Token)
        {
            // Starts true and becomes false only in the catch; a missing template returns false
            // before anything is sent.
            bool IsMailSent = true;

            try
            {
                // Templates are looked up by the code FOR; when several come back, only the first
                // is used.
                List<GetMailTemplates_Result> templateList = dbCtx.GetMailTemplates("FOR").ToList();
                if (templateList.Count() == 0) return false;

                string MailText = string.Empty;
                string MailSubjectexpirydays = string.Empty;

                GetMailTemplates_Result template = templateList.FirstOrDefault();
                MailText = template.Body;
                MailSubjectexpirydays = template.Subject;
                string RootUrl = ConfigurationManager.AppSettings["WebRootHome"];
                // Email and Token are URL-encoded so that characters such as /, = and + survive in
                // the query; for example, a token a/b= becomes a%2fb%3d.
                string Link = RootUrl + "/FrmResetPassword.aspx?E=" + HttpUtility.UrlEncode(Email) + "&Token=" + HttpUtility.UrlEncode(Token);
                // Replace swaps every occurrence and is case-sensitive, so a token spelled
                // differently in the template is left as written.
                MailSubjectexpirydays = MailSubjectexpirydays.Replace("{FirstName}", Firstname);
                MailSubjectexpirydays = MailSubjectexpirydays.Replace("{ServiceManager}", AppName);
                MailText = MailText.Replace("{FirstLastName}", Firstname + " " + Lastname);
                MailText = MailText.Replace("{Link}", Link);
                MailText = MailText.Replace("{ServiceManager}", AppName);

                EmailEntity entity = new EmailEntity();
                entity.Subject = MailSubjectexpirydays;
                entity.Body = MailText;
                entity.ToReceipent = Email;
                entity.Application = AppName;
                entity.FromEmail = SmtpFromEmail;
                entity.Code = "FOR";
                entity.Guid = string.Empty;
                entity.screenType = string.Empty;
                entity.PersonName = Firstname + " " + Lastname;
                // Any exception from here on, including an error status from the mail service,
                // lands in the catch, and the method returns false.
                SendEmailApi(entity);
            }
            catch (Exception exc)
            { IsMailSent = false; }

            return IsMailSent;
        }

        public bool SendPasswordChangeEmail(string Email, string Firstname, string Lastname, int userid)
        {
            bool IsMailSent = true;

            try
            {
                // Uses the code CHG; this mail carries no link or token, only the site root taken
                // from WebRoot.
                List<GetMailTemplates_Result> templateList = dbCtx.GetMailTemplates("CHG").ToList();
                if (templateList.Count() == 0) return false;

                string MailText = string.Empty;

                string MailSubjectexpirydays = string.Empty;
                GetMailTemplates_Result template = templateList.FirstOrDefault();
                MailText = template.Body;                
                MailSubjectexpirydays = template.Subject;
                var weburl = System.Web.HttpContext.Current.Request.Url.PathAndQuery;
                MailSubjectexpirydays = MailSubjectexpirydays.Replace("{FirstName}", Firstname);
                MailSubjectexpirydays = MailSubjectexpirydays.Replace("{ServiceManager}", AppName);
                MailText = MailText.Replace("{FirstLastName}", Firstname + " " + Lastname);                
                // WebRoot comes from the WebRoot setting, while the reset links in the other mails
                // use WebRootHome.
                MailText = MailText.Replace("{ServiceManagerUrl}", WebRoot);
                MailText = MailText.Replace("{ServiceManager}", AppName);

                EmailEntity entity = new EmailEntity();
                entity.Subject = MailSubjectexpirydays;
                entity.Body = MailText;
                entity.ToReceipent = Email;
                entity.Application = AppName;
                entity.FromEmail = SmtpFromEmail;
                entity.Code = "CHG";
                entity.Guid = string.Empty;
                entity.screenType = string.Empty;
                entity.PersonName = Firstname + " " + Lastname;
                SendEmailApi(entity);
            }
            catch (Exception exc)
            { IsMailSent = false; }

            return IsMailSent;
        }

        public bool SendForgotUsernameEmail(string Email, string Firstname, string Lastname, string Username, int userid, string Token)
        {
            bool IsMailSent = true;

            try
            {
                // Uses the code USR; it builds the same reset-password link as
                // SendForgotPasswordEmail and adds the user name.
                List<GetMailTemplates_Result> templateList = dbCtx.GetMailTemplates("USR").ToList();
                if (templateList.Count() == 0) return false;

                string MailText = string.Empty;

                string MailSubjectexpirydays = string.Empty;
                GetMailTemplates_Result template = templateList.FirstOrDefault();
                MailText = template.Body;
                
                MailSubjectexpirydays = template.Subject;
                string RootUrl = ConfigurationManager.AppSettings["WebRootHome"];
                string Link = RootUrl + "/FrmResetPassword.aspx?E=" + HttpUtility.UrlEncode(Email) + "&Token=" + HttpUtility.UrlEncode(Token);
                MailSubjectexpirydays = MailSubjectexpirydays.Replace("{FirstName}", Firstname);
                MailSubjectexpirydays = MailSubjectexpirydays.Replace("{ServiceManager}", AppName);
                MailText = MailText.Replace("{FirstLastName}", Firstname + " " + Lastname);
                MailText = MailText.Replace("{UserName}", Username);                
                MailText = MailText.Replace("{Link}", Link);
                MailText = MailText.Replace("{ServiceManager}", AppName);
                // The strings {ServiceManager} and {ServiceManagerUrl} don't overlap, so these two
                // replacements can run in either order.
                MailText = MailText.Replace("{ServiceManagerUrl}", WebRoot);

                EmailEntity entity = new EmailEntity();
                entity.Subject = MailSubjectexpirydays;
                entity.Body = MailText;
                entity.ToReceipent = Email;
                entity.Application = AppName;
                entity.FromEmail = SmtpFromEmail;
                entity.Code = "USR";
                entity.Guid = string.Empty;
                entity.screenType = string.Empty;
                entity.PersonName = Firstname + " " + Lastname;
                SendEmailApi(entity);
            }
            catch (Exception exc)
            { IsMailSent = false; }

            return IsMailSent;
        }

        /// <summary>
        /// Sends the confirmation mail for a created request
        /// </summary>
        /// <param name="Name"></param>
        /// <param name="Email"></param>
        /// <returns></returns>
        public bool SendComplaintEmail(string Name, string Email)
        {
            bool IsMailSent = true;

            try
            {
                string MailText = string.Empty;
                string MailSubject = string.Empty;
                MailSubject = "FindMyTowedCar";
                // Only the name is HTML-encoded, because it goes straight into markup; a name
                // containing < appears as &lt;.
                MailText = "Dear " + HttpUtility.HtmlEncode(Name) + ",<br><br>";
                MailText += "Your Request has been successfully created.<br>";
                MailText += "Your request will be processed soon.<br><br>";
                MailText += "Thanking You";
                var weburl = System.Web.HttpContext.Current.Request.Url.PathAndQuery;
                EmailEntity entity = new EmailEntity();
                entity.Subject = MailSubject;
                entity.Body = MailText;
                entity.ToReceipent = Email;
                entity.Application = AppName;
                entity.FromEmail = SmtpFromEmail;
                // No template code is sent with this mail, since its text is built here and not
                // taken from a template.
                entity.Code = string.Empty;
                entity.Guid = string.Empty;
                entity.screenType = string.Empty;
                entity.PersonName = Name;
                SendEmailApi(entity);
            }
            catch (Exception exc)
            { IsMailSent = false; }

            return IsMailSent;
        }

        /// <summary>
        /// Add inline css to unstyled internal css
        /// </summary>
        /// <param name="MailBody"></param>
        /// <returns></returns>
        private string AddInlineCSSContent(string MailBody)
        {
            MailBody = MailBody.Replace("<table>", "<table style=\"background-color:#fff;border-collapse:collapse; border-color: #0044cc #0044cc #002a80; border-color: rgba(0, 0, 0, 0.1) rgba(0, 0, 0, 0.1) rgba(0, 0, 0, 0.25);  padding: 10px; border:1px solid #000; font: 15px calibri, sans-serif;\">");
            MailBody = MailBody.Replace("<th>", "<th style=\"background-color:#006dcc;color:white;width:auto; white-space:nowrap; border-color: #0044cc #0044cc #002a80;  border:1px solid #000;  border-color: rgba(0, 0, 0, 0.1) rgba(0, 0, 0, 0.1) rgba(0, 0, 0, 0.25);\">");
            MailBody = MailBody.Replace("<td>", "<td style=\"padding:5px;border:1px solid #000; border-color: #0044cc #0044cc #002a80; border-color: rgba(0, 0, 0, 0.1) rgba(0, 0, 0, 0.1) rgba(0, 0, 0, 0.25); white-space:nowrap;text-align: justify;\">");

            return MailBody;
        }

        /// <summary>
        /// Blocks until the POST finishes, waiting up to three minutes. Network errors, an error
        /// status from the mail service and a missing EmailApi setting throw to the caller.
        /// </summary>
        private void SendEmailApi(EmailEntity entity)
        {
            SmtpMail obj1 = new SmtpMail();
            var emailApi = ConfigurationManager.AppSettings["EmailApi"];
            var client = new HttpClient();
            // The relative route api/email/sendemail is joined to this base by Uri rules: if the
            // base path doesn't end in a slash, its last segment is replaced.
            client.BaseAddress = new Uri(emailApi);
            client.Timeout = TimeSpan.FromMinutes(3);
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            // Serializes the entity into a JSON request body; Result then holds the calling thread
            // until the response arrives.
            var requestInfo = client.PostAsJsonAsync("api/email/sendemail", entity);
            requestInfo.Result.EnsureSuccessStatusCode();
            string resultContent = requestInfo.Result.Content.ReadAsStringAsync().Result;
        }
    }
}
