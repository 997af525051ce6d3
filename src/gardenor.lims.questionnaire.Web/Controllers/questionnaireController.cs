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

    [HttpGet("questionnaires")]
    public Task<List<QuestionnaireDto>> GetQuestionnairesAsync() => QuestionnaireAppService.GetListAsync();

    /// <summary>
    /// The survey of the given questions, in the given order. Each element is a stored question:
    /// the properties of its Options JSON with its type, id as name, title, isRequired and visible.
    /// </summary>
    [HttpGet("survey")]
    public async Task<JsonObject> GetSurveyAsync([FromQuery] Guid[] questionIds)
    {
        var elements = new JsonArray();
        foreach (var questionId in questionIds)
        {
            var question = await SurveyQuestionService.GetAsync(questionId);
            if (question == null)
            {
                continue;
            }
            var element = JsonNode.Parse(question.Options ?? "{}").AsObject();
            element["type"] = question.Type;
            element["name"] = question.Id.ToString();
            element["title"] = question.Title;
            element["isRequired"] = question.isRequired;
            element["visible"] = question.isVisible;
            elements.Add(element);
        }
        return new JsonObject { ["elements"] = elements };
    }

    [HttpGet("questionnaires/{id}/survey")]
    public async Task<ActionResult<JsonObject>> GetQuestionnaireSurveyAsync(Guid id)
    {
        var questionnaire = await QuestionnaireAppService.GetAsync(id);
        if (questionnaire.IsFailed)
        {
            return NotFound();
        }
        return await GetSurveyAsync(questionnaire.Value.Questions.Select(x => x.QuestionId).ToArray());
    }
}
