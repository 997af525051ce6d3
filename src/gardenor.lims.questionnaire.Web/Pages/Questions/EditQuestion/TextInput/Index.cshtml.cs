/*
 * Page model for editing a question as a text input. GET loads the question whose id is bound from
 * the request and returns 404 when the service gives null. POST saves the posted question under
 * that same id and redirects to the question list.
 */
using System;
using System.Threading.Tasks;
using gardenor.lims.questionnaire.Localization;
using gardenor.lims.questionnaire.Question;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;

namespace gardenor.lims.questionnaire.Web.Pages.Questions.EditQuestion.TextInput;

public class IndexModel : PageModel
{
    private readonly ISurveyQuestionService QuestionAppService;

    [BindProperty(SupportsGet = true)]
    public Guid QuestionId { get; set; }

    [BindProperty]
    public SurveyQuestionDto Question { get; set; }

    public IndexModel(ISurveyQuestionService questionAppService)
    {
        QuestionAppService = questionAppService;
    }

    public async Task<IActionResult> OnGetAsync()
    {
        Question = await QuestionAppService.GetAsync(QuestionId);
        if (Question == null)
        {
            return NotFound();
        }
        return Page();
    }

    public async Task<IActionResult> OnPostAsync()
    {
        // The type is forced to "text" and any posted options are discarded, whatever the form
        // sent.
        Question.Type = "text";
        Question.Options = null;
        // The update is keyed by the bound QuestionId, not by any id carried inside the posted
        // DTO.
        await QuestionAppService.UpdateAsync(QuestionId, Question);
        return RedirectToPage("/Questions/Index");
    }
}
