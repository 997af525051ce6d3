/*
 * Declares the drop-down modal model's constructor, which keeps an injected logger, and its nested
 * form model FillFormViewModel; the partial in FillForm.cs adds the base class and the bound
 * options.
 */
#nullable enable

using Microsoft.AspNetCore.Mvc.RazorPages;
using Microsoft.Extensions.Logging;
using System;
using gardenor.lims.questionnaire.Web.Pages.questionnaire;

namespace gardenor.lims.questionnaire.Web.Pages.questionnaire;

public partial class DropDownInputModalModel
{
    private readonly ILogger<PageModel> _logger;
    public DropDownInputModalModel(ILogger<PageModel> logger)
    {
        _logger = logger;
    }

    public class FillFormViewModel
    {
        public Guid uniquePageCombination { get; set; } = default!;

        public string? formFilledAnswers { get; set; }
        public string action { get; set; } = default!;
        public string? identificationCode { get; set; }
    }
}
