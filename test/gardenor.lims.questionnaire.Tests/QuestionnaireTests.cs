/*
 * Integration tests drive the questionnaire pages and JSON API through signed-in clients from the
 * shared HostFactory fixture. Questions are created first, then a questionnaire is posted as form
 * fields built by Pick. The tests then check the stored order, the edit page, the survey JSON and
 * the widget attributes. SurveyOf builds the query string that both the API and the pages use to
 * ask for survey elements in a set order.
 */
using System.Net;
using System.Net.Http.Json;
using System.Text.Json.Nodes;
using gardenor.lims.questionnaire.Questionnaire;

namespace gardenor.lims.questionnaire.Tests;

public class QuestionnaireTests : IClassFixture<HostFactory>
{
    private readonly HostFactory Factory;

    public QuestionnaireTests(HostFactory factory)
    {
        Factory = factory;
    }

    /// <summary>
    /// Each id yields an Index marker plus its indexed QuestionId field, which is the form shape
    /// for posted collections; Pick(x, y) gives Index=0, Questions[0].QuestionId=x, Index=1,
    /// Questions[1].QuestionId=y, so argument order becomes the stored order.
    /// </summary>
    private static (string, string)[] Pick(params Guid[] questionIds) => questionIds
        .SelectMany((id, index) => new[] { ("Questionnaire.Questions.Index", $"{index}"), ($"Questionnaire.Questions[{index}].QuestionId", $"{id}") })
        .ToArray();

    /// <summary>
    /// Gives "questionIds=x&amp;questionIds=y" for two ids; an empty sequence gives an empty
    /// string, which matches the bare "survey?" expected for an unknown questionnaire.
    /// </summary>
    private static string SurveyOf(IEnumerable<Guid> questionIds) => string.Join("&", questionIds.Select(x => $"questionIds={x}"));

    [Fact]
    public async Task A_questionnaire_is_created_edited_and_shown_with_its_questions_in_order()
    {
        var client = await Factory.SignInAsync("admin");
        var a = await QuestionTests.CreateAsync(client, "Rating", "A rating", ("RatingInput.rateMax", "5"), ("Question.isVisible", "true"));
        var b = await QuestionTests.CreateAsync(client, "TextInput", "B text");
        var c = await QuestionTests.CreateAsync(client, "Boolean", "C boolean", ("BooleanModel.labelTrue", "Yes"));

        var created = await HostFactory.PostFormAsync(client, "/Questionnaire/Create", Pick(a.Id, b.Id, c.Id).Append(("Questionnaire.Title", "Visit")).ToArray());
        Assert.Equal(HttpStatusCode.Redirect, created.StatusCode);
        var questionnaire = (await client.GetFromJsonAsync<List<QuestionnaireDto>>("/api/questionnaire/questionnaires")).Single(x => x.Title == "Visit");
        Assert.Equal(new[] { a.Id, b.Id, c.Id }, questionnaire.Questions.Select(x => x.QuestionId));

        var editPage = await client.GetStringAsync($"/Questionnaire/Edit?Id={questionnaire.Id}");
        // Splitting on the marker and subtracting one counts the checked boxes, so all three
        // questions picked at creation must be pre-checked.
        Assert.Equal(3, editPage.Split("checked=\"checked\"").Length - 1);
        // Dropping b here means the survey below must list only a and c, in that order.
        var edited = await HostFactory.PostFormAsync(client, $"/Questionnaire/Edit?Id={questionnaire.Id}", Pick(a.Id, c.Id).Append(("Questionnaire.Title", "Visit 2")).ToArray());
        Assert.Equal(HttpStatusCode.Redirect, edited.StatusCode);

        var survey = await client.GetFromJsonAsync<JsonObject>($"/api/questionnaire/questionnaires/{questionnaire.Id}/survey");
        var elements = survey["elements"].AsArray();
        Assert.Equal(new[] { $"{a.Id}", $"{c.Id}" }, elements.Select(x => (string)x["name"]));
        Assert.Equal("rating", (string)elements[0]["type"]);
        Assert.Equal(5, (int)elements[0]["rateMax"]);
        Assert.True((bool)elements[0]["visible"]);
        Assert.Equal("Yes", (string)elements[1]["labelTrue"]);
        // An unknown id yields 404 from both the survey API and the edit page.
        Assert.Equal(HttpStatusCode.NotFound, (await client.GetAsync($"/api/questionnaire/questionnaires/{Guid.NewGuid()}/survey")).StatusCode);
        Assert.Equal(HttpStatusCode.NotFound, (await client.GetAsync($"/Questionnaire/Edit?Id={Guid.NewGuid()}")).StatusCode);

        // The answer parameter is URL-encoded {"x":1}, which the next assertion expects
        // HTML-encoded in data-answer, with each & in the survey URL written as &amp;.
        var widget = await client.GetStringAsync($"/?questionnaireId={questionnaire.Id}&answer=%7B%22x%22%3A1%7D");
        Assert.Contains($"data-survey-url=\"/api/questionnaire/survey?{SurveyOf([a.Id, c.Id]).Replace("&", "&amp;")}\" data-answer=\"{{&quot;x&quot;:1}}\"", widget);
        // An unknown questionnaire id still renders the page, with an empty survey query.
        Assert.Contains("data-survey-url=\"/api/questionnaire/survey?\"", await client.GetStringAsync($"/?questionnaireId={Guid.NewGuid()}"));
    }

    [Fact]
    public async Task Survey_data_keeps_the_given_order_and_showSurvey_needs_its_permission()
    {
        var client = await Factory.SignInAsync("admin");
        var first = await QuestionTests.CreateAsync(client, "TextInput", "First");
        var second = await QuestionTests.CreateAsync(client, "RadioBox", "Second", ("RadioOption.choices", "x"));

        // The ids are passed in reverse creation order, so the elements must follow the query
        // order.
        var survey = await client.GetFromJsonAsync<JsonObject>($"/api/questionnaire/survey?{SurveyOf([second.Id, first.Id])}");
        Assert.Equal(new[] { "Second", "First" }, survey["elements"].AsArray().Select(x => (string)x["title"]));

        var page = await client.GetStringAsync($"/questionnaire/showSurvey?SurveyElements={second.Id}&SurveyElements={first.Id}");
        Assert.Contains($"data-survey-url=\"/api/questionnaire/survey?{SurveyOf([second.Id, first.Id]).Replace("&", "&amp;")}\"", page);
        var guest = await Factory.SignInAsync("guest");
        // The same request that admin makes is refused for guest with 403.
        Assert.Equal(HttpStatusCode.Forbidden, (await guest.GetAsync($"/questionnaire/showSurvey?SurveyElements={first.Id}")).StatusCode);
    }
}
