/*
 * Completes a password reset. The new password is hashed, ChangeNewPassword is called with the
 * email, the token and the hash, and the User_Id it returns becomes the result. A positive id also
 * sends a change notification email. The method returns -1 on any exception, including an empty
 * result from the procedure.
 */
using RalbeRen.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using System.Web.Helpers;
using System.ComponentModel.DataAnnotations;

namespace RalbeRen.Controllers
{
    public class ResetPasswordController : ApiController
    {
        private DC_AIMSEntities dbCtx;

        [HttpPost]
        [Route("api/ResetPassword/ResetPwd")]
        public int ResetPassword(string EmailId, string Password, string Token)
        {
            return ResetPwd(EmailId, Password, Token);
        }

        private int ResetPwd(string EmailId, string Password, string Token)
        {
            int retVal = 0;
            try
            {
                dbCtx = new DC_AIMSEntities();
                // Hashing happens before the call, so the procedure receives only the hash of the
                // new password and never the plain text.
                string PassWordHash = Crypto.HashPassword(Password);
                List<ChangeNewPassword_Result> UserList = dbCtx.ChangeNewPassword(EmailId, Token, PassWordHash).ToList();
                if (UserList != null)
                {
                    ChangeNewPassword_Result u = UserList.FirstOrDefault();
                    // Only a positive id sends mail; a zero or negative id is returned unchanged,
                    // and whether the mail went out does not alter the result.
                    if (UserList.FirstOrDefault().User_Id > 0)
                    {
                        SmtpMail mail = new SmtpMail();
                        bool isMailSend = mail.SendPasswordChangeEmail(EmailId, Convert.ToString(u.First_name), Convert.ToString(u.Last_name), u.User_Id);
                        retVal = u.User_Id;
                    }
                    else
                    {
                        retVal = u.User_Id;
                    }
                }
            }
            catch (Exception)
            {
                retVal = -1;
            }
            return retVal;
        }
    }
}
