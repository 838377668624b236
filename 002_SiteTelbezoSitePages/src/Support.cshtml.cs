using Microsoft.AspNetCore.Mvc.RazorPages;

namespace Telbezo.Site.Pages;

public class SupportModel : PageModel
{
    /// <summary>
    /// The two downloads are Windows programs: they are offered to Windows visitors, the others get the
    /// TeamViewer link.
    /// </summary>
    public bool ShowExe { get; private set; }

    public void OnGet()
    {
        ShowExe = Request.Headers.UserAgent.ToString().Contains("Windows", StringComparison.OrdinalIgnoreCase);
    }
}
