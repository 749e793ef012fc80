<%@ Application Codebehind="Global.asax.cs" Inherits="RalbeRen.WebApiApplication" Language="C#" %>
