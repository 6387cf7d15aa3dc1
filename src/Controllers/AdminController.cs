/*
 * Runs the admin area of a real estate MVC site. Login stores the admin's id in the session under
 * "aid". Every other action except Index and Logout checks that key and sends the visitor to Index
 * when it is missing. The list actions load whole tables of properties, users or reports into
 * views. Approve and the Delete actions read an id from the request, change the row through the
 * shared context, save, and redirect back to the matching list page.
 */
using RealEstate.Models;
using System;
using System.Collections.Generic;
using System.Data;
using Microsoft.EntityFrameworkCore;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Security.Cryptography;

namespace RealEstate.Controllers
{
    public class AdminController : Controller
    {
        /// <summary>
        /// MVC creates a new controller for each request, so every request gets its own database
        /// context and the same one serves all queries and saves in that action.
        /// </summary>
        RealDBEntities rm = new RealDBEntities();
        // GET: Admin
        public ActionResult Index()
        {
            return View();
        }

        //GET LOGIN

        public ActionResult Login()
        {
            // An admin who is already logged in skips the form.
            if (Session["aid"] != null)
            {
                return RedirectToAction("Index");
            }
            return View();
        }

        // POST LOGIN

        [HttpPost]
        public ActionResult Login(Admin user)
        {
            if (Session["aid"] != null)
            {
                return RedirectToAction("Index");
            }
            this.ViewBag.Title = "Login";
            // When no admin matches both email and password, First throws
            // InvalidOperationException. The filter catches only exceptions with no inner
            // exception, so other failures still propagate.
            try
            {
                
                //Check ADmin

                var userD = rm.Admins.First(x => x.Email.Equals(user.Email) && x.Pass.Equals(user.Pass));
                
                // Being logged in means only that this key is non-null; nothing else in the
                // session is set.
                Session["aid"] = userD.Id;
                return RedirectToAction("Index");
                

            }
            catch (InvalidOperationException e) when (e.InnerException == null)
            {
                this.ViewBag.Error = "Wrong Credentials!";
                return View();
            }

        }

        //LOGOUT
        public ActionResult Logout()
        {

            // Clearing the key is enough to log out, because the guards test only for null.
            Session["aid"] = null;

            return RedirectToAction("Index");
        }


        //APPROVE PROPERTY

        public ActionResult ApproveProperty()
        {
            if (Session["aid"] == null)
            {
                return RedirectToAction("Index");
            }

            List<Property> pList = rm.Properties.ToList();

            return View(pList);
        }

        public ActionResult Approve()
        {
            if (Session["aid"] == null)
            {
                return RedirectToAction("Index");
            }

            // int.Parse throws on a missing or non-numeric pid, and First throws when no property
            // has that id.
            int pid = int.Parse(Request["pid"]);
            Property p = rm.Properties.First(x => x.Id == pid);
            // Approval is stored as the string "true", not as a boolean.
            p.IsApproved = "true";
            rm.Entry(p).State = EntityState.Modified;
            rm.SaveChanges();

            return RedirectToAction("ApproveProperty");
        }


        //SEARCH PROPERTIES
        [HttpPost]
        public ActionResult Search()
        {
            if (Session["aid"] == null)
            {
                return RedirectToAction("Index");
            }
            // A row matches if any of the eight text columns contains the keyword. For example,
            // "Austin" finds a property whose City or Address includes it.
            String keyword = Request["search"];

            List<Property> list = rm.Properties.Where(x => x.Country.Contains(keyword) || x.State.Contains(keyword) || x.City.Contains(keyword) || x.Address.Contains(keyword) || x.Email.Contains(keyword) || x.Contact.Contains(keyword) || x.Type.Contains(keyword) || x.Size.Contains(keyword)).ToList();

            return View(list);
        }


        //SHOW PROPERTY DETAILS

        public ActionResult ShowPropertyDetails(int id)
        {
            if (Session["aid"] == null)
            {
                return RedirectToAction("Index");
            }
            Property p = rm.Properties.First(x => x.Id == id);

            return View(p);
        }


        /// <summary>
        /// This action accepts only a POST that carries a valid antiforgery token.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult DeleteU()
        {
            if (Session["aid"] == null)
            {
                return RedirectToAction("Index");
            }

            int uid = int.Parse(Request["uid"]);
            User u = rm.Users.First(x => x.Id == uid);
            // The user's properties are removed along with the user, and one SaveChanges call
            // deletes them all.
            List<Property> pList = rm.Properties.Where(x => x.UserId == uid).ToList();
            foreach (var p in pList)
            {
                rm.Properties.Remove(p);
            }
            rm.Users.Remove(u);
            rm.SaveChanges();

            return RedirectToAction("DeleteUser");
        }


        public ActionResult DeleteP()
        {
            if (Session["aid"] == null)
            {
                return RedirectToAction("Index");
            }

            // The property id is read from the "uid" request value, so the form must post it under
            // that name.
            int pid = int.Parse(Request["uid"]);
            Property p = rm.Properties.First(x => x.Id == pid);

            rm.Properties.Remove(p);
            rm.SaveChanges();

            return RedirectToAction("DeleteProperty");
        }

        public ActionResult DeleteR()
        {
            if (Session["aid"] == null)
            {
                return RedirectToAction("Index");
            }

            // The report id also comes from the "uid" request value.
            int rid = int.Parse(Request["uid"]);
            Report r = rm.Reports.First(x => x.Id == rid);

            rm.Reports.Remove(r);
            rm.SaveChanges();

            return RedirectToAction("ViewReports");
        }

        /// <summary>
        /// Lists all users for the page whose deletions post to DeleteU, which returns here.
        /// </summary>
        public ActionResult DeleteUser()
        {
            if (Session["aid"] == null)
            {
                return RedirectToAction("Index");
            }
            List<User> list = rm.Users.ToList();

            return View(list);
        }





        public ActionResult DeleteProperty()
        {
            if (Session["aid"] == null)
            {
                return RedirectToAction("Index");
            }
            List<Property> list = rm.Properties.ToList();
            
            return View(list);
        }


        //View Reports
        public ActionResult ViewReports()
        {
            if (Session["aid"] == null)
            {
                return RedirectToAction("Index");
            }
            List<Report> rList = rm.Reports.ToList();

            return View(rList);
        }
    }
}
