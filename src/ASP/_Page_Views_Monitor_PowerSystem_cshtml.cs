namespace ASP
{
    using System.Diagnostics.CodeAnalysis;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.UI;
    using System.Web.WebPages;
    using System.Web.WebPages.Html;
    using System.Web.WebPages.Instrumentation;
    using global_asax = T10_GR_13.MvcApplication;
    
    #line 2 "..\..\Views\Monitor\PowerSystem.cshtml"
    using T10_GR_13.Models;
    
    #line default
    #line hidden
    
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.WebPages.Compiler", "15.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Monitor/PowerSystem.cshtml")]
    
    public partial class _Page_Views_Monitor_PowerSystem_cshtml : System.Web.Mvc.WebViewPage<dynamic>
    {
        public _Page_Views_Monitor_PowerSystem_cshtml()
        {
        }
        
        protected global_asax ApplicationInstance
        {
            get
            {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
    }
}
