/*
 * Page model for the drop-down options view; it adds no state of its own.
 */
namespace gardenor.lims.questionnaire.Web.Pages.DropDownListInput
{
    public class _dropDownOptionsModel : questionnairePageModel
    {
        public void OnGet()
        {

        }
    }
}
