/*
 * Edit page for a dropdown question whose settings live in Options as a JSON string. GET loads the
 * question by the bound QuestionId, answers 404 when the service returns null, and turns Options
 * into the dropdown view model for the form. POST writes the posted model back into Options, fixes
 * the type and saves through the service, then redirects to the question list.
 */
using gardenor.lims.questionnaire.Question;
using gardenor.lims.questionnaire.Web.ViewModels;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using System;
using System.Text.Json;
using System.Threading.Tasks;

namespace gardenor.lims.questionnaire.Web.Pages.Questions.EditQuestion.DropDown

{
    public class IndexModel : PageModel
    {
        private readonly ISurveyQuestionService QuestionAppService;
        #region Properties
        [BindProperty(SupportsGet = true)]
        public Guid QuestionId { get; set; }
        [BindProperty]
        public DropDownOptionsViewModel DropdownOptions { get; set; }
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
            // Options must hold JSON in the dropdown view model's shape, because the form is built
            // from the result.
            DropdownOptions = JsonSerializer.Deserialize<DropDownOptionsViewModel>(Question.Options);
            // count is recomputed from the number of choices rather than taken from the stored
            // JSON; three stored choices give count 3.
            DropdownOptions.count = DropdownOptions.choices.Length;
            return Page();
        }

        public async Task<IActionResult> OnPostAsync()
        {
            // The type is set here whatever the form posted, so saving through this page always
            // stores a tagbox question.
            Question.Type = "tagbox";
            // Options is rewritten before UpdateAsync so that the save carries the edited choices.
            Question.Options = JsonSerializer.Serialize(DropdownOptions);
            await QuestionAppService.UpdateAsync(QuestionId, Question);
            return RedirectToPage("/Questions/Index");
        }
    }
}
