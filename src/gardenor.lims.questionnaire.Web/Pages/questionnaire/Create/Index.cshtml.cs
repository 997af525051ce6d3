/*
 * Page for creating a questionnaire. GET turns the service's select-two list of questions into
 * select items, with the text shown and the id as value. POST passes the bound questionnaire, with
 * its title and chosen questions, to the questionnaire service and redirects to the questionnaire
 * list.
 */
using gardenor.lims.questionnaire.PagedResultToSelectTwo;
using gardenor.lims.questionnaire.Question;
using gardenor.lims.questionnaire.Questionnaire;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.Extensions.Configuration;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace gardenor.lims.questionnaire.Web.Pages.Questionnaire.Create

{
    public class IndexModel : questionnairePageModel
    {
        private ISurveyQuestionService SurveyQuestionService;
        private IQuestionnaireAppService QuestionnaireAppService;
        [BindProperty]
        public CreateUpdateQuestionnaireDto Questionnaire { get; set; }
        /// <summary>
        /// Marked for binding, but only GET fills it; POST saves Questionnaire and redirects
        /// without reading it.
        /// </summary>
        [BindProperty]
        public List<SelectListItem> Questions { get; set; } = new List<SelectListItem>();


        public IndexModel(ISurveyQuestionService surveyQuestionService, IQuestionnaireAppService questionnaireAppService)
        {
            SurveyQuestionService = surveyQuestionService;
            QuestionnaireAppService = questionnaireAppService;
        }
        public async Task OnGetAsync()
        {
            // Value of a FluentResults result throws when the result has failed, so a failed
            // lookup makes this GET fail instead of showing an empty list.
            List<SelectTwoDto<Guid>> questionsList = (await SurveyQuestionService.GetQuestionsSelectTwoListAsync()).Value;
            Questions = questionsList.Select(x => new SelectListItem(x.Text, x.Id.ToString())).ToList();
        }

        public async Task<IActionResult> OnPostAsync()
        {
            await QuestionnaireAppService.CreateAsync(Questionnaire);
            return RedirectToPage("/Questionnaire/Index");
        }

    }
}
