/*
 * Parses a password, checking only that it is present and at least 8 characters; it is never
 * trimmed, so spaces count toward the length and are kept.
 */
namespace Valnorel.Api.Identity.Membership.Controllers
{
    using System.Collections.Generic;

    public class Password
    {
        private Password(string value)
        {
            this.Value = value;
        }

        public string Value { get; private set; }

        public static bool TryParse(string value, out Password result, out IReadOnlyCollection<string> errorCodes)
        {
            var errors = new List<string>();
            if (string.IsNullOrEmpty(value))
            {
                errors.Add("The password must not be empty.");
            }
            else if (value.Length < 8)
            {
                errors.Add("The password must be at least 8 characters long.");
            }

            result = errors.Count == 0 ? new Password(value) : null;
            errorCodes = errors;
            return result != null;
        }
    }
}
