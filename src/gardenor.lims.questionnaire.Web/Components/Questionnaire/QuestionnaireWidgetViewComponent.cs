/*
 * Renders a questionnaire widget. InvokeAsync records the given questionnaire id and answer text,
 * loads the questionnaire through the app service, and collects its question ids in the order they
 * are stored. It then passes that view model to a fixed Razor view.
 */
using gardenor.lims.questionnaire.Questionnaire;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.AspNetCore.Mvc;

namespace gardenor.lims.questionnaire.Web.Components.Questionnaire
{

    public class QuestionnaireWidgetViewComponent : AbpViewComponent
    {
        private IQuestionnaireAppService QuestionnaireAppService;
        /// <summary>
        /// Created once per component instance, and InvokeAsync overwrites all three of its values
        /// before rendering.
        /// </summary>
        public QuestionnaireComponentViewModel QuestionnaireComponentViewModel { get; set; } = new();

        public QuestionnaireWidgetViewComponent(IQuestionnaireAppService questionnaireAppService)
        {
            QuestionnaireAppService = questionnaireAppService;
        }

        public async Task<IViewComponentResult> InvokeAsync(Guid questionnaireId, string answer)
        {

            QuestionnaireComponentViewModel.Answer = answer;
            QuestionnaireComponentViewModel.QuestionnaireId = questionnaireId;
            // ValueOrDefault yields null when the lookup has no value, in which case the widget
            // shows no questions.
            var questionnaire = (await QuestionnaireAppService.GetAsync(questionnaireId)).ValueOrDefault;

            // The empty-list fallback means the view always receives a non-null QuestionIds, even
            // when the questionnaire is missing.
            QuestionnaireComponentViewModel.QuestionIds = questionnaire?.Questions.Select(x => x.QuestionId).ToList() ?? new List<Guid>();

            // The view is given by an app-relative path rather than found by view-component naming
            // convention.
            return View<QuestionnaireComponentViewModel>("~/Components/Questionnaire/Default.cshtml", QuestionnaireComponentViewModel);
        }
    }
    public class QuestionnaireComponentViewModel
    {      
        public List<Guid> QuestionIds { get; set; }
        public string Answer { get; set; }
        public Guid QuestionnaireId { get; set; }

    }
}
