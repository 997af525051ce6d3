/*
 * Edits one stored question, identified by Id. GET loads the question and maps it into Question
 * and CommonInputsModel. It then chooses an options object and a partial view path according to
 * the question's Type, filling the options object from the JSON in Options. POST keeps the posted
 * Question and reruns the GET logic to reload the stored question. It then binds the posted option
 * fields onto that reloaded options object, writes the object back as JSON, saves through the
 * question service and redirects.
 */
using gardenor.lims.questionnaire.Question;
using gardenor.lims.questionnaire.Web.ViewModels;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Microsoft.AspNetCore.Mvc.Rendering;
using System;
using System.ComponentModel.DataAnnotations;
using System.Text.Json;
using System.Threading.Tasks;
using Volo.Abp;
using Volo.Abp.Content;
using Volo.Abp.ObjectMapping;

namespace gardenor.lims.questionnaire.Web.Pages.questionnaire
{
    public class EditInputModalModel : questionnairePageModel
    {
        /// <summary>
        /// SupportsGet lets the Id come from the query string on GET. HiddenInput carries it in the
        /// form so the POST reloads the same question.
        /// </summary>
        [HiddenInput]
        [BindProperty(SupportsGet = true)]
        public Guid Id
        {
            get; set;
        }



        private readonly ISurveyQuestionService SurveyQuestionService;
        public EditInputModalModel(ISurveyQuestionService _surveyQuestionService)
        {
            SurveyQuestionService = _surveyQuestionService;

        }
        /// <summary>
        /// Its runtime type depends on Question.Type, for example BoolModalViewModel for "boolean".
        /// It is null for types that have no options form.
        /// </summary>
        public object OptionsModel { get; set; }

        public string PartialViewUrl { get; set; }


        [BindProperty]
        public EditTextInputViewModel Question { get; set; }
        public CommonBasicInputsDto CommonInputsModel { get; set; }
        public async Task OnGetAsync()
        {
            // AllowReadingFromString lets a number stored as a JSON string, such as "5", fill a
            // numeric property. These options are passed only in the rating case.
            var options = new JsonSerializerOptions {
                NumberHandling = System.Text.Json.Serialization.JsonNumberHandling.AllowReadingFromString
            };

            SurveyQuestionDto q = await SurveyQuestionService.GetAsync(Id).ConfigureAwait(false);
            

            this.Question = ObjectMapper.Map<SurveyQuestionDto, EditTextInputViewModel>(q);
            //assign options to types

            CommonInputsModel = ObjectMapper.Map<SurveyQuestionDto, CommonBasicInputsDto>(q);
            // Matching is exact and case-sensitive, so "Boolean" or "text" falls through to the
            // default case.
            switch (Question.Type)
            {
                case "boolean":
                    OptionsModel = JsonSerializer.Deserialize<BooleanQuestionModalModel.BoolModalViewModel>(Question.Options);
                    PartialViewUrl = "/Pages/BooleanInput/_booleanOptions.cshtml";
                    break;
                case "tagbox":
                    var dropDownModel = JsonSerializer.Deserialize<DropDownOptionsViewModel>(Question.Options);
                    // count is not read from the JSON; it is the number of choices, so three
                    // stored choices give a count of 3.
                    dropDownModel.count = dropDownModel.choices.Length;
                    OptionsModel = dropDownModel;
                    PartialViewUrl = "/Pages/DropDownListInput/_dropDownOptions.cshtml";
                    break;

                case "radiogroup":
                    var radioboxModel = JsonSerializer.Deserialize<ViewModels.RadioBoxOptionsViewModel>(Question.Options);
                    radioboxModel.count = radioboxModel.choices.Length;
                    OptionsModel = radioboxModel;
                    PartialViewUrl = "/Pages/RadioBoxInput/_radioboxOptions.cshtml";
                    break;

                case "rating":
                    OptionsModel = JsonSerializer.Deserialize<RatingInputViewModel>(Question.Options, options);
                    PartialViewUrl = "/Pages/RatingInput/_ratingOptions.cshtml";

                    
                    break;

                // With no options model, the page renders an empty partial, and the POST keeps the
                // stored Options string unchanged.
                default:
                    OptionsModel = null;
                    PartialViewUrl = "/Pages/CommonPartials/_EmptyPage.cshtml";
                    break;
            }
        }

        /// <summary>
        /// Saves the posted common fields, and the posted options of the stored question's type as
        /// JSON in Options. A form that fails validation is shown again and nothing is saved.
        /// </summary>
        public async Task<IActionResult> OnPostAsync()
        {
            // The posted values must be captured here because OnGetAsync replaces Question with
            // the stored question.
            var posted = Question;
            // Reloading makes both Type and the starting options object come from the stored
            // question rather than from the form.
            await OnGetAsync();
            if (!ModelState.IsValid)
            {
                return Page();
            }
            if (OptionsModel != null)
            {
                // Binds form fields with the "OptionsModel" prefix onto the reloaded object, so
                // any option field that was not posted keeps its stored value.
                await TryUpdateModelAsync(OptionsModel, OptionsModel.GetType(), nameof(OptionsModel));
            }
            // The stored type wins, so a posted Type cannot switch the question to a different
            // options shape.
            posted.Type = Question.Type;
            // Serializing with the runtime type writes every property of the concrete options
            // class. Serializing as object would write only what the declared type exposes.
            posted.Options = OptionsModel == null ? Question.Options : JsonSerializer.Serialize(OptionsModel, OptionsModel.GetType());
            await SurveyQuestionService.UpdateAsync(Id, ObjectMapper.Map<EditTextInputViewModel, CreateUpdateSurveyQuestionDto>(posted));
            return RedirectToPage("/Questions/Index");
        }
        
    }
    /// <summary>
    /// Carries the editable fields of a question, with Options held as the raw JSON string that
    /// OnGetAsync parses.
    /// </summary>
    public class EditTextInputViewModel
    {

        [HiddenInput]
        public Guid Id { get; set; }
        
        [Required]   
        public string Title { get; set; }
        public string Type { get; set; }
        public bool isRequired { get; set; }
        public bool isVisible { get;set; }
        public string Options { get; set; }


    }
}
