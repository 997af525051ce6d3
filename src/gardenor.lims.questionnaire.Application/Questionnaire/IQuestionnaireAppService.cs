using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using FluentResults;

namespace gardenor.lims.questionnaire.Questionnaire;

/// <summary>
/// Lookups by id fail for an unknown questionnaire; questions always come in questionnaire order.
/// </summary>
public interface IQuestionnaireAppService
{
    Task<Result<QuestionnaireDto>> GetAsync(Guid id);

    Task<Result<CreateUpdateQuestionnaireDto>> GetQuestionnaireForUpdateAsync(Guid id);

    Task<List<QuestionnaireDto>> GetListAsync();

    Task<QuestionnaireDto> CreateAsync(CreateUpdateQuestionnaireDto input);

    Task<Result<QuestionnaireDto>> UpdateAsync(Guid id, CreateUpdateQuestionnaireDto input);
}
