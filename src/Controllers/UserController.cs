/*
 * Serves the user side of the site: browsing, searching and filtering ads, posting ads with
 * images, and listing or deleting one's own ads. The signed-in user is read from Session["Check"],
 * falling back to Session["admin"]. Both hold a UserInfo, so an admin can act as a user. New ads
 * go through the IMarket from the constructor, while queries and deletes use the controller's own
 * context.
 */
using FinalProject.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace FinalProject.Controllers
{
    public class UserController : Controller
    {
        public IMarket rpo;
        ProjectDataBaseEntities1 dbe = new ProjectDataBaseEntities1();
        public UserController(FinalImplement i)
        {
            rpo = i;
        }

        // GET: User
        public ActionResult Index()
        {
            return View();
        }

        public ActionResult Adds()
        {
            return View(dbe.Adds.ToList());
        }

        public ActionResult PostAdd()
        {
            if (Session["Check"] != null || Session["admin"] != null)
            {
                return View(dbe.Catagories.ToList());
            }
            else
            {
                ViewBag.isUser = false;
                return RedirectToAction("LogIn", "Home");
            }
        }

        /// <summary>
        /// Returns one more than the highest ad id, so 8 when the largest AddId is 7. If Max fails,
        /// as on an empty table, it returns 1. Here the number only names uploaded images.
        /// </summary>
        public int GetMaxID()
        {
            try
            {
                int maxid = dbe.Adds.Max(p => p.AddId);
                return maxid + 1;
            }
            catch (Exception E)
            {
                return 1;
            }
        }
        public ActionResult SaveAdd(Add ad)
        {
            if (Session["Check"] == null && Session["admin"] == null)
                return RedirectToAction("LogIn", "Home");
            int id = GetMaxID();
            string name = ((UserInfo)(Session["Check"] ?? Session["admin"])).UserName;
            // Files are numbered from 1, so with id 8 and uploads a.png and b.txt the names are
            // 8_1.png and 8_2.jpg. Each pass overwrites ad.Url, so the ad keeps the last file's
            // name; with no files, Url stays as posted.
            for (int i = 1; i <= Request.Files.Count; i++)
            {
                var File = Request.Files[i - 1];
                string[] data = File.FileName.Split('.');
                // A picture keeps its own extension; any other file is stored as a .jpg, never as a page the server would run.
                string ext = new[] { "jpg", "jpeg", "png", "gif" }.Contains(data[data.Length - 1].ToLower()) ? data[data.Length - 1] : "jpg";
                ad.Url = id + "_" + i + "." + ext;
                File.SaveAs(Server.MapPath("~/Images/" + ad.Url));
            }
            // The owner always comes from the session, never from the posted form.
            ad.UserName = name;
            rpo.SaveAdd(ad);
            return View();
        }

        public ActionResult About()
        {
            return View();
        }

        public ActionResult Search(Add a)
        {
            // Category and title must both match exactly; a title that only contains the search
            // text is not found.
            var data = dbe.Adds.Where(x => x.Ctagory == a.Ctagory && x.Title == a.Title).Select(x => x);
            return View(data);
        }

        public ActionResult Account()
        {
            if (Session["Check"] != null || Session["admin"] != null)
            {
                var user = (UserInfo)(Session["Check"] ?? Session["admin"]);
                var data = dbe.Adds.Where(x => x.UserName == user.UserName).Select(x => x);
                return View(data);
            }
            return RedirectToAction("LogIn", "Home");
        }
        public ActionResult Catagory()
        {
            string data = Request["data"];
            var adds = dbe.Adds.Where(x => x.Ctagory == data).Select(x => x);
            return View(adds);
        }

        public ActionResult delete(int id)
        {
            if (Session["Check"] != null || Session["admin"] != null)
            {
                var user = (UserInfo)(Session["Check"] ?? Session["admin"]);
                // Filtering on the session's user name as well as the id means another user's ad
                // matches nothing, and RemoveRange then deletes nothing.
                var delete = dbe.Adds.Where(x => x.AddId == id && x.UserName == user.UserName);
                dbe.Adds.RemoveRange(delete);
                dbe.SaveChanges();
                return RedirectToAction("Account", "User");
            }
            return RedirectToAction("LogIn", "Home");
        }

        public ActionResult LogOut()
        {
            Session["Check"] = null;
            return RedirectToAction("Index", "Home");
        }
    }
}
