namespace gardenor.lims.questionnaire.Web.ViewModels;

public class RadioBoxOptionsViewModel
{
    public bool showNoneItem { get; set; } = false;

    public bool showOtherItem { get; set; } = false;

    public string otherText { get; set; }

    /// <summary>
    /// count starts at zero; the edit modal sets it from the length of the choices array.
    /// </summary>
    public string[] choices { get; set; }

    public int count { get; set; } = 0;
}
