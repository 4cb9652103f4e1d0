/*
 * Drives the account pages in the way a browser would: tests register users, sign in through the
 * login form and change passwords, then check the URL they land on and the page text. Each new
 * Site is a separate session. That lets one session register a user and another sign in, so what
 * decides the outcome is the stored password and not an existing sign-in.
 */
namespace Portfolio.Tests;

public class AccountTests
{
    /// <summary>
    /// A "u" followed by the first ten of the GUID's 32 hex digits, e.g. "u3f9a0c2b71", so
    /// registrations never meet the duplicate-name refusal by chance.
    /// </summary>
    private static string NewName() => "u" + Guid.NewGuid().ToString("N")[..10];

    /// <summary>
    /// Post takes no URL and answers the page last loaded, so the Get must put the login form there
    /// first.
    /// </summary>
    private static async Task SignIn(Site site, string userName, string password)
    {
        await site.Get("/Account/Login.aspx");
        await site.Post(new Dictionary<string, string> { [site.Field("UserName")] = userName, [site.Field("Password")] = password },
            button: site.Field("LoginButton"));
    }

    private static async Task ChangePassword(Site site, string oldPassword, string newPassword)
    {
        await site.Get("/Account/ChangePassword.aspx");
        await site.Post(new Dictionary<string, string>
        {
            [site.Field("CurrentPassword")] = oldPassword,
            [site.Field("NewPassword")] = newPassword,
            [site.Field("ConfirmNewPassword")] = newPassword
        }, button: site.Field("ChangePasswordPushButton"));
    }

    [Fact]
    public async Task SigningUpFromTheLoginPage_CreatesTheUser_SignsIn_AndReturnsToTheProtectedPage()
    {
        var site = new Site();
        await site.Get("/Admin/AdminMain.aspx");
        // An anonymous request for an admin page is redirected to the login page, with the
        // requested path URL-encoded as ReturnUrl.
        Assert.Equal("/Account/Login.aspx?ReturnUrl=%2fAdmin%2fAdminMain.aspx", site.Url.PathAndQuery);

        var register = site.Page.QuerySelector("a[id$=RegisterHyperLink]").GetAttribute("href");
        // The register link carries the same ReturnUrl on, which is how sign-up ends on the
        // protected page checked below.
        Assert.Equal("Register.aspx?ReturnUrl=%2fAdmin%2fAdminMain.aspx", register);
        await site.Register(NewName(), "haslo1", "/Account/" + register);

        Assert.Equal("/Admin/AdminMain.aspx", site.Url.AbsolutePath);
        Assert.Contains("Panel administracyjny", site.Text);
    }

    [Fact]
    public async Task Register_SendsAUserWithAForeignReturnUrlToTheSiteRoot()
    {
        var site = new Site();
        await site.Register(NewName(), "haslo1", "/Account/Register.aspx?ReturnUrl=%2f%2fother.example");

        Assert.Equal("127.0.0.1", site.Url.Host);
        Assert.Equal("/", site.Url.AbsolutePath);
    }

    [Fact]
    public async Task Register_RefusesAUserNameThatExists()
    {
        var name = NewName();
        await new Site().Register(name, "haslo1", "/Account/Register.aspx");

        var site = new Site();
        // A second session, so the refusal can only come from the name already stored.
        await site.Register(name, "haslo2", "/Account/Register.aspx");

        Assert.Equal("/Account/Register.aspx", site.Url.AbsolutePath);
        Assert.Contains("Please enter a different user name.", site.Text);
    }

    [Fact]
    public async Task SignIn_FailsWithAWrongPassword_AndSucceedsWithTheRightOne()
    {
        var name = NewName();
        await new Site().Register(name, "haslo1", "/Account/Register.aspx");
        // A fresh session, because Register leaves its own session signed in, as the first test
        // shows.
        var site = new Site();

        await SignIn(site, name, "zle-haslo");
        Assert.Contains("Your login attempt was not successful.", site.Text);

        await SignIn(site, name, "haslo1");
        // With no ReturnUrl, a successful sign-in lands on Default.aspx.
        Assert.Equal("/Default.aspx", site.Url.AbsolutePath);
        await site.Get("/Admin/AdminMain.aspx");
        Assert.Equal("/Admin/AdminMain.aspx", site.Url.AbsolutePath);
    }

    [Fact]
    public async Task ChangePassword_WithTheRightOldPassword_ReachesTheSuccessPage_AndOnlyTheNewPasswordSignsIn()
    {
        var name = NewName();
        var site = new Site();
        await site.Register(name, "haslo1", "/Account/Register.aspx");

        await ChangePassword(site, "haslo1", "haslo2");
        // After a successful change the control shows a view with this continue button, which
        // leads to the success page.
        await site.Post(button: site.Field("ContinuePushButton"));
        Assert.Equal("/Account/ChangePasswordSuccess.aspx", site.Url.AbsolutePath);
        Assert.Contains("Hasło zostało zmienione.", site.Text);

        // A separate session proves the stored password changed: the old one must fail and the new
        // one must succeed.
        var other = new Site();
        await SignIn(other, name, "haslo1");
        Assert.Contains("Your login attempt was not successful.", other.Text);
        await SignIn(other, name, "haslo2");
        Assert.Equal("/Default.aspx", other.Url.AbsolutePath);
    }

    [Fact]
    public async Task ChangePassword_WithAWrongOldPassword_ShowsTheFailureText()
    {
        var site = await Site.SignedIn();

        await ChangePassword(site, "zle-haslo", "haslo2");

        // A failed change stays on the same page and shows the control's failure text.
        Assert.Equal("/Account/ChangePassword.aspx", site.Url.AbsolutePath);
        Assert.Contains("Password incorrect or New Password invalid.", site.Text);
    }
}
