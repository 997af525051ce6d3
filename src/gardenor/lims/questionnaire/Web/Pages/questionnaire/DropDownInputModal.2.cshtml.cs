using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;

namespace gardenor.lims.questionnaire.Web.Pages.questionnaire
{
    /// <summary>
    /// New-question modal; starts with default options, so choices stays null until posted.
    /// </summary>
    public class DropDownInputModalModel : questionnairePageModel
    {
        [BindProperty]
        public DropDownOptionsViewModel dropdownOptions { get; set; }
        public void OnGet()
        {
            dropdownOptions = new DropDownOptionsViewModel();
        }
    }
    /// <summary>
    /// Shape of the multi-select options JSON. The edit page overwrites count from choices, so a
    /// stored count is never used on edit.
    /// </summary>
    public class DropDownOptionsViewModel
    {
        public bool showNoneItem { get; set; }
        public bool showOtherItem { get; set; }
        public string otherText { get; set; }
        public int count { get; set; }
        public string[] choices { get; set; }
        public bool hideSelectedItems { get; set; }
    }
}
