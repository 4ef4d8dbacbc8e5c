/*
 * Renders the Contact page's view without passing any model.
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
    public class ContactController : Controller
    {
        public ActionResult Contact()
        {
            // Unnamed View() looks up a Contact view in Views/Contact, then Views/Shared.
            return View();
        }

    }
}
