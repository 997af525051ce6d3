/*
 * Lets any signed-in user pick the basics of a new question. GET creates an empty
 * CommonBasicInputsDto, which is bound back from the form on post. TypeList supplies the five
 * question types the form offers.
 */
using gardenor.lims.questionnaire.Question;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Microsoft.AspNetCore.Mvc.Rendering;
using System;
using System.Collections.Generic;

namespace gardenor.lims.questionnaire.Web.Pages.questionnaire
{
    [Authorize]
    public class IndexModel : PageModel
    {

        private readonly ISurveyQuestionService questionService;

        public IndexModel(ISurveyQuestionService _questionService)
        {

            questionService = _questionService;
        }

        [BindProperty]
        public CommonBasicInputsDto Question { get; set; }
        /// <summary>
        /// These Value strings are the Type values that EditInputModal switches on. "text" has no
        /// case there, so it gets the empty options partial.
        /// </summary>
        public List<SelectListItem> TypeList { get; set; } = new List<SelectListItem>()
            {
                new SelectListItem
                {
                    Value="text",
                    Text="Text Input"
                },
                new SelectListItem
                {
                    Value = "radiogroup",
                    Text = "Radio Button Group"
                },
                new SelectListItem
                {
                    Value = "tagbox",
                    Text = "Multi-select DropDown"
                },
                new SelectListItem
                {
                    Value = "boolean",
                    Text = "Boolean"
                },
                
                new SelectListItem
                {
                    Value = "rating",
                    Text = "Grading Scale"
                }

            };

        public void OnGet()
        {

            this.Question = new CommonBasicInputsDto();
            
        }
    }
}
