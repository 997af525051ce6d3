using System;
using System.Collections.Generic;

namespace gardenor.lims.questionnaire.Questionnaire;

/// <summary>
/// A question of a questionnaire; lists of these keep the questionnaire's order.
/// </summary>
public class QuestionnaireQuestionDto
{
    public Guid QuestionId { get; set; }
}

public class CreateUpdateQuestionnaireDto
{
    public string Title { get; set; }
    public List<QuestionnaireQuestionDto> Questions { get; set; } = new();
}

public class QuestionnaireDto : CreateUpdateQuestionnaireDto
{
    public Guid Id { get; set; }
}
