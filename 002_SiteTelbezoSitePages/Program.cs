namespace Telbezo.Site;

public class Program
{
    /// <summary>
    /// Serves the Razor Pages under src/ and the static files under wwwroot.
    /// </summary>
    public static void Main(string[] args)
    {
        var builder = WebApplication.CreateBuilder(args);
        builder.Services.AddRazorPages(options => options.RootDirectory = "/src");
        var app = builder.Build();
        app.UseStaticFiles();
        app.MapRazorPages();
        app.Run();
    }
}
