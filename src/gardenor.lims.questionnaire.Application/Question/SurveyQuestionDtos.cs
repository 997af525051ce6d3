using System;

namespace gardenor.lims.questionnaire.Question;

/// <summary>
/// The fields every question has. Type is the SurveyJS type: text, radiogroup, tagbox, boolean
/// or rating.
/// </summary>
public class CommonBasicInputsDto
{
    public string Title { get; set; }
    public string Type { get; set; }
    public bool isRequired { get; set; }
    public bool isVisible { get; set; }
}

/// <summary>
/// Options holds the type's SurveyJS properties as JSON text.
/// </summary>
public class CreateUpdateSurveyQuestionDto : CommonBasicInputsDto
{
    public string Options { get; set; }
}

public class SurveyQuestionDto : CreateUpdateSurveyQuestionDto
{
    public Guid Id { get; set; }
}
