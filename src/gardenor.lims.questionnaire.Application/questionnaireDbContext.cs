/*
 * The EF Core context for both sets: questions live in their own set, while each questionnaire
 * owns its link list, which is saved, loaded and deleted together with it.
 */
using gardenor.lims.questionnaire.Question;
using gardenor.lims.questionnaire.Questionnaire;
using Microsoft.EntityFrameworkCore;

namespace gardenor.lims.questionnaire;

public class questionnaireDbContext : DbContext
{
    public DbSet<SurveyQuestion> Questions { get; set; }
    public DbSet<QuestionnaireEntity> Questionnaires { get; set; }

    public questionnaireDbContext(DbContextOptions<questionnaireDbContext> options)
        : base(options)
    {
    }

    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        modelBuilder.Entity<QuestionnaireEntity>().OwnsMany(x => x.Questions);
    }
}
