using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using FluentResults;
using gardenor.lims.questionnaire.PagedResultToSelectTwo;

namespace gardenor.lims.questionnaire.Question;

public interface ISurveyQuestionService
{
    /// <summary>
    /// Returns null for an unknown id.
    /// </summary>
    Task<SurveyQuestionDto> GetAsync(Guid id);

    /// <summary>
    /// The stored questions, only those of the given SurveyJS type when one is given.
    /// </summary>
    Task<List<SurveyQuestionDto>> GetListAsync(string type);

    Task<Result<List<SelectTwoDto<Guid>>>> GetQuestionsSelectTwoListAsync();

    Task<SurveyQuestionDto> CreateAsync(CreateUpdateSurveyQuestionDto input);

    Task<SurveyQuestionDto> UpdateAsync(Guid id, CreateUpdateSurveyQuestionDto input);
}
