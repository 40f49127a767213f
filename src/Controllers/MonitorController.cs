/*
 * Serves the monitor pages. Cloud and VelteRen use the usual lookup of a view by action name.
 * PowerSystem goes through a nested RazorView that renders the page class built into the assembly
 * instead of finding a .cshtml file.
 */
using System.IO;
using System.Web.Mvc;

namespace T10_GR_13.Controllers
{
    public class MonitorController : Controller
    {
        public ActionResult Cloud()
        {
            return View();
        }

        public ActionResult VelteRen()
        {
            return View();
        }

        public ActionResult PowerSystem()
        {
            return View(new CompiledView(ControllerContext, "~/Views/Monitor/PowerSystem.cshtml"));
        }

        // Renders the page class built into the assembly in place of a .cshtml file.
        private class CompiledView : RazorView
        {
            public CompiledView(ControllerContext controllerContext, string viewPath)
                : base(controllerContext, viewPath, null, false, null)
            {
            }

            public override void Render(ViewContext viewContext, TextWriter writer)
            {
                RenderView(viewContext, writer, new ASP._Page_Views_Monitor_PowerSystem_cshtml());
            }
        }
    }
}
