/*
 * Declares the ASP.NET application class with empty handlers for application start and end,
 * unhandled errors, and session start and end, so none of these lifecycle points adds behavior.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;

namespace Portfolio.UI 
{ 
    public class Global : System.Web.HttpApplication 
    { 
        protected void Application_Start(object sender, EventArgs e) 
        { 
        } 
 
        protected void Application_End(object sender, EventArgs e) 
        { 
        } 
 
        protected void Application_Error(object sender, EventArgs e) 
        { 
        } 
 
        protected void Session_Start(object sender, EventArgs e) 
        { 
        } 
 
        protected void Session_End(object sender, EventArgs e) 
        { 
        } 
    } 
} 
