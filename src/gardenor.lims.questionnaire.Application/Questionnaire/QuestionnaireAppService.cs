/*
 * Stores questionnaires, each a title plus an ordered list of question ids, and returns them as
 * DTOs. Copy turns each input position into Order, and MapToDto sorts by Order again, so ids come
 * back in the order they were sent. A missing id becomes a failed result with one not-found
 * message, and the update-form reader passes that message on unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using FluentResults;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.DependencyInjection;

namespace gardenor.lims.questionnaire.Questionnaire;

public class QuestionnaireAppService : IQuestionnaireAppService, ITransientDependency
{
    private readonly questionnaireDbContext DbContext;

    public QuestionnaireAppService(questionnaireDbContext dbContext)
    {
        DbContext = dbContext;
    }

    public async Task<Result<QuestionnaireDto>> GetAsync(Guid id)
    {
        var questionnaire = await DbContext.Questionnaires.FindAsync(id);
        return questionnaire == null ? NotFound<QuestionnaireDto>(id) : MapToDto(questionnaire);
    }

    public async Task<Result<CreateUpdateQuestionnaireDto>> GetQuestionnaireForUpdateAsync(Guid id)
    {
        var result = await GetAsync(id);
        // A failed lookup is retyped with its errors kept. A found DTO is handed on as the update
        // input type.
        return result.IsFailed ? result.ToResult<CreateUpdateQuestionnaireDto>() : Result.Ok<CreateUpdateQuestionnaireDto>(result.Value);
    }

    public async Task<List<QuestionnaireDto>> GetListAsync()
    {
        // Owned link lists load together with their questionnaire, so MapToDto can read Questions
        // without an Include.
        var questionnaires = await DbContext.Questionnaires.OrderBy(x => x.Title).ToListAsync();
        return questionnaires.Select(MapToDto).ToList();
    }

    public async Task<QuestionnaireDto> CreateAsync(CreateUpdateQuestionnaireDto input)
    {
        var questionnaire = new QuestionnaireEntity { Id = Guid.NewGuid() };
        Copy(input, questionnaire);
        DbContext.Questionnaires.Add(questionnaire);
        await DbContext.SaveChangesAsync();
        return MapToDto(questionnaire);
    }

    public async Task<Result<QuestionnaireDto>> UpdateAsync(Guid id, CreateUpdateQuestionnaireDto input)
    {
        var questionnaire = await DbContext.Questionnaires.FindAsync(id);
        if (questionnaire == null)
        {
            return NotFound<QuestionnaireDto>(id);
        }
        Copy(input, questionnaire);
        await DbContext.SaveChangesAsync();
        return MapToDto(questionnaire);
    }

    private static Result<T> NotFound<T>(Guid id) => Result.Fail<T>($"There is no questionnaire with id {id}.");

    private static void Copy(CreateUpdateQuestionnaireDto input, QuestionnaireEntity questionnaire)
    {
        questionnaire.Title = input.Title;
        // Replaces the whole link list on each save, and each index becomes Order. For example,
        // ids [b, a] give b with Order 0 and a with Order 1. A repeated id stays as two links.
        questionnaire.Questions = input.Questions
            .Select((x, index) => new QuestionnaireQuestion { QuestionId = x.QuestionId, Order = index })
            .ToList();
    }

    private static QuestionnaireDto MapToDto(QuestionnaireEntity questionnaire) => new()
    {
        Id = questionnaire.Id,
        Title = questionnaire.Title,
        Questions = questionnaire.Questions
            .OrderBy(x => x.Order)
            .Select(x => new QuestionnaireQuestionDto { QuestionId = x.QuestionId })
            .ToList()
    };
}
