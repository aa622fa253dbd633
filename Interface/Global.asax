<%@ Application Codebehind="Global.asax.cs" Inherits="Interface.WebApiApplication" Language="C#" %>
