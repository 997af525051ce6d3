/*
 * A questionnaire and its links to questions: each link names a stored question by id and keeps
 * its position in Order.
 */
using System;
using System.Collections.Generic;

namespace gardenor.lims.questionnaire.Questionnaire;

public class QuestionnaireEntity
{
    public Guid Id { get; set; }
    public string Title { get; set; }
    public List<QuestionnaireQuestion> Questions { get; set; } = new();
}

public class QuestionnaireQuestion
{
    public Guid Id { get; set; }
    public Guid QuestionId { get; set; }
    public int Order { get; set; }
}
