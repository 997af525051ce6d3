/*
 * Pairs an id of any key type with a display text, as one select-list entry.
 */
namespace gardenor.lims.questionnaire.PagedResultToSelectTwo;

public class SelectTwoDto<TKey>
{
    public TKey Id { get; set; }
    public string Text { get; set; }
}
