// Stand-in for WebMatrix.WebData.WebSecurity (Microsoft.AspNet.WebPages.WebData), which no registry here serves.
// Only the members the program calls: whether the request's user is authenticated, and its name.
using System.Web;

namespace WebMatrix.WebData
{
    public static class WebSecurity
    {
        public static bool IsAuthenticated
        {
            get { return HttpContext.Current != null && HttpContext.Current.Request.IsAuthenticated; }
        }

        public static string CurrentUserName
        {
            get { return IsAuthenticated ? HttpContext.Current.User.Identity.Name : string.Empty; }
        }
    }
}
