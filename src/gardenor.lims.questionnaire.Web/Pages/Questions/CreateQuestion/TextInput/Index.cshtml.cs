/*
 * Lets a user define a free-text question: POST saves the bound common fields as SurveyJS type
 * text and returns to the question list.
 */
using gardenor.lims.questionnaire.Question;
using gardenor.lims.questionnaire.Web.Pages.Questions.CreateQuestion;
using Microsoft.AspNetCore.Mvc;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc.RazorPages;

namespace gardenor.lims.questionnaire.Web.Pages.Questions.CreateQuestion.TextInput

{
    /// <summary>
    /// Create page for a free-text question; the form posts into Question.
    /// </summary>
    public class IndexModel : PageModel
    {
        private readonly ISurveyQuestionService QuestionAppService;

        [BindProperty]
        public CreateUpdateSurveyQuestionDto Question { get; set; }
        public IndexModel(ISurveyQuestionService questionAppService)
        {
            QuestionAppService = questionAppService;
        }
        public void OnGet()
        {
        }

        public async Task<IActionResult> OnPostAsync()
        {
            Question.Type = "text";
            // A text question has no extra settings, and the survey endpoint treats null Options
            // as an empty object, so the element carries only the common fields.
            Question.Options = null;
            await QuestionAppService.CreateAsync(Question);
            return RedirectToPage("/Questions/Index");
        }
    }
}
