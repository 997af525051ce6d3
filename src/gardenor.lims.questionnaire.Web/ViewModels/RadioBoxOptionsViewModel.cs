namespace gardenor.lims.questionnaire.Web.ViewModels;

public class RadioBoxOptionsViewModel
{
    public bool showNoneItem { get; set; } = false;

    public bool showOtherItem { get; set; } = false;

    public string otherText { get; set; }

    /// <summary>
    /// count starts at zero and is never derived from the choices array.
    /// </summary>
    public string[] choices { get; set; }

    public int count { get; set; } = 0;
}
