/*
 * Authenticates mobile users and starts password recovery. POST HTML-encodes the user name and
 * rejects it if certain characters remain. It then looks the user up through FI_ValidateUsers and
 * checks the sent password against the stored hash, returning a RegUser whose ids are -2 on any
 * failure. ForgotPassword hands off to SendToken, which stores a random token for the user, emails
 * it and reports the outcome as an integer code.
 */
using RalbeRen.Models;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Helpers;
using System.Web.Http;
using System.Web.Mvc;
using System.Web.Security.AntiXss;
using System.Text.RegularExpressions;

namespace RalbeRen.Controllers
{
    public class RegisterController : ApiController
    {
        private log4net.ILog log = log4net.LogManager.GetLogger(typeof(RegisterController));
        [System.Web.Http.HttpPost]
        [ValidateInput(true)]
        public RegUser POST(UserCreds cred)
        {

            RegUser Reg = null;
            try
            {
                log.Info("Hello RegUser");
                log.Info("Cred " + cred);
                // A null cred or UserName throws here and ends in the catch with the Invalid User
                // result.
                log.Info("Cred User " + cred.UserName);

                // Encoding runs before the character check, so any character the encoder turns
                // into an entity such as &lt; leaves & and ; in the string, and the name then
                // fails the test below. A name like jsmith passes unchanged.
                string sanitizedUserName = AntiXssEncoder.HtmlEncode(cred.UserName.ToString(), false);

                Regex badchars = new Regex(@"[<>{}\[\];\&]", RegexOptions.IgnoreCase | RegexOptions.Compiled);
                MatchCollection match = badchars.Matches(sanitizedUserName);
                if (match.Count == 0)
                {
                    DC_AIMSEntities dbCtx = new DC_AIMSEntities();
                    List<Users> UserList = dbCtx.FI_ValidateUsers(cred.UserName, cred.Password, cred.Pin).ToList();
                    // First throws when the procedure returns no row, and the catch then reports
                    // Invalid User, the same result as a wrong password.
                    Users u = UserList.First();
                    // The hash stored in the row is checked against the plain password sent by the
                    // caller; only a match yields the user's real ids.
                    bool isValidPass = Crypto.VerifyHashedPassword(u.Password, cred.Password);
                    if (isValidPass)
                    {
                        Reg = new RegUser(u.UserId, u.RoleId, "Success", u.WreckerId);
                    }
                    else
                    {
                        Reg = new RegUser(-2, -2, "Invalid User", 0);
                    }
                }
                else
                {
                    Reg = new RegUser(-2, -2, "Failure: Wrong input Format.", 0);
                }
            }
            catch (Exception e)
            {
                log.Info(e.Message);
                log.Info("Hello RegUser Invalid User");
                Reg = new RegUser(-2, -2, "Invalid User", 0);
            }
            return Reg;
        }

        [System.Web.Http.HttpPost]
        [ValidateInput(true)]
        [System.Web.Http.Route("api/Register/SendToken")]
        public int ForgotPassword(string UserName)
        {
            return SendToken(UserName);
        }

        /// <summary>
        /// Returns 1 when the mail was sent, 0 when it was not, -2 when no user matched and -1 on
        /// any exception.
        /// </summary>
        private int SendToken(string UserName)
        {
            int retVal = 0;
            try
            {
                DC_AIMSEntities dbCtx = new DC_AIMSEntities();
                List<Mob_ValidateUser_Result> Lstuserdetailsfromdb = dbCtx.Mob_ValidateUser(UserName).ToList();

                if (Lstuserdetailsfromdb != null)
                {
                    if (Lstuserdetailsfromdb.Count > 0)
                    {
                        Mob_ValidateUser_Result user = Lstuserdetailsfromdb.FirstOrDefault();
                        System.Security.Cryptography.RandomNumberGenerator rng = new System.Security.Cryptography.RNGCryptoServiceProvider();
                        byte[] tokenData = new byte[32];
                        rng.GetBytes(tokenData);
                        // 32 random bytes give 44 Base64 characters ending in one '=' pad.
                        // Removing '=' and '+' leaves at most 43 characters, which may still
                        // contain '/'.
                        string token = Convert.ToBase64String(tokenData);
                        token = token.Replace("=", string.Empty);
                        token = token.Replace("%", string.Empty);
                        token = token.Replace("+", string.Empty);
                        int uId = Convert.ToInt32(Lstuserdetailsfromdb.FirstOrDefault().User_Id);
                        // The token is saved for the user before mailing, so it stays stored even
                        // when the mail call returns false.
                        dbCtx.ResetPassword(token, Convert.ToInt32(Lstuserdetailsfromdb.FirstOrDefault().User_Id));
                        SmtpMail mail = new SmtpMail();
                        retVal = mail.SendForgotPasswordEmail(Convert.ToString(user.Email), Convert.ToString(user.First_Name), Convert.ToString(user.Last_Name), Convert.ToInt32(user.User_Id), token) ? 1 : 0;
                    }
                    else retVal = -2;
                }
                else retVal = -2;
            }
            catch (Exception)
            {
                retVal = -1;
            }
            return retVal;
        }
    }
}
