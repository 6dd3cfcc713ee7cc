// Stand-in for the package Microsoft.AspNet.FriendlyUrls, which NuGet does not serve here: only what
// RouteConfig and ViewSwitcher call. Extensionless URLs serve the matching .aspx; the "SwitchView" route
// records the chosen view (Desktop/Mobile) in a cookie and returns to ReturnUrl; in the mobile view a page
// on Site.Master is shown in Site.Mobile.Master.
using System.Web;
using System.Web.Compilation;
using System.Web.Routing;
using System.Web.UI;
using Microsoft.AspNet.FriendlyUrls.Resolvers;

namespace Microsoft.AspNet.FriendlyUrls
{
    /// <summary>
    /// Only Off is declared here; the package's RedirectMode also has Permanent and Temporary.
    /// </summary>
    public enum RedirectMode
    {
        Off
    }

    public class FriendlyUrlSettings
    {
        public RedirectMode AutoRedirectMode { get; set; }
    }

    public static class RouteCollectionExtensions
    {
        internal const string SwitchViewRouteName = "AspNet.FriendlyUrls.SwitchView";

        /// <summary>
        /// settings is ignored here. The package uses AutoRedirectMode to redirect requests for
        /// page.aspx to the extensionless URL, so the two agree only under Off.
        /// </summary>
        public static void EnableFriendlyUrls(this RouteCollection routes, FriendlyUrlSettings settings)
        {
            routes.Add(SwitchViewRouteName, new Route("__FriendlyUrls_SwitchView/{newView}",
                new RouteValueDictionary { { "__redir__", true } }, new SwitchViewHandler()));
            // Only a path naming a page file matches here. The package also maps Page/a/b to
            // Page.aspx, with a and b as URL segments.
            routes.Add(new Route("{*page}", null,
                new RouteValueDictionary { { "page", new PageExists() } }, new PageHandler()));
        }
    }

    internal class PageExists : IRouteConstraint
    {
        public bool Match(HttpContextBase httpContext, Route route, string parameterName, RouteValueDictionary values, RouteDirection routeDirection)
        {
            return routeDirection == RouteDirection.IncomingRequest && System.Web.Hosting.HostingEnvironment.VirtualPathProvider.FileExists(PageHandler.PagePath(values));
        }
    }

    internal class PageHandler : IRouteHandler
    {
        internal static string PagePath(RouteValueDictionary values)
        {
            var page = (values["page"] as string ?? "").TrimEnd('/');
            return "~/" + (page.Length == 0 ? "Default" : page) + ".aspx";
        }

        public IHttpHandler GetHttpHandler(RequestContext requestContext)
        {
            var page = (Page)BuildManager.CreateInstanceFromVirtualPath(PagePath(requestContext.RouteData.Values), typeof(Page));
            if (WebFormsFriendlyUrlResolver.IsMobileView(requestContext.HttpContext))
            {
                page.PreInit += (sender, e) =>
                {
                    if (page.MasterPageFile != null && page.MasterPageFile.EndsWith("/Site.Master", System.StringComparison.OrdinalIgnoreCase))
                        page.MasterPageFile = "~/Site.Mobile.Master";
                };
            }
            return page;
        }
    }

    internal class SwitchViewHandler : IRouteHandler, IHttpHandler
    {
        public IHttpHandler GetHttpHandler(RequestContext requestContext)
        {
            return this;
        }

        public bool IsReusable => true;

        public void ProcessRequest(HttpContext context)
        {
            var view = context.Request.RequestContext.RouteData.Values["newView"] as string;
            context.Response.Cookies.Add(new HttpCookie(WebFormsFriendlyUrlResolver.ViewCookie, view) { Path = "/" });
            var returnUrl = context.Request.QueryString["ReturnUrl"];
            if (string.IsNullOrEmpty(returnUrl))
                returnUrl = "~/";
            context.Response.Redirect(returnUrl, false);
        }
    }
}

namespace Microsoft.AspNet.FriendlyUrls.Resolvers
{
    public class WebFormsFriendlyUrlResolver
    {
        internal const string ViewCookie = "__FriendlyUrls_View";

        public static bool IsMobileView(HttpContextBase httpContext)
        {
            var cookie = httpContext.Request.Cookies[ViewCookie];
            if (cookie != null && (cookie.Value == "Mobile" || cookie.Value == "Desktop"))
                return cookie.Value == "Mobile";
            return httpContext.Request.Browser != null && httpContext.Request.Browser.IsMobileDevice;
        }
    }
}
