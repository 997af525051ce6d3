/*
 * Part of the dropdown question modal's page model: GET starts the form with an empty
 * DropDownOptionsViewModel, which binds back from the post.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using gardenor.lims.questionnaire.Web.ViewModels;

namespace gardenor.lims.questionnaire.Web.Pages.questionnaire
{
    public partial class DropDownInputModalModel : questionnairePageModel
    {
        [BindProperty]
        public DropDownOptionsViewModel dropdownOptions { get; set; }
        public void OnGet()
        {
            dropdownOptions = new DropDownOptionsViewModel();
        }
    }
}
