/*
 * Converts a registration's email, username and password strings into typed values. Each field is
 * parsed in turn, and its error codes are recorded under a model-state key named after the field.
 * Each parse runs even after an earlier one fails, so the single ModelValidationException at the
 * end carries every failing field at once.
 */
namespace Valnorel.Api.Identity.Membership.Controllers
{
    using System.Collections.Generic;
    using System.Web.Http.ModelBinding;

    using Valnorel.Api.Core;

    internal class RegistrationData_Companion
    {
        /// <summary>
        /// Parses string fields into native types.
        /// </summary>
        /// <param name="target">The target data transfer object.</param>
        public static void Parse(RegistrationData target)
        {
            var modelState = new ModelStateDictionary();

            // Unlike the password-reset request, there is no IsEmpty check, so all three fields
            // are required and an empty value is passed to TryParse rather than skipped.
            Email emailObj;
            IReadOnlyCollection<string> emailErrorCodes;
            if (Email.TryParse(target.Email, out emailObj, out emailErrorCodes, false))
            {
                target.EmailObject = emailObj;
            }
            else
            {
                // Each error code becomes one ModelError whose message is the code itself.
                var emailErrors = new ModelState();
                foreach (var error in emailErrorCodes)
                {
                    emailErrors.Errors.Add(error);
                }
                modelState.Add("Email", emailErrors);
            }

            Username usernameObj;
            IReadOnlyCollection<string> usernameErrorCodes;
            if (Username.TryParse(target.Username, out usernameObj, out usernameErrorCodes, false))
            {
                target.UsernameObject = usernameObj;
            }
            else
            {
                var usernameErrors = new ModelState();
                foreach (var error in usernameErrorCodes)
                {
                    usernameErrors.Errors.Add(error);
                }
                modelState.Add("Username", usernameErrors);
            }

            Password passwordObj;
            IReadOnlyCollection<string> passwordErrorCodes;
            if (Password.TryParse(target.Password, out passwordObj, out passwordErrorCodes))
            {
                target.PasswordObject = passwordObj;
            }
            else
            {
                var passwordErrors = new ModelState();
                foreach (var error in passwordErrorCodes)
                {
                    passwordErrors.Errors.Add(error);
                }
                modelState.Add("Password", passwordErrors);
            }

            // For example, a valid email with a bad username and a bad password leaves EmailObject
            // set but still throws, with Username and Password entries.
            if (!modelState.IsValid)
            {
                throw new ModelValidationException(modelState);
            }
        }
    }
}
