/*
 * Maps Web API calls under api/ with an optional id, so both api/items and api/items/5 reach the
 * same controller.
 */
using System.Web;
using System.Web.Http;

namespace FinalProject
{
    public static class WebApiConfig
    {
        public static void Register(HttpConfiguration config)
        {
            // Web API routes
            config.Routes.MapHttpRoute(
                name: "DefaultApi",
                routeTemplate: "api/{controller}/{id}",
                defaults: new { id = RouteParameter.Optional }
            );
        }
    }
}
