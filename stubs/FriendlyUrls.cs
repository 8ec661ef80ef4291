// Stand-in for Microsoft.AspNet.FriendlyUrls, which no registry here serves.
using System.Web;
using System.Web.Hosting;
using System.Web.Routing;
using System.Web.UI;

namespace Microsoft.AspNet.FriendlyUrls
{
    /// <summary>
    /// Only Off exists in this stub; the library's enum also offers Permanent and Temporary.
    /// </summary>
    public enum RedirectMode { Off }

    public class FriendlyUrlSettings
    {
        public RedirectMode AutoRedirectMode { get; set; }
    }

    public static class FriendlyUrlExtensions
    {
        public static void EnableFriendlyUrls(this RouteCollection routes, FriendlyUrlSettings settings)
        {
            var handler = new FriendlyUrlHandler();
            routes.Add("AspNet.FriendlyUrls.SwitchView", new Route("__FriendlyUrls_SwitchView/{view}",
                new RouteValueDictionary { { "__FriendlyUrls_SwitchView", true } }, handler));
            // Matches one segment only, so /Account/Login finds no route here, while the library
            // resolves nested folders to their .aspx files.
            routes.Add(new Route("{page}", handler));
        }
    }

    // /About serves ~/About.aspx, in X.Mobile.Master if one exists in the mobile view; the switch route sets the view cookie.
    class FriendlyUrlHandler : PageRouteHandler, IHttpHandler
    {
        public FriendlyUrlHandler() : base("~/{page}.aspx") { }

        public bool IsReusable => true;

        public override IHttpHandler GetHttpHandler(RequestContext requestContext)
        {
            if (requestContext.RouteData.Values.ContainsKey("view"))
                return this;
            var page = (Page)base.GetHttpHandler(requestContext);
            page.PreInit += delegate
            {
                string mobileMaster = page.MasterPageFile?.Replace(".Master", ".Mobile.Master");
                if (mobileMaster != null && Resolvers.WebFormsFriendlyUrlResolver.IsMobileView(requestContext.HttpContext)
                    && HostingEnvironment.VirtualPathProvider.FileExists(mobileMaster))
                    page.MasterPageFile = mobileMaster;
            };
            return page;
        }

        public void ProcessRequest(HttpContext context)
        {
            context.Response.Cookies.Add(new HttpCookie("FriendlyUrls.View", (string)context.Request.RequestContext.RouteData.Values["view"]));
            context.Response.Redirect(context.Request.QueryString["ReturnUrl"]);
        }
    }

    namespace Resolvers
    {
        public static class WebFormsFriendlyUrlResolver
        {
            public static bool IsMobileView(HttpContextBase httpContext) => httpContext.Request.Cookies["FriendlyUrls.View"] is HttpCookie cookie
                ? cookie.Value == "Mobile" : httpContext.Request.Browser.IsMobileDevice;
        }
    }
}
