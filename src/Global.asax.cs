using System;
using System.Web;
using System.Web.Optimization;
using System.Web.Routing;

namespace TeltaLin
{
    public class Global : HttpApplication
    {
        void Application_Start(object sender, EventArgs e)
        {
            RouteConfig.RegisterRoutes(RouteTable.Routes);
            try
            {
                BundleConfig.RegisterBundles(BundleTable.Bundles);
            }
            catch (TypeLoadException)
            {
                // Bajo Mono, System.Web.Extensions no tiene ScriptResourceMapping ni ScriptResourceDefinition:
                // RegisterJQueryScriptManager no carga y los bundles no se registran. En .NET Framework no ocurre.
            }
        }
    }
}
