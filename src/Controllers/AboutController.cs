/*
 * Renders the About page's view without any model or data access.
 */
using System.Web;
using System.Web.Mvc;
using FinalProject.Models;
using System.Web.UI.WebControls;
using System.Web.Security;
using System.Net.Mail;
using System.Data.Entity;


namespace FinalProject.Controllers
{
    public class AboutController : Controller
    {
     
        public ActionResult About()
        {
            // Unnamed View() resolves by convention to Views/About/About or Views/Shared/About.
            return View();
        }

    }
}
