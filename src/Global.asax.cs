/*
 * Sets up the web application once at startup. In order, it registers Web API configuration, maps
 * a default MVC route, configures log4net, sets which characters AntiXssEncoder leaves unencoded,
 * and adds an authentication message handler.
 */
using log4net;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using System.Web.Mvc;
using System.Web.Routing;
using System.Web.Security.AntiXss;

namespace RalbeRen
{
    public class WebApiApplication : System.Web.HttpApplication
    {
        protected void Application_Start()
        {
            // Runs before the route map below, so any routes it adds are matched ahead of the
            // default route.
            GlobalConfiguration.Configure(WebApiConfig.Register);            
            // With the defaults, a request for / goes to Home.Index, and /Home/Index/5 sets id to
            // 5.
            RouteTable.Routes.MapRoute("Default", "{controller}/{action}/{id}", new { controller = "Home", action = "Index", id = UrlParameter.Optional });
            // Any logging done before this line runs with log4net not yet configured.
            log4net.Config.XmlConfigurator.Configure();
            // Characters in the listed charts pass through AntiXssEncoder unencoded. Characters in
            // every other chart, such as Greek letters, are encoded.
            AntiXssEncoder.MarkAsSafe(LowerCodeCharts.BasicLatin 
                | LowerCodeCharts.C1ControlsAndLatin1Supplement 
                | LowerCodeCharts.LatinExtendedA 
                | LowerCodeCharts.LatinExtendedB 
                | LowerCodeCharts.IpaExtensions 
                | LowerCodeCharts.SpacingModifierLetters
                | LowerCodeCharts.CombiningDiacriticalMarks 
                | LowerCodeCharts.Cyrillic, 
                LowerMidCodeCharts.None, 
                MidCodeCharts.None, 
                UpperMidCodeCharts.CyrillicExtendedA, 
                UpperCodeCharts.None);
            // Joins the Web API message handler chain, so it processes requests before they reach
            // controllers.
            GlobalConfiguration.Configuration.MessageHandlers.Add(new ApplicationAuthenticationHandler());
        }
    }
}
