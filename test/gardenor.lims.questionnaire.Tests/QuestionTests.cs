/*
 * Creates questions of every type through their form pages, then checks the JSON list endpoint and
 * each type's edit page. CreateAsync is shared with ModalTests: it posts the given fields plus the
 * title, expects a redirect, and finds the new question by title in the unfiltered list.
 */
using System.Net;
using System.Net.Http.Json;
using gardenor.lims.questionnaire.Question;

namespace gardenor.lims.questionnaire.Tests;

public class QuestionTests : IClassFixture<HostFactory>
{
    private readonly HostFactory Factory;

    public QuestionTests(HostFactory factory)
    {
        Factory = factory;
    }

    internal static async Task<SurveyQuestionDto> CreateAsync(HttpClient client, string page, string title, params (string, string)[] fields)
    {
        // Any post that does not redirect, such as one failing validation, fails the helper here
        // rather than in the caller.
        var response = await HostFactory.PostFormAsync(client, $"/Questions/CreateQuestion/{page}", fields.Append(("Question.Title", title)).ToArray());
        Assert.Equal(HttpStatusCode.Redirect, response.StatusCode);
        var questions = await client.GetFromJsonAsync<List<SurveyQuestionDto>>("/api/questionnaire/questions");
        // Single needs the title to be unique among the listed questions, so every call here and
        // in ModalTests uses its own title.
        return questions.Single(x => x.Title == title);
    }

    [Fact]
    public async Task Each_type_is_stored_with_its_options_json_and_fills_its_edit_page()
    {
        var client = await Factory.SignInAsync("admin");

        var text = await CreateAsync(client, "TextInput", "Name", ("Question.isRequired", "true"));
        // The page name differs from the stored Type: TextInput is stored as text, RadioBox as
        // radiogroup, DropDown as tagbox, Boolean as boolean and Rating as rating.
        Assert.Equal("text", text.Type);
        Assert.True(text.isRequired);
        Assert.Contains("value=\"Name\"", await client.GetStringAsync($"/Questions/EditQuestion/TextInput?QuestionId={text.Id}"));

        var radio = await CreateAsync(client, "RadioBox", "Colour", ("RadioOption.choices", "red"), ("RadioOption.choices", "blue"), ("RadioOption.showOtherItem", "true"));
        Assert.Equal("radiogroup", radio.Type);
        Assert.Contains("\"showOtherItem\":true", radio.Options);
        // The repeated choices key is read as a list, so red and blue come back in posted order,
        // HTML-encoded inside data-choices.
        Assert.Contains("data-choices=\"[&quot;red&quot;,&quot;blue&quot;]\"", await client.GetStringAsync($"/Questions/EditQuestion/RadioBox?QuestionId={radio.Id}"));

        var dropDown = await CreateAsync(client, "DropDown", "Fruit", ("DropdownOptions.choices", "apple"), ("DropdownOptions.choices", "pear"), ("DropdownOptions.choices", "plum"));
        Assert.Equal("tagbox", dropDown.Type);
        Assert.Contains("\"choices\":[\"apple\",\"pear\",\"plum\"]", dropDown.Options);
        // The hidden count is the number of stored choices: 3 for apple, pear and plum.
        Assert.Contains("name=\"DropdownOptions.count\" type=\"hidden\" value=\"3\"", await client.GetStringAsync($"/Questions/EditQuestion/DropDown?QuestionId={dropDown.Id}"));

        var boolean = await CreateAsync(client, "Boolean", "Agree", ("BooleanModel.defaultValue", "false"), ("BooleanModel.labelTrue", "Yes"));
        Assert.Equal("boolean", boolean.Type);
        var booleanPage = await client.GetStringAsync($"/Questions/EditQuestion/Boolean?QuestionId={boolean.Id}");
        Assert.Contains("<option selected=\"selected\" value=\"false\">", booleanPage);
        Assert.Contains("value=\"Yes\"", booleanPage);
        // A fresh Guid matches no stored question, so the edit page answers 404 rather than
        // showing an empty form.
        Assert.Equal(HttpStatusCode.NotFound, (await client.GetAsync($"/Questions/EditQuestion/Boolean?QuestionId={Guid.NewGuid()}")).StatusCode);

        var rating = await CreateAsync(client, "Rating", "Score", ("RatingInput.rateMax", "7"), ("RatingInput.maxRateDescription", "best"));
        Assert.Equal("rating", rating.Type);
        var ratingPage = await client.GetStringAsync($"/Questions/EditQuestion/Rating?QuestionId={rating.Id}");
        Assert.Contains("name=\"RatingInput.rateMax\" placeholder=\" \" type=\"number\" value=\"7\"", ratingPage);
        Assert.Contains("value=\"best\"", ratingPage);
    }

    [Fact]
    public async Task The_list_filters_by_type_and_an_update_changes_the_stored_question()
    {
        var client = await Factory.SignInAsync("admin");
        var rating = await CreateAsync(client, "Rating", "Mood", ("RatingInput.rateMax", "5"));
        await CreateAsync(client, "TextInput", "Remarks");

        // The filtered list must hold the new rating and nothing of another type, such as the
        // Remarks text question.
        var ratings = await client.GetFromJsonAsync<List<SurveyQuestionDto>>("/api/questionnaire/questions?type=rating");
        Assert.Contains(ratings, x => x.Id == rating.Id);
        Assert.All(ratings, x => Assert.Equal("rating", x.Type));

        // An update posts to the edit URL with the id in the query, and rateMax goes from 5 to 10
        // in the stored options.
        var response = await HostFactory.PostFormAsync(client, $"/Questions/EditQuestion/Rating?QuestionId={rating.Id}",
            ("Question.Title", "Mood today"), ("RatingInput.rateMax", "10"));
        Assert.Equal(HttpStatusCode.Redirect, response.StatusCode);
        var updated = (await client.GetFromJsonAsync<List<SurveyQuestionDto>>("/api/questionnaire/questions?type=rating")).Single(x => x.Id == rating.Id);
        Assert.Equal("Mood today", updated.Title);
        Assert.Contains("\"rateMax\":10", updated.Options);
    }
}
