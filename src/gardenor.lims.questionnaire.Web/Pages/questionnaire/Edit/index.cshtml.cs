/*
 * Edit page for one questionnaire, found by Id. GET loads its editable form and answers 404 when
 * the lookup fails. It then offers the questions of the select-two list, marking those already in
 * the questionnaire as selected. POST updates the questionnaire under Id, answers 404 when the
 * update fails and otherwise redirects to the list.
 */
using gardenor.lims.questionnaire.Questionnaire;
using gardenor.lims.questionnaire.Question;
using AutoMapper;
using AutoMapper.Internal.Mappers;
using Microsoft.AspNetCore.Mvc.RazorPages;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using gardenor.lims.questionnaire.Web;
using gardenor.lims.questionnaire.PagedResultToSelectTwo;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.Extensions.Configuration;

namespace gardenor.lims.questionnaire.Web.Pages.Questionnaire.Edit
{
    public class IndexModel : questionnairePageModel
    {
        private readonly ISurveyQuestionService SurveyQuestionService;
        private readonly IQuestionnaireAppService QuestionnaireAppService;
        
        [HiddenInput]
        [BindProperty(SupportsGet = true)]
        public Guid Id { get; set; }

        [BindProperty]
        public CreateUpdateQuestionnaireDto Questionnaire { get; set; }
        /// <summary>
        /// Not bound, so it is empty on POST; only GET fills it.
        /// </summary>
        public List<SelectListItem> Questions { get; set; } = new List<SelectListItem>();


        public IndexModel(
            IQuestionnaireAppService questionnaireAppService,
            ISurveyQuestionService surveyQuestionService)
        {
            QuestionnaireAppService = questionnaireAppService;
            SurveyQuestionService = surveyQuestionService;
        }

       

        public async Task<IActionResult> OnGetAsync()
        {
            // ValueOrDefault gives null for a failed result, so the null check below covers an
            // unknown id without throwing.
            Questionnaire = (await QuestionnaireAppService.GetQuestionnaireForUpdateAsync(Id).ConfigureAwait(false)).ValueOrDefault;
            if (Questionnaire == null)
            {
                return NotFound();
            }
            var questionsList = (await SurveyQuestionService.GetQuestionsSelectTwoListAsync().ConfigureAwait(false)).Value;
            // An item is selected when its id is among Questionnaire.Questions; for example, a
            // questionnaire that holds A and C, offered A, B and C, preselects A and C.
            Questions = questionsList.Select(x => new SelectListItem(x.Text, x.Id.ToString(), Questionnaire.Questions.Any(q=>q.QuestionId==x.Id))).ToList();

            return Page();
        }

        public async Task<IActionResult> OnPostAsync()
        {
            var result = await QuestionnaireAppService.UpdateAsync(Id, Questionnaire);
            // A failed update, such as one for an unknown id, gives 404 instead of the redirect.
            return result.IsFailed ? NotFound() : RedirectToPage("/Questionnaire/Index");
        }


    }
}
