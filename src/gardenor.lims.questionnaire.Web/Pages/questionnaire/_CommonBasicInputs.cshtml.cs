/*
 * Page model for the common basic inputs view. It keeps no state, and its GET handler sets nothing
 * up.
 */
using gardenor.lims.questionnaire.Question;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Microsoft.AspNetCore.Mvc.Rendering;

namespace gardenor.lims.questionnaire.Web.Pages.questionnaire
{
    public class _CommonBasicInputsModel : PageModel
    {
        

        public void OnGet()
        {

        }
    }
}
