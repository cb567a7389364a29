// Plain stand-in for Umbraco CMS 7, the host of this site, which is not served here:
// only the members that this project uses, on ASP.NET MVC 5.
using System.Web;
using System.Web.Mvc;
using System.Web.Mvc.Html;
using System.Web.Routing;

namespace Umbraco.Web
{
    public class UmbracoApplication : HttpApplication
    {
        protected void Application_Start()
        {
            RouteTable.Routes.MapRoute("surface", "umbraco/surface/{controller}/{action}");
        }
    }

    public static class HtmlHelperRenderExtensions
    {
        // The hidden "page" field names the view that renders the form, so it can be rendered again.
        public static MvcForm BeginUmbracoForm(this HtmlHelper html, string action, string controllerName)
        {
            var form = html.BeginForm(action, controllerName, FormMethod.Post);
            html.ViewContext.Writer.Write(html.Hidden("page", ((WebViewPage)html.ViewDataContainer).VirtualPath));
            return form;
        }
    }
}

namespace Umbraco.Web.Mvc
{
    public class SurfaceController : Controller
    {
        protected ActionResult CurrentUmbracoPage()
        {
            return View(Request.Form["page"]);
        }

        protected ActionResult RedirectToCurrentUmbracoPage()
        {
            return Redirect(Request.UrlReferrer.ToString());
        }
    }
}
