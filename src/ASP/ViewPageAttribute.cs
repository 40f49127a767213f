using System;

namespace System.Web.Mvc
{
    // Named by the compiled PowerSystem page; MVC 5.2.6 has no such attribute.
    public class ViewPageAttribute : Attribute
    {
    }
}
