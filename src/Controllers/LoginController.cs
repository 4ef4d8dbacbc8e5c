/*
 * Renders the Login page's view; no credentials are read or checked here.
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
    public class LoginController : Controller
    {
        // GET: Login
        public ActionResult Login()
        {
            // The view is found by convention under Views/Login or Views/Shared.
            return View();
        }

     
    }
}
