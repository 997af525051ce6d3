/*
 * Requires the Questionnaire.Question.Show policy and binds survey element ids from the request,
 * GET included, with no handler logic.
 */
using System;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;

namespace gardenor.lims.questionnaire.Web.Pages.questionnaire;

[Authorize("Questionnaire.Question.Show")]
public class showSurveyModel : PageModel
{
    [BindProperty(SupportsGet = true)]
    public Guid[] SurveyElements { get; set; }

    public void OnGet()
    {
    }
}
