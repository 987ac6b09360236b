using Microsoft.AspNetCore.Mvc.RazorPages;

namespace TerminalClient.Pages
{
    /// <summary>
    /// Sets no ViewData; the page reads Minui, AppSrc, PathBase, ConnectionId, HostName, and treats
    /// a missing Minui as false.
    /// </summary>
    public class IndexModel : PageModel
    {
    }
}
