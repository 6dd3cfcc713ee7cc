using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace TeltaLin
{
    public partial class ViewSwitcher : System.Web.UI.UserControl
    {
        protected string CurrentView { get; private set; }
        protected string AlternateView { get; private set; }
        protected string SwitchUrl { get; private set; }
        protected void Page_Load(object sender, EventArgs e)
        {
            // Determine current view
            var isMobile = Microsoft.AspNet.FriendlyUrls.Resolvers.WebFormsFriendlyUrlResolver.IsMobileView(new HttpContextWrapper(Context));
            CurrentView = isMobile ? "Mobile" : "Desktop";
            AlternateView = isMobile ? "Desktop" : "Mobile";
            // Check whether the SwitchView route already exists (if the host app is already set up),
            // If it does not, then we don't display anything
            const string switchViewRouteName = "AspNet.FriendlyUrls.SwitchView";
            var switchViewRoute = System.Web.Routing.RouteTable.Routes[switchViewRouteName];
            // GetRouteUrl below needs this route, so without it the control hides itself and
            // builds no link.
            if (null == switchViewRoute)
            {
                this.Visible = false;
                return;
            }
            // Build the URL to the SwitchView route, with a returnUrl to the current page
            string newUrl = this.GetRouteUrl(switchViewRouteName, new { newView = this.AlternateView, __redir__ = true });
            // RawUrl keeps the current query string. Encoding it lets it travel as one value, so
            // "/Citas?x=1" becomes "%2fCitas%3fx%3d1".
            newUrl = newUrl + "?ReturnUrl=" + HttpUtility.UrlEncode(Request.RawUrl);
            this.SwitchUrl = newUrl;
        }
    }
}
