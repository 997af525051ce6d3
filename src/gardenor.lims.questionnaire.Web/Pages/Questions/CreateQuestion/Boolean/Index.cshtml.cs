/*
 * Create page for a yes/no question. GET fills the default-value choices with the localized True
 * and False texts and starts an empty BoolModalViewModel. POST fixes the SurveyJS type to
 * "boolean", stores the posted BooleanModel as the question's Options JSON, saves the question
 * through the question service and returns to the question list.
 */
using gardenor.lims.questionnaire.Question;
using gardenor.lims.questionnaire.Web.ViewModels;
using static gardenor.lims.questionnaire.Web.Pages.questionnaire.BooleanQuestionModalModel;
using Microsoft.AspNetCore.Mvc;
using System.Text.Json;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.Extensions.Localization;
using System.Collections.Generic;

namespace gardenor.lims.questionnaire.Web.Pages.Questions.CreateQuestion.Boolean

{
    public class IndexModel : questionnairePageModel
    {
        private readonly IStringLocalizer<Localization.questionnaireResource> Localizer;
        private readonly ISurveyQuestionService QuestionAppService;

        #region Properties
        [BindProperty]
        public CreateUpdateSurveyQuestionDto Question { get; set; }
        [BindProperty]
        public BoolModalViewModel BooleanModel { get; set; }
        /// <summary>
        /// Not bound, so it holds items only after OnGet; POST never reads it because it always
        /// redirects.
        /// </summary>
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
        public void OnGet()
        {
            BooleanModel = new BoolModalViewModel();
            defaultValueItems = new List<SelectListItem>()
            {
                new SelectListItem() { Value = "true", Text = Localizer["True"].Value },
                new SelectListItem() { Value = "false", Text = Localizer["False"].Value }
            };
        }

        public async Task<IActionResult> OnPostAsync()
        {
            // Set here, so a Type posted with the form is overwritten.
            Question.Type = "boolean";
            // Options holds BooleanModel's properties as JSON under their C# names; the edit page
            // reads this text back into the same type, and the survey endpoint copies each
            // property into the SurveyJS element.
            Question.Options = JsonSerializer.Serialize(BooleanModel);
            await QuestionAppService.CreateAsync(Question);
            return RedirectToPage("/Questions/Index");
        }
    }
}
