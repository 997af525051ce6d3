/*
 * Backs the boolean question options form. GET creates an empty BoolModalViewModel, which is bound
 * back from the form on post. Its default-value select takes its choices from defaultValueItems.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Microsoft.AspNetCore.Mvc.Rendering;
using System.Collections.Generic;
using System.Text.Json;

namespace gardenor.lims.questionnaire.Web.Pages.questionnaire
{
    public class BooleanQuestionModalModel : PageModel
    {
        [BindProperty]
        public BoolModalViewModel booleanModel { get; set; }
        public void OnGet()
        {
            booleanModel = new BoolModalViewModel();

        }


        /// <summary>
        /// EditInputModal also deserializes a boolean question's stored Options JSON into this
        /// class, so its property names must match the JSON keys.
        /// </summary>
        public class BoolModalViewModel
        {
            /// <summary>
            /// SelectItems names the list below, so defaultValue posts back as the string "true" or
            /// "false", not as a bool.
            /// </summary>
            [Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form.SelectItems(nameof(defaultValueItems))]
            public string defaultValue { get; set; }
            public string labelTrue { get; set; }
            public string labelFalse { get; set; }
        }

        /// <summary>
        /// The Value strings are what get stored; the Text strings are only shown to the user.
        /// </summary>
        public List<SelectListItem> defaultValueItems { get; set; } = new List<SelectListItem>()
          {
                new SelectListItem
                {
                    Value = "true",
                    Text = "True"
                },
                new SelectListItem
                {
                    Value = "false",
                    Text = "False"
                }
          };

    }
}
