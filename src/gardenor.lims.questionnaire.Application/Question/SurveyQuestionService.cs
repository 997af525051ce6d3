/*
 * Reads and writes SurveyQuestion rows through the injected questionnaireDbContext and always
 * hands back SurveyQuestionDto copies made by MapToDto, never the tracked entities. Create and
 * update share Copy, so both take the same five fields from the input. A missing id gives null
 * here, while the select list comes back wrapped in a FluentResults Result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using FluentResults;
using gardenor.lims.questionnaire.PagedResultToSelectTwo;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.DependencyInjection;

namespace gardenor.lims.questionnaire.Question;

public class SurveyQuestionService : ISurveyQuestionService, ITransientDependency
{
    private readonly questionnaireDbContext DbContext;

    public SurveyQuestionService(questionnaireDbContext dbContext)
    {
        DbContext = dbContext;
    }

    public async Task<SurveyQuestionDto> GetAsync(Guid id)
    {
        var question = await DbContext.Questions.FindAsync(id);
        return question == null ? null : MapToDto(question);
    }

    public async Task<List<SurveyQuestionDto>> GetListAsync(string type)
    {
        // A null or empty type turns the filter off, so every question comes back sorted by title.
        // Any other value must equal Type, so "rating" finds only questions stored with that type.
        var questions = await DbContext.Questions
            .Where(x => string.IsNullOrEmpty(type) || x.Type == type)
            .OrderBy(x => x.Title)
            .ToListAsync();
        return questions.Select(MapToDto).ToList();
    }

    public async Task<Result<List<SelectTwoDto<Guid>>>> GetQuestionsSelectTwoListAsync()
    {
        // The projection runs in the query and reads only id and title. The list becomes a
        // successful Result through FluentResults' implicit conversion, and an empty table gives
        // an empty but still successful list.
        return await DbContext.Questions
            .OrderBy(x => x.Title)
            .Select(x => new SelectTwoDto<Guid> { Id = x.Id, Text = x.Title })
            .ToListAsync();
    }

    public async Task<SurveyQuestionDto> CreateAsync(CreateUpdateSurveyQuestionDto input)
    {
        // The id is set before Add, so the DTO returned after the save carries it.
        var question = new SurveyQuestion { Id = Guid.NewGuid() };
        Copy(input, question);
        DbContext.Questions.Add(question);
        await DbContext.SaveChangesAsync();
        return MapToDto(question);
    }

    public async Task<SurveyQuestionDto> UpdateAsync(Guid id, CreateUpdateSurveyQuestionDto input)
    {
        var question = await DbContext.Questions.FindAsync(id);
        if (question == null)
        {
            return null;
        }
        // FindAsync returned a tracked entity, so changing its fields and saving writes the update
        // without an Update call.
        Copy(input, question);
        await DbContext.SaveChangesAsync();
        return MapToDto(question);
    }

    private static void Copy(CreateUpdateSurveyQuestionDto input, SurveyQuestion question)
    {
        question.Title = input.Title;
        question.Type = input.Type;
        question.isRequired = input.isRequired;
        question.isVisible = input.isVisible;
        question.Options = input.Options;
    }

    private static SurveyQuestionDto MapToDto(SurveyQuestion question) => new()
    {
        Id = question.Id,
        Title = question.Title,
        Type = question.Type,
        isRequired = question.isRequired,
        isVisible = question.isVisible,
        Options = question.Options
    };
}
