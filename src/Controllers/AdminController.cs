/*
 * Serves the admin pages: listing and deleting ads and users, and adding categories with an image.
 * Every action except LogOut first checks that Session["admin"] is set and otherwise redirects to
 * Home/LogIn. Reads and deletes go through the controller's own context dbe. New categories are
 * written through the IMarket passed to the constructor, which holds a separate context.
 */
using FinalProject.Models;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace FinalProject.Controllers
{
    public class AdminController : Controller
    {
        IMarket rpo;
        ProjectDataBaseEntities1 dbe = new ProjectDataBaseEntities1();
        /// <summary>
        /// Takes the concrete FinalImplement but keeps it only as IMarket, and uses it just for
        /// SaveCatagory.
        /// </summary>
        public AdminController(FinalImplement i)
        {
            rpo = i;
        }

        // GET: Admin
        public ActionResult Index()
        {
            if (Session["admin"] != null)
            {
                return View(dbe.Adds.ToList());
            }
            return RedirectToAction("LogIn", "Home");
        }

        public ActionResult admin()
        {
            if (Session["admin"] != null)
            {
                return View(dbe.UserInfoes.ToList());
            }
            return RedirectToAction("LogIn", "Home");
        }

        public ActionResult deleteAdd(int id)
        {
            if (Session["admin"] != null)
            {
                var delete = dbe.Adds.FirstOrDefault(x => x.AddId == id);
                dbe.Adds.Remove(delete);
                dbe.SaveChanges();
                return RedirectToAction("Index", "Admin");
            }
            return RedirectToAction("LogIn", "Home");
        }

        public ActionResult deleteUser()
        {
            if (Session["admin"] != null)
            {
                string uname = Request["uname"];
                var user = dbe.UserInfoes.FirstOrDefault(x => x.UserName == uname);
                // Each of the user's ads is marked for removal together with the user, so the
                // single SaveChanges below deletes them all in one call.
                var adds = dbe.Adds.Where(x => x.UserName == uname).Select(x => x);
                foreach (var i in adds)
                {
                    dbe.Adds.Remove(i);
                }
                dbe.UserInfoes.Remove(user);
                dbe.SaveChanges();
                return RedirectToAction("admin", "Admin");
            }
            return RedirectToAction("LogIn", "Home");
        }

        public ActionResult LogOut()
        {
            // Clears only the admin flag; a Session["Check"] value in the same session stays.
            Session["admin"] = null;
            return RedirectToAction("Index", "Home");
        }

        public ActionResult AddCatagory()
        {
            if (Session["admin"] != null)
            {
                return View();
            }
            return RedirectToAction("LogIn", "Home");
        }
        public ActionResult SaveCatagory(Catagory c)
        {
            if (Session["admin"] == null)
                return RedirectToAction("LogIn", "Home");
            var File = Request.Files[0];
            // The image name comes from the category name, so a category called Cars is stored as
            // Cars-.jpg in Images. The file is saved before the category row is written.
            string filename = ImagePath(c.Name + "-" + ".jpg");
            File.SaveAs(filename);
            rpo.SaveCatagory(c);
            return RedirectToAction("admin", "Admin");
        }

        private string ImagePath(string fileName)
        {
            string folder = Path.GetFullPath(Server.MapPath("~/Images/"));
            if (!folder.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                folder += Path.DirectorySeparatorChar;
            }
            string path = Path.GetFullPath(Path.Combine(folder, fileName ?? string.Empty));
            // Rejects any name that resolves outside the Images folder or to the folder itself.
            // For example, a name starting with ..\ climbs out of the folder and gets a 400
            // instead of a path.
            if (!path.StartsWith(folder, StringComparison.OrdinalIgnoreCase) || path.Length == folder.Length)
            {
                throw new HttpException(400, "Invalid category name.");
            }
            return path;
        }
    }
}
