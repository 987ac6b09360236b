using Microsoft.AspNetCore.Mvc.RazorPages;

namespace TerminalClient.Pages
{
    /// <summary>
    /// Sets the ViewData that the page reads; Minui is false when the query has none.
    /// </summary>
    public class IndexModel : PageModel
    {
        public void OnGet(bool minui)
        {
            ViewData["Minui"] = minui;
            ViewData["PathBase"] = Request.PathBase;
            ViewData["AppSrc"] = Request.PathBase + "/js/Application.js";
            ViewData["ConnectionId"] = Guid.NewGuid();
            ViewData["HostName"] = Environment.MachineName;
        }
    }
}
