/*
 * Page model for the boolean options view; it keeps no state of its own.
 */
using Microsoft.AspNetCore.Mvc.RazorPages;

namespace gardenor.lims.questionnaire.Web.Pages.questionnaire
{
    public class _booleanOptionsModel : PageModel
    {
        public void OnGet(string options)
        {

        }
    }
}
