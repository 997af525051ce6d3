/*
 * Backs the radio group options form. GET creates an empty options object, which is bound back
 * from the form on post.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;

namespace gardenor.lims.questionnaire.Web.Pages.questionnaire
{
    public class RadioboxInputModalModel : questionnairePageModel
    {

        /// <summary>
        /// This uses the ViewModels type, the same one EditInputModal reads radiogroup Options
        /// into, and not the class declared below.
        /// </summary>
        [BindProperty]
        public ViewModels.RadioBoxOptionsViewModel radioOption { get; set; }
        public void OnGet()
        {
            radioOption = new ViewModels.RadioBoxOptionsViewModel();
        }
    }


    public class RadioBoxOptionsViewModel
    { 
        public bool showNoneItem { get; set; }
        public bool showOtherItem { get; set; }
        public string otherText { get; set; }
        public int count { get; set; }
        public string[] choices { get; set; }
    }
}
