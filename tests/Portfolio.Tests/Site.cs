using System.Net;
using System.Text.RegularExpressions;
using AngleSharp.Dom;
using AngleSharp.Html.Dom;
using AngleSharp.Html.Parser;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Portfolio.Tests;

/// <summary>
/// A browser session on the running site (PORTFOLIO_URL, by default http://127.0.0.1:8080/): it
/// keeps the cookies and posts a page's form back as a browser would.
/// </summary>
public sealed class Site
{
    private static readonly Uri Root = new(Environment.GetEnvironmentVariable("PORTFOLIO_URL") ?? "http://127.0.0.1:8080/");
    private readonly HttpClient _client = new(new HttpClientHandler { CookieContainer = new CookieContainer() })
    {
        BaseAddress = Root,
        Timeout = TimeSpan.FromMinutes(3)
    };

    public IHtmlDocument Page { get; private set; }
    public Uri Url { get; private set; }

    /// <summary>The visible text of the page, whitespace collapsed.</summary>
    public string Text => Regex.Replace(Page.Body.TextContent, @"\s+", " ");

    public async Task<IHtmlDocument> Get(string path) => await Load(await _client.GetAsync(path));

    /// <summary>
    /// Posts the page's form with the browser's values, changed by <paramref name="values"/>; an
    /// event target raises a __doPostBack, a button (an image button's name ends in .x) is clicked.
    /// </summary>
    public async Task<IHtmlDocument> Post(Dictionary<string, string> values = null, string target = null, string argument = "", string button = null)
    {
        var form = Page.Forms[0];
        var fields = new Dictionary<string, string>();
        foreach (var e in form.Elements)
        {
            var name = e.GetAttribute("name");
            if (name == null || e.HasAttribute("disabled")) continue;
            switch (e)
            {
                case IHtmlInputElement i when i.Type is "checkbox" or "radio": if (i.IsChecked) fields[name] = i.GetAttribute("value") ?? "on"; break;
                case IHtmlInputElement i when i.Type is "submit" or "image" or "button": break;
                case IHtmlInputElement i: fields[name] = i.Value; break;
                case IHtmlSelectElement s: fields[name] = s.Value ?? ""; break;
                case IHtmlTextAreaElement t: fields[name] = t.Value; break;
            }
        }
        foreach (var (name, value) in values ?? new Dictionary<string, string>())
            if (value == null) fields.Remove(name); else fields[name] = value;
        if (target != null)
        {
            fields["__EVENTTARGET"] = target;
            fields["__EVENTARGUMENT"] = argument;
        }
        if (button != null && button.EndsWith(".x")) fields[button[..^1] + "y"] = fields[button] = "1";
        else if (button != null) fields[button] = "1";
        return await Load(await _client.PostAsync(new Uri(Url, form.GetAttribute("action")), new FormUrlEncodedContent(fields)));
    }

    private async Task<IHtmlDocument> Load(HttpResponseMessage response)
    {
        Url = response.RequestMessage.RequestUri;
        Page = new HtmlParser().ParseDocument(await response.Content.ReadAsStringAsync());
        Assert.True(response.IsSuccessStatusCode, $"{(int)response.StatusCode} at {Url}: {Text}");
        return Page;
    }

    /// <summary>The full name of the first field whose name ends with the given one.</summary>
    public string Field(string suffix) =>
        Page.QuerySelectorAll("[name]").Select(e => e.GetAttribute("name")).First(n => n.EndsWith("$" + suffix));

    /// <summary>The value of the input whose name ends with the given one.</summary>
    public string Value(string suffix) => ((IHtmlInputElement)Page.QuerySelector($"input[name$='${suffix}']")).Value;

    /// <summary>The text of the text area whose name ends with the given one, as a browser reads it.</summary>
    public string TextArea(string suffix) => ((IHtmlTextAreaElement)Page.QuerySelector($"textarea[name$='${suffix}']")).Value;

    /// <summary>The postback target of the control whose id ends with the given one.</summary>
    public string Target(string idSuffix) => Page.QuerySelector($"[id$={idSuffix}]").Id.Replace('_', '$');

    /// <summary>The full names of the fields whose names end with the given one, in page order.</summary>
    public string[] Fields(string suffix) =>
        Page.QuerySelectorAll("[name]").Select(e => e.GetAttribute("name")).Where(n => n.EndsWith("$" + suffix)).ToArray();

    /// <summary>The text of each data row's cell, by column index, of the page's grid.</summary>
    public string[] Column(int index) =>
        Page.QuerySelectorAll("table[id$=gvListArticles] tr, table[id$=gvListCategories] tr")
            .Where(r => r.QuerySelector("input[name$=cbSelect]") != null)
            .Select(r => r.Children[index].TextContent.Trim()).ToArray();

    /// <summary>Signs up a new user, which leaves the session signed in.</summary>
    public static async Task<Site> SignedIn()
    {
        var site = new Site();
        await site.Register("u" + Guid.NewGuid().ToString("N")[..10], "haslo1", "/Account/Register.aspx");
        return site;
    }

    public async Task<IHtmlDocument> Register(string userName, string password, string path)
    {
        await Get(path);
        return await Post(new Dictionary<string, string>
        {
            [Field("UserName")] = userName,
            [Field("Password")] = password,
            [Field("ConfirmPassword")] = password,
            [Field("Email")] = userName + "@example.com"
        }, button: Field("StepNextButtonButton"));
    }
}
