/*
 * Checks a CorpusAuth header of the form user:password on every request before the request is
 * passed to the inner handler. The last path segment picks the branch. For Register, only the
 * password is verified. For any other non-empty segment, the principal also gets the user id from
 * the lookup. Both branches read the stored hash through the Mob_ValidateUser stored procedure on
 * the UploadConnection connection string and compare it with Crypto.VerifyHashedPassword. A
 * failure returns a 400 response from requestCancel, and success continues to base.SendAsync.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Net.Http.Headers;
using System.Security.Principal;
using System.Security.Claims;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using System.Web.Http;
using System.Linq;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Configuration;
using System.Web.Helpers;
using System.Data;
using RalbeRen.Controllers;
using log4net;
using log4net.Config;
namespace RalbeRen
{
    public class ApplicationAuthenticationHandler : DelegatingHandler
    {   
        /// <summary>
        /// These are the plain-text bodies of the 400 responses. InvalidToken covers an unknown
        /// user or a wrong password. MissingToken covers an absent header or a Register token that
        /// does not split into exactly two parts.
        /// </summary>
        private const string InvalidToken = "Invalid Authorization-Token";
        private const string MissingToken = "Missing Authorization-Token";
        private ILog log = LogManager.GetLogger(typeof(ApplicationAuthenticationHandler));
        /// <summary>
        /// Returns either a completed task holding a 400 response, which stops the request here, or
        /// the inner handler's task from base.SendAsync.
        /// </summary>
        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            try
            {
                IEnumerable<string> token = null;
                // The header may carry several values, but only the first is read in each branch
                // below.
                if (request.Headers.TryGetValues("CorpusAuth", out token))
                {
                    // AbsolutePath leaves out the query string, so /api/Devices/Register?x=1 still
                    // ends in the segment Register.
                    string requestUrl = request.RequestUri.AbsolutePath;
                    string[] requestUrlList = requestUrl.Split('/');
                    string requestRoute = "";
                    // For /api/Devices/Register the split gives "", "api", "Devices" and
                    // "Register", and the last element is taken. A path ending in '/' leaves an
                    // empty segment, which skips both branches below.
                    if (requestUrlList.Length > 0) { requestRoute = requestUrlList[requestUrlList.Length - 1]; }
                    // The comparison is case-sensitive, so a path ending in "register" goes to the
                    // general branch instead.
                    if (requestRoute == "Register")
                    {
                        // A token of "user1:pass1" gives two parts. A password that contains ':'
                        // gives three or more parts and is answered with MissingToken.
                        string[] apiToken = token.First().Split(':');
                        if (apiToken.Length == 2)
                        {
                            string apiUser = apiToken[0];
                            string apiPass = apiToken[1];

                            bool boolresults = false;
                            string connection = ConfigurationManager.ConnectionStrings["UploadConnection"].ConnectionString;
                            DataTable result = new DataTable();

                            using (SqlConnection conn = new SqlConnection(connection))
                            {
                                // The stored procedure takes only the user name. The password is
                                // never sent to the database; it is checked in code against the
                                // returned hash.
                                SqlDataAdapter sa = new SqlDataAdapter("Mob_ValidateUser", conn);
                                sa.SelectCommand.CommandType = CommandType.StoredProcedure;
                                sa.SelectCommand.Parameters.Add("@Username", SqlDbType.VarChar).Value = apiUser;
                                // Fill opens and closes the connection itself, so the connection
                                // never needs an explicit Open call.
                                sa.Fill(result);
                                // No row means the user name is unknown.
                                if (result.Rows.Count == 0)
                                {
                                    
                                    log.Info("Registration Failure");
                                    log.Info("APPID:" + apiUser);
                                    return requestCancel(request, cancellationToken, InvalidToken);
                                }
                                // Only the password column of the first row is compared, and it
                                // must hold a hash in the format that Crypto.HashPassword
                                // produces.
                                boolresults = Crypto.VerifyHashedPassword(result.Rows[0]["password"].ToString(), apiPass);
                                if (boolresults)
                                {
                                    var claim = new Claim("http://schemas.xmlsoap.org/ws/2005/05/identity/claims/name", apiUser);
                                    var identity = new ClaimsIdentity(new Claim[] { claim }, "Username");
                                    var principal = new ClaimsPrincipal(identity);
                                    // Both the thread principal and the HttpContext user are set,
                                    // so code reading either one sees the same identity.
                                    // HttpContext.Current is null outside ASP.NET hosting.
                                    Thread.CurrentPrincipal = principal;
                                    if (HttpContext.Current != null) { HttpContext.Current.User = principal; }
                                }
                                else
                                {
                                    log.Info("Registration Failure Incorrect Password");
                                    log.Info("APPID:" + apiUser);
                                    return requestCancel(request, cancellationToken, InvalidToken);
                                }
                            }
                        }
                        else { return requestCancel(request, cancellationToken, MissingToken); }
                    }
                    else if (requestRoute != "")
                    {
                        //var token for Authentication: user name and password, as for Register.
                        string[] apiToken = token.First().Split(':');
                        // Unlike Register, this branch checks the token's length inside the
                        // condition further down, after the lookup has run.
                        string apiUser = apiToken[0];
                        bool boolresults = false;
                        string connection = ConfigurationManager.ConnectionStrings["UploadConnection"].ConnectionString;
                        DataTable result = new DataTable();

                        using (SqlConnection conn = new SqlConnection(connection))
                        {
                            SqlDataAdapter sa = new SqlDataAdapter("Mob_ValidateUser", conn);
                            sa.SelectCommand.CommandType = CommandType.StoredProcedure;
                            sa.SelectCommand.Parameters.Add("@Username", SqlDbType.VarChar).Value = apiUser;
                            sa.Fill(result);
                            // The order of the || tests matters. Testing Rows.Count first keeps
                            // Rows[0] from being read on an empty result. Testing Length before
                            // apiToken[1] keeps a token without ':' from being indexed past its
                            // end.
                            if (result.Rows.Count == 0 || apiToken.Length != 2 || !Crypto.VerifyHashedPassword(result.Rows[0]["password"].ToString(), apiToken[1]))
                            {
                                log.Info("Authentication Failure1");
                                log.Info("APPID:" + apiUser);
                                return requestCancel(request, cancellationToken, InvalidToken);
                            }

                            var claim = new Claim("http://schemas.xmlsoap.org/ws/2005/05/identity/claims/name", apiUser);
                            // The User_Id column of the same row becomes a NameIdentifier claim,
                            // which downstream code can read to get the numeric user id.
                            var userId = new Claim(ClaimTypes.NameIdentifier, result.Rows[0]["User_Id"].ToString());
                            var identity = new ClaimsIdentity(new Claim[] { claim, userId }, "Username");
                            var principal = new ClaimsPrincipal(identity);
                            Thread.CurrentPrincipal = principal;                            
                            if (HttpContext.Current != null) { HttpContext.Current.User = principal; }
                        }
                    }

                }
                else
                {
                    // No CorpusAuth header at all: the request is stopped with MissingToken.
                    return requestCancel(request, cancellationToken, MissingToken);
                }
            }
            catch (Exception ex)
            {
                string msg = ex.Message;
            }
            return base.SendAsync(request, cancellationToken);
        }

        /// <summary>
        /// Builds a 400 Bad Request with the message as a plain-text body. It wraps the response in
        /// a completed task so SendAsync can return it without calling the inner handler. The
        /// cancellationToken is not used.
        /// </summary>
        private Task<HttpResponseMessage> requestCancel(HttpRequestMessage request, CancellationToken cancellationToken, string message)
        {
            HttpResponseMessage response = new HttpResponseMessage();
            // CreateResponse ties the response to the request it answers.
            response = request.CreateResponse(HttpStatusCode.BadRequest);
            response.Content = new StringContent(message);
            return Task.FromResult(response);
        }
    }
}
