using System;
using Microsoft.AspNet.FriendlyUrls;
using Microsoft.AspNet.FriendlyUrls.Resolvers;
using System.Web;
using System.Web.UI;
using System.Web.Routing;
using System.Web.UI.WebControls;

namespace renvanex
{
    public partial class ViewSwitcher : System.Web.UI.UserControl
    {
        /// <summary>
        /// Set only in Page_Load; SwitchUrl stays null when the control hides itself.
        /// </summary>
        protected string CurrentView { get; private set; }
        protected string AlternateView { get; private set; }
        protected string SwitchUrl { get; private set; }

        protected void Page_Load(object sender, EventArgs e)
        {
            bool currentViewIsMobile = WebFormsFriendlyUrlResolver.IsMobileView(new HttpContextWrapper(Context));
            CurrentView = currentViewIsMobile ? "Mobile" : "Desktop";
            // Always the opposite of CurrentView, so the link offers the other view.
            AlternateView = currentViewIsMobile ? "Desktop" : "Mobile";
            // Must match the route name EnableFriendlyUrls registers; the lookup below returns
            // null otherwise.
            string switchViewRouteName = "AspNet.FriendlyUrls.SwitchView";

            // If the current page has no route then we won't be able to generate
            // a URLs for it, so just quit early
            RouteBase switchViewRoute = RouteTable.Routes[switchViewRouteName];
            if (switchViewRoute == null)
            {
                // Hiding the control avoids rendering a switch link with no URL.
                this.Visible = false;
                return;
            }

            // Generate URL to the same page without ~/Mobile in the path
            // and specify a specific view to use
            string switchUrl = GetRouteUrl(switchViewRouteName, new { view = AlternateView, __FriendlyUrls_SwitchView = true });

            // Append the ReturnUrl parameter to the target URL so that the URL
            // Routing Module will redirect the user back to this page after
            // we write out the cookie indicating which view to use.
            switchUrl = switchUrl + "?ReturnUrl=" + HttpUtility.UrlEncode(this.Request.RawUrl);
            // RawUrl is encoded above so its own query string stays inside the single ReturnUrl
            // value.
            this.SwitchUrl = switchUrl;
        }
    }
}
