#nullable enable

using Microsoft.AspNetCore.Mvc.RazorPages;
using Microsoft.Extensions.Logging;
using gardenor.lims.shared.Domain.Views;
using gardenor.lims.questionnaire.Web.Pages.questionnaire;

namespace gardenor.lims.questionnaire.Web.Pages.questionnaire;

public class DropDownInputModalModel : PageModel
{
    private readonly ILogger<PageModel> _logger;
    public QuestionDetailView Question = default!;

    /// <summary>
    /// The modal page hands this object to the _dropDownOptions partial as its model.
    /// </summary>
    public DropDownOptionsViewModel dropdownOptions { get; set; } = default!;
    public DropDownInputModalModel(ILogger<PageModel> logger)
    {
        _logger = logger;
    }

    public void OnGet()
    {
        // The _dropDownOptions partial binds its checkboxes and other-text box to these fields by
        // name, so renaming one here breaks that binding.
        dropdownOptions = new DropDownOptionsViewModel
        {
            showNoneItem = Question.showNoneItem,
            inputItems = Question.inputItems,
            otherText = Question.otherText,
            hideSelectedItems = Question.hideSelectedItems,
            showOtherItem = Question.showOtherItem
        };
    }

    public class FillFormViewModel
    {
        public Guid uniquePageCombination { get; set; } = default!;

        public string? formFilledAnswers { get; set; }
        public string action { get; set; } = default!;
        public string? identificationCode { get; set; }
    }
}
