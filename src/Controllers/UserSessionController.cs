using System.Collections.Generic;
using System.Web.Mvc;
using System.Web.Script.Serialization;
using T10_GR_13.Models;

namespace T10_GR_13.Controllers
{
    public class UserSessionController : Controller
    {
        public ActionResult GetOrgs()
        {
            // Reads the file again on every request.
            var orgs = new JavaScriptSerializer().Deserialize<List<Org>>(System.IO.File.ReadAllText(Server.MapPath("~/App_Data/Orgs.json")));
            // AllowGet is needed because JSON results refuse GET requests by default.
            return Json(orgs, JsonRequestBehavior.AllowGet);
        }
    }
}
