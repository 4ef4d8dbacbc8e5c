using System;
using System.Data.SqlClient;
using System.IO;
using System.Web;
using System.Web.Configuration;
using System.Web.Hosting;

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
        }
    }
}
