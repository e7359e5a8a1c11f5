/*
 * Carries the ModelStateDictionary of field errors out of validation so callers can read each
 * field's messages; the exception's own message is fixed.
 */
namespace Valnorel.Api.Identity.Membership.Controllers
{
    using System;
    using System.Web.Http.ModelBinding;

    public class ModelValidationException : Exception
    {
        public ModelValidationException(ModelStateDictionary modelState)
            : base("The request data is not valid.")
        {
            this.ModelState = modelState;
        }

        public ModelStateDictionary ModelState { get; private set; }
    }
}
