using System;
using System.Data.SqlClient;
using System.IO;
using System.Web;
using System.Web.Configuration;
using System.Web.Hosting;
using System.Web.Http;
using System.Web.Mvc;
using System.Web.Routing;
using FinalProject.Models;

namespace FinalProject
{
    public class Global : System.Web.HttpApplication
    {
        protected void Application_Start(object sender, EventArgs e)
        {
            // The board's tables are created, and its communities seeded, where they are absent.
            SqlConnection conn = new SqlConnection();
            conn.ConnectionString = WebConfigurationManager.ConnectionStrings["connectionString"].ConnectionString;
            conn.Open();
            new SqlCommand(File.ReadAllText(HostingEnvironment.MapPath("~/App_Data/board.sql")), conn).ExecuteNonQuery();
            conn.Close();
            // Likewise the marketplace's tables, in its own database.
            new ProjectDataBaseEntities1().Database.ExecuteSqlCommand(File.ReadAllText(HostingEnvironment.MapPath("~/App_Data/market.sql")));

            // The marketplace: /{controller}/{action}/{id}, Home/Index by default, and the Web API routes;
            // the .axd handlers (the board's postback scripts) stay outside them.
            RouteTable.Routes.IgnoreRoute("{resource}.axd/{*pathInfo}");
            RouteTable.Routes.MapRoute("Default", "{controller}/{action}/{id}", new { controller = "Home", action = "Index", id = UrlParameter.Optional });
            WebApiConfig.Register(GlobalConfiguration.Configuration);
        }
    }
}
