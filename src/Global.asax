<%@ Application Codebehind="Global.asax.cs" Inherits="T10_GR_13.MvcApplication" Language="C#" %>
