namespace ASP
{
    // The page's Razor body is not in the code: it renders its layout and title.
    public partial class _Page_Views_Monitor_PowerSystem_cshtml
    {
        public override void Execute()
        {
            Layout = "~/Views/Shared/_Layout.cshtml";
            WriteLiteral("<title>示例科技动力系统</title>\r\n");
        }
    }
}
