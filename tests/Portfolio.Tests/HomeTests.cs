/*
 * Drives the running site's home page through a Site session and checks which top-menu item is
 * selected and which article and sub-article texts appear, first on load and then after a menu
 * postback.
 */
namespace Portfolio.Tests;

public class HomeTests
{
    /// <summary>
    /// Reads the four labels by id suffix in a fixed order: title, text, sub-title, sub-text.
    /// InnerHtml keeps markup, hence the p tags in the expected values, and a missing label throws
    /// rather than yielding empty.
    /// </summary>
    private static string[] Labels(Site site) =>
        new[] { "lblArticleTitle", "lblArticleText", "lblSubArticleTitle", "lblSubArticleText" }
            .Select(id => site.Page.QuerySelector($"[id$={id}]").InnerHtml).ToArray();

    [Fact]
    public async Task HomePage_SelectsSecondMenuItemAndShowsItsNewestArticleAndSubArticle()
    {
        var site = new Site();
        await site.Get("/");

        var items = site.Page.QuerySelectorAll("[id$=MenuTop] a.level1").Select(a => a.TextContent).ToArray();
        Assert.Equal(new[] { "O mnie", "Projekty", "Kontakt" }, items.Take(3));
        Assert.Equal("Projekty", site.Page.QuerySelector("[id$=MenuTop] a.selected").TextContent);
        // The newer draft (unpublished) and the older published article are passed over.
        Assert.Equal(new[] { "Moje projekty", "<p>Nad czym pracuję.</p>", "Portal z artykułami", "<p>Serwis treści w MVP.</p>" }, Labels(site));
    }

    [Fact]
    public async Task ClickingMenuItem_ShowsThatCategory_NeverItsInactiveArticle_AndNoSubArticleWhenItHasNone()
    {
        var site = new Site();
        await site.Get("/");
        // Target turns the menu's client id into its postback name, and argument "0" picks the
        // first menu item, as the following assertion confirms.
        await site.Post(target: site.Target("MenuTop"), argument: "0");

        Assert.Equal("O mnie", site.Page.QuerySelector("[id$=MenuTop] a.selected").TextContent);
        // "Ukryty wpis" is newer and published but inactive.
        Assert.Equal(new[] { "Witaj na mojej stronie", "<p>Jestem programistą.</p>", "", "" }, Labels(site));
    }
}
