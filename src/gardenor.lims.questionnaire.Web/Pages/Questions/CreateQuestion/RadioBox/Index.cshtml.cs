/*
 * Lets a user define a single-choice question. The form posts the common fields and the choice
 * settings. POST saves them as a radiogroup question whose Options holds RadioOption serialized to
 * JSON, then goes back to the question list.
 */
using gardenor.lims.questionnaire.Question;
using gardenor.lims.questionnaire.Web.Pages.Questions.CreateQuestion;
using gardenor.lims.questionnaire.Web.ViewModels;
using Microsoft.AspNetCore.Mvc;
using System.Text.Json;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc.RazorPages;

namespace gardenor.lims.questionnaire.Web.Pages.Questions.CreateQuestion.RadioBox

{
    /// <summary>
    /// Create page for a single-choice question; Question and RadioOption bind from the posted
    /// form.
    /// </summary>
    public class IndexModel : PageModel
    {
        private readonly ISurveyQuestionService QuestionAppService;
        #region Properties
        [BindProperty]
        public CreateUpdateSurveyQuestionDto Question { get; set; }
        [BindProperty]
        public RadioBoxOptionsViewModel RadioOption { get; set; }
        #endregion Properties

        #region Constructor
        public IndexModel(ISurveyQuestionService questionAppService)
        {
            QuestionAppService = questionAppService;
        }
        #endregion Constructor
        public void OnGet()
        {
        }

        public async Task<IActionResult> OnPostAsync()
        {
            // The type is set here instead of taken from the form, so a posted type cannot
            // override it; the edit page writes the same value.
            Question.Type = "radiogroup";
            Question.Options = JsonSerializer.Serialize(RadioOption);
            await QuestionAppService.CreateAsync(Question);
            return RedirectToPage("/Questions/Index");
        }
    }
}
