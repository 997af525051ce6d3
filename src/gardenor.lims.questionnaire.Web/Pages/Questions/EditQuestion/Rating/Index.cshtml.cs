/*
 * Edit page for a rating question whose settings live in Options as a JSON string. GET loads the
 * question by the bound QuestionId, answers 404 when the service returns null, and reads Options
 * into the rating view model. POST writes that model back, fixes the type, saves and redirects to
 * the question list. Unlike the other edit pages, reading accepts numbers stored as strings.
 */
using gardenor.lims.questionnaire.Question;
using gardenor.lims.questionnaire.Web.Pages.Questions.CreateQuestion;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using System;
using System.Text.Json;
using System.Threading.Tasks;
using gardenor.lims.questionnaire.Web.ViewModels;

namespace gardenor.lims.questionnaire.Web.Pages.Questions.EditQuestion.Rating

{
    public class IndexModel : PageModel
    {
        private readonly ISurveyQuestionService QuestionAppService;
        #region Properties
        [BindProperty(SupportsGet = true)]
        public Guid QuestionId { get; set; }
        [BindProperty]
        public RatingInputViewModel RatingInput { get; set; }
        [BindProperty]
        public SurveyQuestionDto Question { get; set; }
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
            // AllowReadingFromString lets a stored value such as "5" (quoted) fill a numeric
            // property as 5.
            var options = new JsonSerializerOptions
            {
                NumberHandling = System.Text.Json.Serialization.JsonNumberHandling.AllowReadingFromString,
            };
            RatingInput = JsonSerializer.Deserialize<RatingInputViewModel>(Question.Options, options);
            return Page();
        }

        public async Task<IActionResult> OnPostAsync()
        {
            Question.Type = "rating";
            // Serialization uses default options, so any numeric value read from a quoted string
            // is written back unquoted; stored "5" becomes 5 after one save.
            Question.Options = JsonSerializer.Serialize(RatingInput);
            await QuestionAppService.UpdateAsync(QuestionId, Question);
            return RedirectToPage("/Questions/Index");
        }
    }
}
