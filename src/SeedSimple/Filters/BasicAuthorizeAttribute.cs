/*
 * Web API authorization filter that reads an HTTP Basic Authorization header, decodes the user
 * name and password, and checks them against a stored password hash. The calls chain downward:
 * OnAuthorization calls Authenticate, Authenticate calls GetUserNameAndPassword, and that calls
 * GetCredentials. A failure sets actionContext.Response, which stops the action from running.
 * Authenticate sets 400 or 403, but OnAuthorization then replaces it with 401, so a rejected
 * request ends with 401. The attribute can be put on classes or methods, repeated, and inherited.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Security.Claims;
using System.Security.Principal;
using System.Web;
using System.Net.Http.Headers;
using System.Web.Http;
using System.Web.Http.Controllers;

using System.Data.SqlClient;
using Dapper;
using System.Data;
using WebMatrix.WebData;
using System.Web.Http.Results;
using System.Net.Http.Formatting;
using RalbeRen.Controllers;
using log4net;
namespace SeedSimple.Filters
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method,
    Inherited = true, AllowMultiple = true)]

    public class BasicAuthorizeAttribute : AuthorizeAttribute
    {
        /// <summary>
        /// Log entries from this filter are written under the HDFilesController logger name, not
        /// under this class's name.
        /// </summary>
        private ILog log = LogManager.GetLogger(typeof(HDFilesController));
        private string DecodeFrom64(string encodedData)
        {
            byte[] encodedDataAsBytes = System.Convert.FromBase64String(encodedData);
            string returnValue = System.Text.ASCIIEncoding.ASCII.GetString(encodedDataAsBytes);
            return returnValue;
        }

        /// <summary>
        /// Decodes the Basic parameter from Base64 as ISO-8859-1 and splits it on every ':'. For
        /// user1:pa:ss the array has three elements, and the caller uses only the first two. A
        /// value that is not Base64 throws FormatException, which the caller's inner catch handles.
        /// </summary>
        private string[] GetCredentials(AuthenticationHeaderValue authHeader)
        {
            string authToken = authHeader.Parameter;
            Encoding encoding = Encoding.GetEncoding("iso-8859-1");
            string decodedToken = encoding.GetString(Convert.FromBase64String(authToken));
            string[] userNamePasswordArray = decodedToken.Split(new char[] { ':' });
            return userNamePasswordArray;
        }

        /// <summary>
        /// Picks the check in Authenticate: basic verifies the password hash, and cookie uses the
        /// WebSecurity login state.
        /// </summary>
        private enum AuthType
        {
            basic,
            cookie
        }

        /// <summary>
        /// Returns true only when the scheme is Basic, in any letter case, and its parameter is
        /// non-blank and decodes into at least two parts. Otherwise the result is false and the
        /// user name and password are left empty.
        /// </summary>
        private bool GetUserNameAndPassword(HttpActionContext actionContext, out string username, out string password, out AuthType authType)
        {
            log.Info("Starting GetUserNameAndPassword method...");
            authType = AuthType.basic;
            bool result = false;
            username = string.Empty;
            password = string.Empty;

            try
            {
                var authInfo = actionContext.Request.Headers.Authorization;
                if (authInfo != null)
                {
                    try
                    {
                        if (authInfo.Scheme.Equals("basic", StringComparison.OrdinalIgnoreCase)
                        && !string.IsNullOrWhiteSpace(authInfo.Parameter))
                        {
                            string[] credentials = GetCredentials(authInfo);
                            // A decoded value without ':' gives a one-element array. Reading
                            // credentials[1] then throws, the catch below handles it, and the
                            // result stays false.
                            string uname = credentials[0];
                            string pwd = credentials[1];
                            username = uname;
                            password = pwd;

                            result = true;
                        }
                    }
                    catch (Exception ex)
                    {
                        StringBuilder strError = new StringBuilder();
                        strError.Append("Date/Time of Exception :" + DateTime.Now.ToString());
                        strError.AppendLine(" Method: GetUserNameAndPassword");
                        strError.AppendLine("Error1:");
                        strError.Append(ex.Message);
                        log.Error(strError);
                        result = false;
                    }
                }
                else
                {
                    StringBuilder strError = new StringBuilder();
                    strError.Append("Date/Time of Exception :" + DateTime.Now.ToString());
                    strError.AppendLine(" Method: GetUserNameAndPassword(Auth Else block)");

                    // GetValues throws when no Authorization header exists at all. In that case
                    // the outer catch logs it and the result stays false.
                    IEnumerable<string> headerNames = actionContext.Request.Headers.GetValues("Authorization");
                    strError.AppendLine(headerNames.FirstOrDefault());


                    log.Error(strError);
                    result = false;
                }
            }
            catch (Exception e)
            {
                StringBuilder strError = new StringBuilder();
                strError.Append("Date/Time of Exception :" + DateTime.Now.ToString());
                strError.AppendLine(" Method: GetUserNameAndPassword");
                strError.AppendLine("Error2:");
                strError.Append(e.Message);
                log.Error(strError);
            }

            return result;
        }

        /// <summary>
        /// Returns true only for a verified user. The user name comes back through the out
        /// parameter even when the check fails.
        /// </summary>
        private bool Authenticate(HttpActionContext actionContext, out string username)
        {
            bool result = false;
            username = string.Empty;
            string password = string.Empty;
            AuthType authType;
            if (GetUserNameAndPassword(actionContext, out username, out password, out authType))
            {

                if (authType == AuthType.basic)
                {
                    // Looks up the user by name through the entity context's Mob_ValidateUser
                    // result and takes the first row. An unknown user, which gives a null row, and
                    // a hash mismatch both end in the else branch.
                    var user = new RalbeRen.DC_AIMSEntities().Mob_ValidateUser(username).FirstOrDefault();
                    if (user != null && System.Web.Helpers.Crypto.VerifyHashedPassword(user.password, password))
                    {
                        StringBuilder strError = new StringBuilder();
                        strError.Append("Date/Time of Exception :" + DateTime.Now.ToString());
                        strError.AppendLine("Method: Authenticate");
                        strError.AppendLine("Parameters:username" + username);
                        log.Error(strError);
                        result = true;
                    }
                    else
                    {
                        StringBuilder strError = new StringBuilder();
                        strError.Append("Date/Time of Exception :" + DateTime.Now.ToString());
                        strError.AppendLine("Method: Authenticate");
                        strError.AppendLine("Parameters:username" + username);
                        strError.Append(HttpStatusCode.Forbidden);
                        log.Error(strError);
                        // This 403 is later replaced by the 401 set in OnAuthorization.
                        actionContext.Response = new HttpResponseMessage(HttpStatusCode.Forbidden);
                    }
                }
                else
                {
                    // In cookie mode, the result comes from WebSecurity.IsAuthenticated and the
                    // name from WebSecurity.CurrentUserName, with no password check.
                    if (WebSecurity.IsAuthenticated) result = true;
                    username = WebSecurity.CurrentUserName;
                }
            }
            else
            {
                StringBuilder strError = new StringBuilder();
                strError.Append("Date/Time of Exception :" + DateTime.Now.ToString());
                strError.AppendLine("Method: Authenticate");
                strError.Append(HttpStatusCode.BadRequest);
                log.Error(strError);
                actionContext.Response = new HttpResponseMessage(HttpStatusCode.BadRequest);
            }

            return result;
        }

        /// <summary>
        /// Returns true for any user name and does not read its argument, so every authenticated
        /// user passes.
        /// </summary>
        private bool isAuthorized(string username)
        {
            bool result = true;

            return result;
        }



        /// <summary>
        /// Leaving actionContext.Response null lets the action run, and setting it ends the request
        /// with that response. base.OnAuthorization is not called, so the base attribute's user and
        /// role checks are not applied.
        /// </summary>
        public override void OnAuthorization(HttpActionContext actionContext)
        {
            string username;
            if (Authenticate(actionContext, out username))
            {
                if (!isAuthorized(username))
                {
                    StringBuilder strError = new StringBuilder();
                    strError.Append("Date/Time of Exception :" + DateTime.Now.ToString());
                    strError.AppendLine("Method: OnAuthorization");
                    strError.Append(HttpStatusCode.MultipleChoices);
                    log.Error(strError);
                    actionContext.Response = new HttpResponseMessage(HttpStatusCode.MultipleChoices);
                }
            }
            else
            {
                StringBuilder strError = new StringBuilder();
                strError.Append("Date/Time of Exception :" + DateTime.Now.ToString());
                strError.AppendLine("Method: OnAuthorization");
                strError.Append(HttpStatusCode.Unauthorized);
                log.Error(strError);
                // This replaces the 400 or 403 already set inside Authenticate.
                actionContext.Response = new HttpResponseMessage(HttpStatusCode.Unauthorized);
            }
        }
    }
}
