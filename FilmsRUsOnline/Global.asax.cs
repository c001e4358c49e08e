/*
 * Runs once at application start and sets up routing, Order argument binding and controller
 * creation, which every later request depends on.
 */
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using Domain.Entities;
using FilmsRUsOnline.Plumbing;

namespace FilmsRUsOnline
{
    public class MvcApplication : HttpApplication
    {
        protected void Application_Start()
        {
            // "/" shows page 1 of Films/List; the host asks for "/" as "/index.html".
            RouteTable.Routes.MapRoute(null, "{controller}/{action}",
                new { controller = "Films", action = "List" }, new { controller = @"\w+" });
            // Needed because the \w+ constraint must match the whole controller value, so
            // "index.html" fails the first route and falls through to this one.
            RouteTable.Routes.MapRoute(null, "index.html", new { controller = "Films", action = "List" });
            ModelBinders.Binders.Add(typeof(Order), new OrderModelBinder());
            ControllerBuilder.Current.SetControllerFactory(new RepositoryControllerFactory("name=FilmsRUs"));
        }
    }
}
