/*
 * Fills the typed Email and Username properties of a password-reset request from its strings,
 * treating both fields as optional. A field that IsEmpty reports as empty is skipped, and its
 * typed property stays unset. A non-empty field is parsed, and a parse failure adds the returned
 * error codes under the field's name. Errors from both fields go into one dictionary and are
 * thrown together at the end.
 */
namespace Valnorel.Api.Identity.Membership.Controllers
{
    using Valnorel.Api.Core;

    internal class PasswordResetRequestData_Companion
    {
        /// <summary>
        /// Parses string fields into native types.
        /// </summary>
        /// <param name="target">The target data transfer object.</param>
        public static void Parse(PasswordResetRequestData target)
        {
            var modelState = new System.Web.Http.ModelBinding.ModelStateDictionary();

            // An empty value is not an error here, so a request carrying only a username passes
            // this block untouched.
            if (!Email.IsEmpty(target.Email, false))
            {
                Email emailObj;
                System.Collections.Generic.IReadOnlyCollection<string> emailErrorCodes;
                if (Email.TryParse(target.Email, out emailObj, out emailErrorCodes, false))
                {
                    target.EmailObject = emailObj;
                }
                else
                {
                    var emailErrors = new System.Web.Http.ModelBinding.ModelState();
                    foreach (var error in emailErrorCodes)
                    {
                        emailErrors.Errors.Add(error);
                    }
                    modelState.Add("Email", emailErrors);
                }
            }

            if (!Username.IsEmpty(target.Username, false))
            {
                Username usernameObj;
                System.Collections.Generic.IReadOnlyCollection<string> usernameErrorCodes;
                if (Username.TryParse(target.Username, out usernameObj, out usernameErrorCodes, false))
                {
                    target.UsernameObject = usernameObj;
                }
                else
                {
                    var usernameErrors = new System.Web.Http.ModelBinding.ModelState();
                    foreach (var error in usernameErrorCodes)
                    {
                        usernameErrors.Errors.Add(error);
                    }
                    modelState.Add("Username", usernameErrors);
                }
            }

            // For example, an invalid email with a blank username yields only an Email entry, and
            // the exception reports just that one.
            if (!modelState.IsValid)
            {
                throw new ModelValidationException(modelState);
            }
        }
    }
}
