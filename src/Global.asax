<%@ Application Codebehind="Global.asax.cs" Inherits="Portfolio.UI.Global" Language="C#" %>
