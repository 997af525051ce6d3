/*
 * Page model for an empty view; it keeps no state.
 */
using Microsoft.AspNetCore.Mvc.RazorPages;

namespace gardenor.lims.questionnaire.Web.Pages.questionnaire
{
    public class _EmptyPageModel : PageModel
    {
        public void OnGet()
        {

        }
    }
}
