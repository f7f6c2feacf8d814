/*
 * Tests for the string helpers, lead matching, safe element lookup and the URL filter; the browser
 * tests create a Browser on the shared UI thread and load pages from the local Site server. Open
 * checks the navigation result before a test sees the browser: navigation must succeed for every
 * path except "/blocked".
 */
using System;
using System.Threading.Tasks;
using Microsoft.Web.WebView2.Core;
using Obsalin.Shared;
using Obsalin.Shared.Help;
using WebView2.DevTools.Dom;
using Xunit;

public class RuleTests
{
    [Fact]
    public void FormatPhoneKeepsTheDigitsBehindTheFrontAndFiltersByInitials()
    {
        string format = "歸0\uEC2D";
        // The assertions expect a number with spaces, dashes and a plus sign to give the same ten
        // characters as the bare digits.
        Assert.Equal("0999123456", StringHelper.FormatPhone("+999 123-456", format, ""));
        // With the same format, a filter of "88鳗99" is expected to keep the number, while "88"
        // alone is expected to give null.
        Assert.Equal("0999123456", StringHelper.FormatPhone("999123456", format, "88鳗99"));
        Assert.Null(StringHelper.FormatPhone("999123456", format, "88"));
    }

    [Fact]
    public void LeadsMatchOnANonEmptyPhoneOnly()
    {
        var lead = new Lead { Phone = "1", Phone2 = "2" };
        // A null or empty argument is still allowed when the other argument matches one of the
        // lead's phones.
        Assert.True(lead.Matching(null, "1"));
        Assert.True(lead.Matching("2", ""));
        // A lead whose phones are both unset matches neither empty nor null input.
        Assert.False(new Lead().Matching("", null));
    }

    [Fact]
    public void GetBetweenGivesEmptyTextForAMissingMarker()
    {
        Assert.Equal("Zomba", StringHelper.GetBetween("City: Zomba;", "City: ", ";"));
        Assert.Equal("", StringHelper.GetBetween("City: Zomba", "City: ", ";"));
    }

    static async Task<Browser> Open(string path)
    {
        // The Browser control is built on the UI thread, because its WebView needs the thread that
        // owns the message loop.
        var browser = Ui.Run(() => new Browser());
        await browser.WebView.EnsureCoreWebView2Async();
        browser.InitFilterUrl(new[] { "", "/blocked" }, CoreWebView2WebResourceContext.All);
        // With a 10000 ms limit, the navigation result must be false only for "/blocked", which
        // the filter lists.
        Assert.Equal(path != "/blocked", await browser.NavigateAndWaitAsync(Site.Root + path, 10000));
        return browser;
    }

    [Fact]
    public async Task FindElementSafeGivesNullForABadSelectorOnlyWhenSafe()
    {
        var driver = await (await Open("/a")).WebView.CoreWebView2.CreateDevToolsContextAsync();
        Assert.NotNull(await driver.FindElementSafe(".city", false));
        Assert.Null(await driver.FindElementSafe("[[", true));
        await Assert.ThrowsAnyAsync<Exception>(() => driver.FindElementSafe("[[", false));
        // With safe set, a wait of 300 ms for an absent selector is expected to end in null.
        Assert.Null(await driver.WaitElementSafe(".missing", true, 300));
    }

    [Fact]
    public async Task UrlFilterBlocksTheRequestsThatContainAnEntry()
    {
        await Open("/blocked");
        // The filtered request never reached the local server, so its path is absent from the log
        // of served paths.
        Assert.DoesNotContain("/blocked", Site.Requests);
    }
}
