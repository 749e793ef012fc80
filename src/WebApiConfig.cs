/*
 * Configures Web API at startup. It enables attribute routes and allows cross-origin requests from
 * any origin, with any header and any method. It also adds the convention route
 * api/{controller}/{id}, where id may be left out.
 */
using System.Net.Http;
using System.Net.Http.Headers;

using System.Web;
using System.Web.Http;
using System.Web.Http.Cors;

namespace RalbeRen
{
    public static class WebApiConfig
    {
        public static void Register(HttpConfiguration config)
        {
            // Web API configuration and services
            config.MapHttpAttributeRoutes();
            var cors = new EnableCorsAttribute("*", "*", "*");
            config.EnableCors(cors);

            // Web API routes
            config.Routes.MapHttpRoute(
                name: "DefaultApi",
                    routeTemplate: "api/{controller}/{id}",
                    defaults: new { id = RouteParameter.Optional }
            );
        }
    }
}
