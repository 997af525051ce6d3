/*
 * String constants: a prefix plus the Questions and Questionnaires menu item names.
 */
namespace gardenor.lims.questionnaire.Web.Menus
{
    public class questionnaireMenus
    {
        public const string Prefix = "questionnaire";
        public const string Questions = "Questions";
        public const string Questionnaires = "Questionnaires";
    }
}
