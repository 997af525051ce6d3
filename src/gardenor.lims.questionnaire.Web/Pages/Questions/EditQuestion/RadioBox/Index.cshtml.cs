/*
 * Edit page for a radio-group question whose settings live in Options as a JSON string. GET loads
 * the question by the bound QuestionId, answers 404 when the service returns null, and turns
 * Options into the radio view model for the form. POST serializes the posted model back into
 * Options, fixes the type, saves and redirects to the question list.
 */
using gardenor.lims.questionnaire.Question;
using gardenor.lims.questionnaire.Web.Pages.Questions.CreateQuestion;
using gardenor.lims.questionnaire.Web.ViewModels;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using System;
using System.Text.Json;
using System.Threading.Tasks;

namespace gardenor.lims.questionnaire.Web.Pages.Questions.EditQuestion.RadioBox

{
    public class IndexModel : PageModel
    {
        private readonly ISurveyQuestionService QuestionAppService;
        #region Properties
        [BindProperty(SupportsGet = true)]
        public Guid QuestionId { get; set; }
        [BindProperty]
        public SurveyQuestionDto Question { get; set; }
        [BindProperty]
        public RadioBoxOptionsViewModel RadioOption { get; set; }
        #endregion Properties

        #region Constructor
        public IndexModel(ISurveyQuestionService questionAppService)
        {
            QuestionAppService = questionAppService;
        }
        #endregion Constructor

        public async Task<IActionResult> OnGetAsync()
        {
            Question = await QuestionAppService.GetAsync(QuestionId);
            if (Question == null)
            {
                return NotFound();
            }
            // Default serializer options are used, so property names must match in case and
            // numbers must be JSON numbers, not quoted strings.
            RadioOption = JsonSerializer.Deserialize<RadioBoxOptionsViewModel>(Question.Options);
            return Page();
        }

        public async Task<IActionResult> OnPostAsync()
        {
            // The type is set here whatever the form posted, so every save through this page
            // stores a radiogroup question.
            Question.Type = "radiogroup";
            // Options is replaced before UpdateAsync so that the save carries the edited choices.
            Question.Options = JsonSerializer.Serialize(RadioOption);
            await QuestionAppService.UpdateAsync(QuestionId, Question);
            return RedirectToPage("/Questions/Index");
        }
    }
}
