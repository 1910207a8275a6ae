<%@ Application Codebehind="Global.asax.cs" Inherits="Hotel_Management_System.MvcApplication" Language="C#" %>
