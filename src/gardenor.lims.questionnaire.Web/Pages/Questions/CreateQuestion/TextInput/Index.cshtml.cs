using gardenor.lims.questionnaire.Question;
using gardenor.lims.questionnaire.Web.Pages.Questions.CreateQuestion;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;

namespace gardenor.lims.questionnaire.Web.Pages.Questions.CreateQuestion.TextInput

{
    /// <summary>
    /// Create page for a free-text question; the form posts into Question.
    /// </summary>
    public class IndexModel : PageModel
    {

        [BindProperty]
        public CreateUpdateSurveyQuestionDto Question { get; set; }
        public void OnGet()
        {
        }
    }
}
