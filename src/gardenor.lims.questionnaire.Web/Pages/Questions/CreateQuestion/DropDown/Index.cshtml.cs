using gardenor.lims.questionnaire.Question;
using gardenor.lims.questionnaire.Web.ViewModels;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;

namespace gardenor.lims.questionnaire.Web.Pages.Questions.CreateQuestion.DropDown

{
    /// <summary>
    /// Create page for a drop-down question; both properties bind from the posted form.
    /// </summary>
    public class IndexModel : PageModel
    {
        #region Properties
        [BindProperty]
        public DropDownOptionsViewModel DropdownOptions { get; set; }
        [BindProperty]
        public CreateUpdateSurveyQuestionDto Question { get; set; }
        #endregion Properties

        #region Constructor
        #endregion Constructor
        public void OnGet()
        {
        }
    }
}
