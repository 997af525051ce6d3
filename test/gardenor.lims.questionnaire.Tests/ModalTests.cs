/*
 * Exercises the option modals and the question edit modal over HTTP as admin. The first test
 * checks that the create page links its script, that the script and the shared stylesheet are
 * served, and that each options modal renders its fields. The second creates one question per type
 * with QuestionTests.CreateAsync. It then checks that the edit modal shows only that type's option
 * fields, refuses an empty title without saving, and stores a valid update.
 */
using System.Net;
using System.Net.Http.Json;
using gardenor.lims.questionnaire.Question;

namespace gardenor.lims.questionnaire.Tests;

public class ModalTests : IClassFixture<HostFactory>
{
    private readonly HostFactory Factory;

    public ModalTests(HostFactory factory)
    {
        Factory = factory;
    }

    [Fact]
    public async Task The_start_page_serves_its_assets_and_the_options_modals_render_their_forms()
    {
        var client = await Factory.SignInAsync("admin");
        Assert.Contains("<script src=\"/Pages/CreateQuestion/Index.js\"></script>", await client.GetStringAsync("/CreateQuestion/Create"));
        // Fetching the files checks that they are actually served, not just referenced by the
        // page.
        Assert.Contains("#create-question", await client.GetStringAsync("/Pages/CreateQuestion/Index.js"));
        Assert.Contains(".data-label", await client.GetStringAsync("/Pages/CommonPartials/Inputs.css"));

        Assert.Contains("name=\"hideSelectedItems\"", await client.GetStringAsync("/questionnaire/DropDownInputModal"));
        Assert.Contains("data-name=\"radioOption.choices\"", await client.GetStringAsync("/questionnaire/RadioboxInputModal"));
        Assert.Contains("<option value=\"true\">True</option>", await client.GetStringAsync("/questionnaire/BooloanQuestionModal"));
    }

    [Fact]
    public async Task The_edit_modal_shows_the_options_of_the_stored_type_and_saves_an_update_unless_the_title_is_empty()
    {
        var client = await Factory.SignInAsync("admin");
        async Task<string> ModalOf(SurveyQuestionDto question) => await client.GetStringAsync($"/questionnaire/EditInputModal?Id={question.Id}");

        // The creation form's field prefixes, such as BooleanModel, DropdownOptions and
        // RadioOption, all appear as OptionsModel in the edit modal, and a text question gets no
        // option fields at all.
        Assert.DoesNotContain("name=\"OptionsModel.", await ModalOf(await QuestionTests.CreateAsync(client, "TextInput", "Plain")));
        Assert.Contains("name=\"OptionsModel.labelTrue\" type=\"text\" value=\"Ja\"", await ModalOf(await QuestionTests.CreateAsync(client, "Boolean", "Yes or no", ("BooleanModel.labelTrue", "Ja"))));
        Assert.Contains("name=\"OptionsModel.hideSelectedItems\"", await ModalOf(await QuestionTests.CreateAsync(client, "DropDown", "Many", ("DropdownOptions.choices", "x"))));
        var radio = await ModalOf(await QuestionTests.CreateAsync(client, "RadioBox", "One", ("RadioOption.choices", "x")));
        Assert.Contains("data-name=\"OptionsModel.choices\"", radio);
        Assert.DoesNotContain("hideSelectedItems", radio);

        var rating = await QuestionTests.CreateAsync(client, "Rating", "Stars", ("RatingInput.rateMax", "5"));
        var url = $"/questionnaire/EditInputModal?Id={rating.Id}";
        Assert.Contains("name=\"OptionsModel.rateMax\" placeholder=\" \" type=\"number\" value=\"5\"", await ModalOf(rating));

        // An empty title must give the form back with status 200 and the validation message, and
        // the rateMax 9 sent in the same post must not be saved.
        var refused = await HostFactory.PostFormAsync(client, url, ("Question.Title", ""), ("OptionsModel.rateMax", "9"));
        Assert.Equal(HttpStatusCode.OK, refused.StatusCode);
        Assert.Contains("The Title field is required.", await refused.Content.ReadAsStringAsync());
        // Single also fails the test if any other rating question is listed.
        Assert.Equal("Stars", (await client.GetFromJsonAsync<List<SurveyQuestionDto>>("/api/questionnaire/questions?type=rating")).Single().Title);

        // A valid post answers with a redirect, and the re-read shows the title, the visibility
        // and rateMax 9 all written.
        var saved = await HostFactory.PostFormAsync(client, url, ("Question.Title", "Stars today"), ("Question.isVisible", "true"), ("OptionsModel.rateMax", "9"));
        Assert.Equal(HttpStatusCode.Redirect, saved.StatusCode);
        var stored = (await client.GetFromJsonAsync<List<SurveyQuestionDto>>("/api/questionnaire/questions?type=rating")).Single();
        Assert.Equal("Stars today", stored.Title);
        Assert.True(stored.isVisible);
        Assert.Contains("\"rateMax\":9", stored.Options);
    }
}
