/*
 * Edit page for a stored boolean question, found by QuestionId, which binds on GET as well as
 * POST. GET loads the question, answers 404 for an unknown id and rebuilds BooleanModel from the
 * stored Options JSON. POST repeats the create page's steps (type "boolean", Options from
 * BooleanModel), updates the question under QuestionId and returns to the question list.
 */
using gardenor.lims.questionnaire.Question;
using gardenor.lims.questionnaire.Web.ViewModels;
using static gardenor.lims.questionnaire.Web.Pages.questionnaire.BooleanQuestionModalModel;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.Extensions.Localization;
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Threading.Tasks;

namespace gardenor.lims.questionnaire.Web.Pages.Questions.EditQuestion.Boolean

{
    public class IndexModel : questionnairePageModel
    {
        private readonly IStringLocalizer<Localization.questionnaireResource> Localizer;
        private readonly ISurveyQuestionService QuestionAppService;
        #region Properties
        [BindProperty(SupportsGet = true)]
        public Guid QuestionId { get; set; }
        [BindProperty]
        public SurveyQuestionDto Question { get; set; }
        [BindProperty]
        public BoolModalViewModel BooleanModel { get; set; }
        public List<SelectListItem> defaultValueItems { get; set; } = new List<SelectListItem>();
        #endregion Properties

        #region Constructor
        public IndexModel(IStringLocalizer<Localization.questionnaireResource> localizer,
            ISurveyQuestionService questionAppService)
        {
            Localizer = localizer;
            QuestionAppService = questionAppService;
        }
        #endregion Constructor
        public async Task<IActionResult> OnGetAsync()
        {
            // Set before the lookup so the page has a model even when the id is unknown; it is
            // replaced below once the question is found.
            BooleanModel = new BoolModalViewModel();
            defaultValueItems = new List<SelectListItem>()
            {
                new SelectListItem() { Value = "true", Text = Localizer["True"].Value },
                new SelectListItem() { Value = "false", Text = Localizer["False"].Value }
            };
            Question = await QuestionAppService.GetAsync(QuestionId);
            if (Question == null)
            {
                return NotFound();
            }
            // Options must be JSON for BoolModalViewModel; by default System.Text.Json skips
            // properties that the type does not have and leaves missing ones at their defaults.
            BooleanModel = JsonSerializer.Deserialize<BoolModalViewModel>(Question.Options);
            return Page();
        }

        public async Task<IActionResult> OnPostAsync()
        {
            Question.Type = "boolean";
            Question.Options = JsonSerializer.Serialize(BooleanModel);
            // The question is updated under QuestionId, not under the posted Question.Id, so the
            // id that is written is the one in the route or query.
            await QuestionAppService.UpdateAsync(QuestionId, Question);
            return RedirectToPage("/Questions/Index");
        }
    }
}
