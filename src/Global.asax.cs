/*
 * Prepares the application once at startup. It runs the board's schema script on the board
 * database and rewrites passwords still stored in plain form as hashes. It then runs the
 * marketplace's schema script through its entity context and registers the MVC and Web API routes.
 */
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
            // Passwords that an older board.db holds as typed are hashed, as the pages now store them
            // (a hash is 69 characters with ':' at the 25th); members' posts and comments keep none.
            foreach (string[] column in new[] { new[] { "[user]", "userID", "userPW", "1" },
                new[] { "communitypost", "communityPostCode", "communityPostPassword", "communityPostAuth = 'guest'" },
                new[] { "comment", "commentCode", "commentPassword", "commentAuth = 'guest'" } })
            {
                // Each triple is table, key column, password column and a row filter. The filter
                // keeps members' post and comment rows out, and the [user] entry adds no extra
                // condition. Only rows whose password is not already in the hash form are read.
                SqlDataReader typed = new SqlCommand("select " + column[1] + ", " + column[2] + " from " + column[0] + " where " + column[3]
                    + " and not (length(" + column[2] + ") = 69 and substr(" + column[2] + ", 25, 1) = ':')", conn).ExecuteReader();
                while (typed.Read())
                {
                    // Each row is updated by its key, so a row is hashed once; a later start finds
                    // it in hash form and skips it.
                    SqlCommand hash = new SqlCommand("update " + column[0] + " set " + column[2] + " = @hash where " + column[1] + " = @key", conn);
                    hash.Parameters.AddWithValue("@hash", WebContent.PasswordHash.Hash(typed[column[2]].ToString()));
                    hash.Parameters.AddWithValue("@key", typed[column[1]]);
                    hash.ExecuteNonQuery();
                }
            }
            conn.Close();
            // Likewise the marketplace's tables, in its own database.
            new ProjectDataBaseEntities1().Database.ExecuteSqlCommand(File.ReadAllText(HostingEnvironment.MapPath("~/App_Data/market.sql")));

            // The marketplace: /{controller}/{action}/{id}, Home/Index by default, and the Web API routes;
            // the .axd handlers (the board's postback scripts) stay outside them.
            RouteTable.Routes.IgnoreRoute("{resource}.axd/{*pathInfo}");
            // IgnoreRoute is added first because routes match in order, and an .axd request would
            // otherwise fit the {controller}/{action}/{id} pattern.
            RouteTable.Routes.MapRoute("Default", "{controller}/{action}/{id}", new { controller = "Home", action = "Index", id = UrlParameter.Optional });
            WebApiConfig.Register(GlobalConfiguration.Configuration);
        }
    }
}
