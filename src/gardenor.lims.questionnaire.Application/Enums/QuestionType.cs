namespace gardenor.lims.questionnaire.Enums;

/// <summary>
/// One member per create page under /Questions/CreateQuestion/{name}; each is localized as
/// "Enum:QuestionType:{byte}".
/// </summary>
public enum QuestionType : byte
{
    TextInput,
    RadioBox,
    DropDown,
    Boolean,
    Rating
}
