/*
 * Renders the option rows of a rating question's editor as HTML: a numeric maximum rating and text
 * descriptions for the lowest and highest ratings. ExecuteAsync writes fixed markup and helper
 * output strictly in page order, so moving a Write call moves that element on the page. Each
 * field's input, label and validation span are tied to the same RatingInputViewModel property
 * through the injected Html helper, and label text comes from the injected localizer L. The
 * injected properties and PageContext must be set before ExecuteAsync runs, because the markup
 * reads them directly.
 */
#pragma warning disable 1591
[assembly: global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemAttribute(typeof(AspNetCoreGeneratedDocument.Pages_RatingInput__ratingOptions), @"mvc.1.0.view", @"/Pages/RatingInput/_ratingOptions.cshtml")]

namespace AspNetCoreGeneratedDocument
{
#nullable restore
#line 6 "/gardenor/src/gardenor.lims.questionnaire.Web/Pages/_ViewImports.cshtml"
using Volo.Abp.AspNetCore.Mvc.UI.Bundling;

#line default
#line hidden
#nullable disable
#nullable restore
using Microsoft.AspNetCore.Mvc.Rendering;

#line default
#line hidden
#nullable disable
#nullable restore
#line 4 "/gardenor/src/gardenor.lims.questionnaire.Web/Pages/_ViewImports.cshtml"
using gardenor.lims.questionnaire.Localization;

#line default
#line hidden
#nullable disable
#nullable restore
#line 5 "/gardenor/src/gardenor.lims.questionnaire.Web/Pages/_ViewImports.cshtml"
using gardenor.lims.questionnaire.Web.Menus;

#line default
#line hidden
#nullable disable
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"Sha256", @"aa6a84b93c59883c4085835e2f1e21b5b0431f8c52f007f7017aebcf1c7220cb", @"/Pages/RatingInput/_ratingOptions.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"Sha256", @"969ccf40fa7de86eb9dcc09f556059bd98b758e948aeeacb2bb55d96ead38f42", @"/Pages/_ViewImports.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemMetadataAttribute("Identifier", "/Pages/RatingInput/_ratingOptions.cshtml")]
    [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
    internal sealed class Pages_RatingInput__ratingOptions : global::Microsoft.AspNetCore.Mvc.RazorPages.Page
    {
        #pragma warning disable 1998
        /// <summary>
        /// Produces the whole fragment in one pass with no awaited work; WriteLiteral emits raw
        /// markup, Write emits helper or localized output, and all three field rows follow the same
        /// input, label, validation order.
        /// </summary>
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            WriteLiteral("\r\n<div class=\"row data-row\" id=\"other-option\" >\r\n    <div class=\"col-md-10 input-col p-1\">\r\n        <div class=\"px-2\">\r\n            ");
#nullable restore
#line (4,13)-(4,58) "/gardenor/src/gardenor.lims.questionnaire.Web/Pages/RatingInput/_ratingOptions.cshtml"
       // The lambda names the input rateMax, which lets a posted form bind the value back to the
       // view model; the id is set explicitly so the label's for attribute that follows matches
       // it. The number type with min 3 and max 20 limits entry in the browser, so for example 2
       // or 21 fails the browser's range check before submission.
       Write(Html.TextBoxFor(model => model.rateMax, new
            {
                id = "rateMax",
                @class = "form-control rating-option text-input",
                type = "number",
                min = 3,
                max = 20,
                placeholder = " "
            }));

#line default
#line hidden
#nullable disable
            WriteLiteral("\r\n            <label for=\"rateMax\" class=\"data-label\">");
#nullable restore
#line (9,56)-(9,65) "/gardenor/src/gardenor.lims.questionnaire.Web/Pages/RatingInput/_ratingOptions.cshtml"
// Looks up the label text by key; Write HTML-encodes the localized string, so any markup inside a
// translation shows as plain text.
Write(L["Rating:MaxRatingLabel"]);

#line default
#line hidden
#nullable disable
            WriteLiteral("</label>\r\n            ");
#nullable restore
#line (10,13)-(10,106) "/gardenor/src/gardenor.lims.questionnaire.Web/Pages/RatingInput/_ratingOptions.cshtml"
       // Emits the error span for rateMax; with an empty message argument it shows the error
       // recorded in model state for that property, and its class list carries text-danger and
       // hidden from the first render.
       Write(Html.ValidationMessageFor(m => m.rateMax, "", new
            {
                @class = "text-danger hidden"
            }));

#line default
#line hidden
#nullable disable
            WriteLiteral("\r\n        </div>\r\n    </div>\r\n</div>\r\n<div class=\"row  data-row\" id=\"other-option\" >\r\n    <div class=\"col-md-10 input-col p-1\">\r\n        <div class=\"px-2\">\r\n            ");
#nullable restore
#line (17,13)-(17,94) "/gardenor/src/gardenor.lims.questionnaire.Web/Pages/RatingInput/_ratingOptions.cshtml"
       // Free-text input bound to minRateDescription with no range limits; its id must stay equal
       // to the for value of the label written next, or clicking the label stops focusing the box.
       Write(Html.TextBoxFor(model => model.minRateDescription, new { id = "minRateDescription", @class = "form-control rating-option text-input", placeholder = " " }));

#line default
#line hidden
#nullable disable
            WriteLiteral("\r\n            <label for=\"minRateDescription\" class=\"data-label\">");
#nullable restore
#line (18,67)-(18,90) "/gardenor/src/gardenor.lims.questionnaire.Web/Pages/RatingInput/_ratingOptions.cshtml"
Write(L["Rating:MinRateDescriptionLabel"]);

#line default
#line hidden
#nullable disable
            WriteLiteral("</label>\r\n            ");
#nullable restore
#line (19,13)-(19,116) "/gardenor/src/gardenor.lims.questionnaire.Web/Pages/RatingInput/_ratingOptions.cshtml"
       // Error span for minRateDescription, built the same way as the one for rateMax.
       Write(Html.ValidationMessageFor(m => m.minRateDescription, "", new
            {
                @class = "text-danger hidden"
            }));

#line default
#line hidden
#nullable disable
            WriteLiteral("\r\n        </div>\r\n    </div>\r\n</div>\r\n<div class=\"row data-row\" id=\"other-option\">\r\n    <div class=\"col-md-10 input-col p-1\">\r\n        <div class=\"px-2\">\r\n            ");
#nullable restore
#line (26,13)-(26,94) "/gardenor/src/gardenor.lims.questionnaire.Web/Pages/RatingInput/_ratingOptions.cshtml"
       // Free-text input bound to maxRateDescription; as with the minimum description, the id and
       // the following label's for value must match.
       Write(Html.TextBoxFor(model => model.maxRateDescription, new { id = "maxRateDescription", @class = "form-control rating-option text-input", placeholder = " " }));

#line default
#line hidden
#nullable disable
            WriteLiteral("\r\n            <label for=\"maxRateDescription\" class=\"data-label\">");
#nullable restore
#line (27,67)-(27,90) "/gardenor/src/gardenor.lims.questionnaire.Web/Pages/RatingInput/_ratingOptions.cshtml"
Write(L["Rating:MaxRateDescriptionLabel"]);

#line default
#line hidden
#nullable disable
            WriteLiteral("</label>\r\n            ");
#nullable restore
#line (28,13)-(28,116) "/gardenor/src/gardenor.lims.questionnaire.Web/Pages/RatingInput/_ratingOptions.cshtml"
       // Error span for maxRateDescription, same pattern as the other two fields.
       Write(Html.ValidationMessageFor(m => m.maxRateDescription, "", new
            {
                @class = "text-danger hidden"
            }));

#line default
#line hidden
#nullable disable
            // Closes the third row's three nested divs: padding wrapper, column and row.
            WriteLiteral("\r\n        </div>\r\n    </div>\r\n</div>\r\n");
        }
        #pragma warning restore 1998
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.Extensions.Localization.IStringLocalizer<questionnaireResource> L { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        /// <summary>
        /// Typed to RatingInputViewModel, so the TextBoxFor and ValidationMessageFor lambdas are
        /// checked against that model's properties and produce matching field names.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<gardenor.lims.questionnaire.Web.ViewModels.RatingInputViewModel> Html { get; private set; }
        /// <summary>
        /// Casts the page context's view data to the typed dictionary; when PageContext is null the
        /// result is null.
        /// </summary>
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.ViewDataDictionary<gardenor.lims.questionnaire.Web.ViewModels.RatingInputViewModel> ViewData => (global::Microsoft.AspNetCore.Mvc.ViewFeatures.ViewDataDictionary<gardenor.lims.questionnaire.Web.ViewModels.RatingInputViewModel>)PageContext?.ViewData;
        /// <summary>
        /// Reads through ViewData, so accessing it without a PageContext throws a
        /// NullReferenceException.
        /// </summary>
        public gardenor.lims.questionnaire.Web.ViewModels.RatingInputViewModel Model => ViewData.Model;
    }
}
#pragma warning restore 1591
