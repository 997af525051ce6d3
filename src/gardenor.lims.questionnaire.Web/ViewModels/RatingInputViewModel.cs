/*
 * Holds a rating question's maximum rate and text descriptions for its lowest and highest ends.
 */
namespace gardenor.lims.questionnaire.Web.ViewModels;

public class RatingInputViewModel
{
    public int rateMax { get; set; }

    public string minRateDescription { get; set; }

    public string maxRateDescription { get; set; }
}
