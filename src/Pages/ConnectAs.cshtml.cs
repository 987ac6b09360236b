using Microsoft.AspNetCore.Mvc.RazorPages;

namespace TerminalClient.Pages
{
    /// <summary>
    /// Has no handlers or state; the page only shows a fixed connecting alert.
    /// </summary>
    public class ConnectAsModel : PageModel
    {
    }
}
