<%@ Application Codebehind="Global.asax.cs" Inherits="Lab_Asssignment._1.MvcApplication" Language="C#" %>
