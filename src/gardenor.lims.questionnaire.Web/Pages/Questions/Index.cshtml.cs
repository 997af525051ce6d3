/*
 * Authenticated page model that supplies two dropdown lists to the question list view. TypeList is
 * a fixed list keyed by type strings with English labels. CreateTypeList is built on GET from the
 * QuestionType enum, headed by an empty-value placeholder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using gardenor.lims.questionnaire.Enums;
using gardenor.lims.questionnaire.Localization;
using gardenor.lims.questionnaire.Question;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.Extensions.Localization;

namespace gardenor.lims.questionnaire.Web.Pages.Questions;

[Authorize]
public class IndexModel : PageModel
{
    private readonly IStringLocalizer<questionnaireResource> Localizer;
    /// <summary>
    /// Stays empty until OnGet fills it, so it is only populated for GET requests.
    /// </summary>
    public List<SelectListItem> CreateTypeList { get; set; } = new List<SelectListItem>();

    /// <summary>
    /// The values are type strings such as "text", the same string the text-input edit page writes
    /// into Question.Type.
    /// </summary>
    public List<SelectListItem> TypeList { get; set; } = new List<SelectListItem>
    {
        new()
        {
            // An empty value marks "no type chosen", and unlike CreateTypeList this label is not
            // localized.
            Value = "",
            Text = "Choose A Type"
        },
        new()
        {
            Value = "text",
            Text = "Text Input"
        },
        new()
        {
            Value = "radiogroup",
            Text = "Radio Button Group"
        },
        new()
        {
            Value = "tagbox",
            Text = "Multi-select DropDown"
        },
        new()
        {
            Value = "boolean",
            Text = "Boolean"
        },
        new()
        {
            Value = "rating",
            Text = "Grading Scale"
        },
    };
    public IndexModel(IStringLocalizer<questionnaireResource> localizer)
    {
        Localizer = localizer;
    }
    public void OnGet()
    {
        // The placeholder is added first, so it comes before every enum entry.
        CreateTypeList.Add(new()
        {
            Value = "",
            Text = Localizer["ChooseQuestionType"]
        });

        // Each member's byte value is both the option value and part of the localization key. For
        // example, a member with value 2 becomes Value "2" with text from "Enum:QuestionType:2".
        CreateTypeList.AddRange(Enum.GetValues(typeof(QuestionType))
                .Cast<QuestionType>()
                .Select(q => new SelectListItem
                {
                    Value = ((byte)q).ToString(),
                    Text = Localizer[$"Enum:QuestionType:{(byte)q}"].Value
                }).ToList());
    }
}
