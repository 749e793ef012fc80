/*
 * Handles a forgot-username request. It looks up users by first name, last name and email, stores
 * a fresh random token for the first match through ResetPassword, and emails the username and
 * token. The int it returns is a status code, not a count.
 */
namespace RalbeRen.Controllers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net.Http;
    using System.Web.Http;
    using RalbeRen.Models;

    public class ForgotUsernameController : ApiController
    {
        [HttpPost]
        [Route("api/ForgotUsername/SendToken")]
        public int ForgotUsername(Customer dtl)
        {
            return SendToken(dtl);
        }

        /// <summary>
        /// Return codes are 1 when the email is sent, -1 when SendForgotUsernameEmail returns
        /// false, -2 when no user matches, and 0 on any exception.
        /// </summary>
        private int SendToken(Customer dtl)
        {
            int i = 0;
            try
            {
                DC_AIMSEntities ent = new DC_AIMSEntities();
                List<GetUsername_Result> loc = ent.GetUsername(dtl.FirstName, dtl.LastName, dtl.EmailId).ToList();
                if (loc != null)
                {
                    if (loc.Count > 0)
                    {
                        GetUsername_Result locCusFirstOrDefault = loc.FirstOrDefault();
                        System.Security.Cryptography.RandomNumberGenerator rng = new System.Security.Cryptography.RNGCryptoServiceProvider();
                        // 32 random bytes encode to 44 Base64 characters with one '=' of padding.
                        // Removing it leaves 43 characters, which may still include '+' and '/'.
                        byte[] tokenData = new byte[32];
                        rng.GetBytes(tokenData);
                        string token = System.Convert.ToBase64String(tokenData);
                        token = token.Replace("=", string.Empty);
                        int userId = Convert.ToInt32(loc.FirstOrDefault().User_Id);
                        // The token is stored before the email is sent, so it stays saved even
                        // when sending fails and the result is -1.
                        ent.ResetPassword(token, Convert.ToInt32(loc.FirstOrDefault().User_Id));
                        SmtpMail objsen = new SmtpMail();
                        i = objsen.SendForgotUsernameEmail(Convert.ToString(dtl.EmailId), Convert.ToString(dtl.FirstName), Convert.ToString(dtl.LastName), Convert.ToString(loc.FirstOrDefault().User_Name), userId, token) == true ? 1 : -1;
                    }
                    else
                    {
                        i = -2;
                    }
                }
            }
            catch (Exception ex)
            {
                i = 0;
            }
            return i;
        }
    }
}
