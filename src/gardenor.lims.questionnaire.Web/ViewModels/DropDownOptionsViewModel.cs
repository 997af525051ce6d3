/*
 * The dropdown question form's settings, with property names spelled as SurveyJS spells them.
 */
namespace gardenor.lims.questionnaire.Web.ViewModels;

public class DropDownOptionsViewModel
{
    public bool showNoneItem { get; set; }
    public bool showOtherItem { get; set; }
    public string otherText { get; set; }
    public int count { get; set; }
    public string[] choices { get; set; }
    public bool hideSelectedItems { get; set; }
}
