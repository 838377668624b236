/*
 * Requests the site's /Support page with different User-Agent headers and checks that the download
 * links depend on the visitor's operating system.
 */
using Microsoft.AspNetCore.Mvc.Testing;

namespace Backend.Tests;

public class SupportPageTests : IClassFixture<WebApplicationFactory<Telbezo.Site.Program>>
{
    private readonly HttpClient _client;

    /// <summary>
    /// The class fixture shares one in-process site across both tests.
    /// </summary>
    public SupportPageTests(WebApplicationFactory<Telbezo.Site.Program> site)
    {
        _client = site.CreateClient();
    }

    private async Task<string> Support(string userAgent)
    {
        var request = new HttpRequestMessage(HttpMethod.Get, "/Support");
        request.Headers.UserAgent.ParseAdd(userAgent);
        var response = await _client.SendAsync(request);
        response.EnsureSuccessStatusCode();
        return await response.Content.ReadAsStringAsync();
    }

    [Fact]
    public async Task WindowsVisitorsGetTheDownloads()
    {
        var page = await Support("Mozilla/5.0 (Windows NT 10.0; Win64; x64)");
        Assert.Contains("href=\"files/tdFernwartung.exe\"", page);
        Assert.Contains("href=\"files/TeamViewerQS.exe\"", page);
    }

    [Fact]
    public async Task OtherVisitorsGetTheTeamViewerLink()
    {
        var page = await Support("Mozilla/5.0 (X11; Linux x86_64)");
        Assert.Contains("href=\"https://get.teamviewer.com/", page);
        // Visitors not on Windows get the external link and no executable download anywhere on the
        // page.
        Assert.DoesNotContain(".exe", page);
    }
}
