namespace gardenor.lims.questionnaire.Localization;

/// <summary>
/// Marks the module's texts, read from Localization/questionnaire/*.json.
/// </summary>
public class questionnaireResource
{
}
