using FinalProject.Models;
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace FinalProject.Controllers
{
    public class HomeController : Controller
    {
        IMarket rpo;
        ProjectDataBaseEntities1 dbe = new ProjectDataBaseEntities1();
        public HomeController(FinalImplement i)
        {
            rpo = i;
        }

        // GET: Home
        public ActionResult Index()
        {
            return View();
        }

        public ActionResult LogIn()
        {
            return View();
        }

        // A matching user name and password is kept in the session as the logged-in user;
        // the account named admin is kept as the administrator.
        [HttpPost]
        public ActionResult LogIn(string UserName, string Password)
        {
            var user = dbe.UserInfoes.FirstOrDefault(x => x.UserName == UserName && x.Password == Password);
            if (user != null && user.UserName == "admin")
            {
                Session["admin"] = user;
                return RedirectToAction("Index", "Admin");
            }
            if (user != null)
            {
                Session["Check"] = user;
                return RedirectToAction("Index", "User");
            }
            ViewBag.Message = "Wrong user name or password.";
            return View();
        }

        public ActionResult SignUp()
        {
            return View();
        }

        // The fields SignUp marks as required must be filled, and the user name must be new.
        [HttpPost]
        public ActionResult SignUp(UserInfo user)
        {
            if (String.IsNullOrEmpty(user.UserName) || dbe.UserInfoes.Any(x => x.UserName == user.UserName))
            {
                ModelState.AddModelError("UserName", "Choose a user name that is not taken.");
            }
            if (ModelState.IsValid)
            {
                rpo.AddedInfo(user);
                return RedirectToAction("LogIn", "Home");
            }
            return View(user);
        }
    }
}
