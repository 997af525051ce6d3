/*
 * Abstract base for page models that sets localization to questionnaireResource and object mapping
 * context to questionnaireWebModule.
 */
using gardenor.lims.questionnaire.Localization;
using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;

namespace gardenor.lims.questionnaire.Web.Pages;

public abstract class questionnairePageModel : AbpPageModel
{
    protected questionnairePageModel()
    {
        LocalizationResourceType = typeof(questionnaireResource);
        ObjectMapperContext = typeof(questionnaireWebModule);
    }
}
