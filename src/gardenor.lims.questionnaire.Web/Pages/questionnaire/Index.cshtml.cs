/*
 * Questionnaire index page; its GET handler is empty, so only the Razor markup renders.
 */
using gardenor.lims.questionnaire.Question;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;

namespace gardenor.lims.questionnaire.Web.Pages.Questionnaire
{
    public class IndexModel : questionnairePageModel
    {
        public void OnGet() { }
    }
}
