/*
 * One stored question: a title, a type string, required and visible flags, and its options kept as
 * a JSON string.
 */
using System;

namespace gardenor.lims.questionnaire.Question;

public class SurveyQuestion
{
    public Guid Id { get; set; }
    public string Title { get; set; }
    public string Type { get; set; }
    public bool isRequired { get; set; }
    public bool isVisible { get; set; }
    public string Options { get; set; }
}
