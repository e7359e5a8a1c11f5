/*
 * Converts a password-reset confirmation's raw strings into typed values on the same object. The
 * user id is wrapped directly, while the new password goes through Password.TryParse, and any
 * error codes it returns are filed under the NewPassword key before a ModelValidationException is
 * thrown.
 */
namespace Valnorel.Api.Identity.Membership.Controllers
{
    using System.Collections.Generic;
    using System.Web.Http.ModelBinding;

    using Valnorel.Api.Core;

    internal class PasswordResetConfirmationData_Companion
    {
        /// <summary>
        /// Parses string fields into native types.
        /// </summary>
        /// <param name="target">The target data transfer object.</param>
        public static void Parse(PasswordResetConfirmationData target)
        {
            var modelState = new ModelStateDictionary();

            // The user id is wrapped with no TryParse step, so it never adds a model-state entry,
            // and it is already assigned even when the password later fails.
            target.UserIdObject = new UserId(target.UserId);

            Password passwordObj;
            IReadOnlyCollection<string> passwordErrorCodes;
            if (Password.TryParse(target.NewPassword, out passwordObj, out passwordErrorCodes))
            {
                target.NewPasswordObject = passwordObj;
            }
            else
            {
                var passwordErrors = new ModelState();
                foreach (var error in passwordErrorCodes)
                {
                    passwordErrors.Errors.Add(error);
                }
                modelState.Add("NewPassword", passwordErrors);
            }

            if (!modelState.IsValid)
            {
                throw new ModelValidationException(modelState);
            }
        }
    }
}
