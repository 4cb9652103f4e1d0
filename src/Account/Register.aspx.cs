/*
 * Registers a user with the CreateUserWizard. A ReturnUrl query value becomes the wizard's
 * continue page only if it is a site-local path, and after creation the user is signed in with a
 * session-only cookie and redirected there, or to the site root.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;


namespace Portfolio.UI.Account
{
    public partial class Register : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            string returnUrl = Request.QueryString["ReturnUrl"];
            if (IsLocalUrl(returnUrl))
            {
                RegisterUser.ContinueDestinationPageUrl = returnUrl;
            }
        }

        /// <summary>
        /// A local path has one leading slash not followed by a second slash or backslash:
        /// "~/Home.aspx" becomes "/Home.aspx" and passes, while "//host/x" fails.
        /// </summary>
        private static bool IsLocalUrl(string url)
        {
            if (String.IsNullOrEmpty(url))
            {
                return false;
            }
            if (url.StartsWith("~/", StringComparison.Ordinal))
            {
                url = url.Substring(1);
            }
            if (url[0] != '/')
            {
                return false;
            }
            return url.Length == 1 || (url[1] != '/' && url[1] != '\\');
        }

        protected void RegisterUser_CreatedUser(object sender, EventArgs e)
        {
            FormsAuthentication.SetAuthCookie(RegisterUser.UserName, false /* createPersistentCookie */);

            string continueUrl = RegisterUser.ContinueDestinationPageUrl;
            if (String.IsNullOrEmpty(continueUrl))
            {
                continueUrl = "~/";
            }
            Response.Redirect(continueUrl);
        }
    }
}
