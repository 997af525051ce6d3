/*
 * Page model for adding a question. It is reachable only by users who satisfy the CreateQuestion
 * authorization policy, and it keeps no state of its own.
 */
using gardenor.lims.questionnaire.Question;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Microsoft.AspNetCore.Mvc.Rendering;
using System.Text.Json;

namespace gardenor.lims.questionnaire.Web.Pages.questionnaire
{
    [Authorize("CreateQuestion")]
    public class AddQuestionPageModel : questionnairePageModel
    {

        public void OnGet()
        {
            

        }
    }
}
