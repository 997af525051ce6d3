using gardenor.lims.questionnaire.Question;
using gardenor.lims.questionnaire.Web.Pages.Questions.CreateQuestion;
using gardenor.lims.questionnaire.Web.ViewModels;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;

namespace gardenor.lims.questionnaire.Web.Pages.Questions.CreateQuestion.RadioBox

{
    /// <summary>
    /// Create page for a single-choice question; Question and RadioOption bind from the posted
    /// form.
    /// </summary>
    public class IndexModel : PageModel
    {
        #region Properties
        [BindProperty]
        public CreateUpdateSurveyQuestionDto Question { get; set; }
        [BindProperty]
        public RadioBoxOptionsViewModel RadioOption { get; set; }
        #endregion Properties

        #region Constructor
        #endregion Constructor
        public void OnGet()
        {
        }
    }
}
