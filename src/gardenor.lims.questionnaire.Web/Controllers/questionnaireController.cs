using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using gardenor.lims.questionnaire.Question;
using gardenor.lims.questionnaire.Questionnaire;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;

namespace gardenor.lims.questionnaire.Web.Controllers;

/// <summary>
/// What the module's pages load by script: the lists and the SurveyJS survey of stored questions.
/// </summary>
[Authorize]
[ApiController]
[Route("api/questionnaire")]
public class questionnaireController : ControllerBase
{
    private readonly ISurveyQuestionService SurveyQuestionService;
    private readonly IQuestionnaireAppService QuestionnaireAppService;

    public questionnaireController(ISurveyQuestionService surveyQuestionService, IQuestionnaireAppService questionnaireAppService)
    {
        SurveyQuestionService = surveyQuestionService;
        QuestionnaireAppService = questionnaireAppService;
    }

    [HttpGet("questions")]
    public Task<List<SurveyQuestionDto>> GetQuestionsAsync(string type) => SurveyQuestionService.GetListAsync(type);
}
