/*
 * Binds a questionnaire Id even on GET requests and marks it for hidden-input rendering; the
 * handler itself does nothing.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using System;

namespace gardenor.lims.questionnaire.Web.Pages.Questionnaire.Show
{
    public class IndexModel : PageModel
    {
        [BindProperty(SupportsGet = true)]
        [HiddenInput]
        public Guid Id { get; set; }


        public void OnGet()
        {
            
        }
    }
}
