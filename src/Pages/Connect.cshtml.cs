using Microsoft.AspNetCore.Mvc.RazorPages;

namespace TerminalClient.Pages
{
    /// <summary>
    /// Has no handlers or state; the page only renders a static waiting notice.
    /// </summary>
    public class ConnectModel : PageModel
    {
    }
}
