/*
 * Parses a username of 2 to 20 letters, digits or underscores, gathering each broken rule as a
 * separate message. With exact false the input is trimmed first and the trimmed text is stored.
 */
namespace Valnorel.Api.Identity.Membership.Controllers
{
    using System.Collections.Generic;
    using System.Linq;

    public class Username
    {
        private Username(string value)
        {
            this.Value = value;
        }

        public string Value { get; private set; }

        public static bool IsEmpty(string value, bool exact)
        {
            // Uses the same emptiness rule as Email, so the two fields agree on what blank means.
            return Email.IsEmpty(value, exact);
        }

        public static bool TryParse(string value, out Username result, out IReadOnlyCollection<string> errorCodes, bool exact)
        {
            value = exact ? value : value?.Trim();
            var errors = new List<string>();
            if (string.IsNullOrEmpty(value))
            {
                errors.Add("The username must not be empty.");
            }
            else
            {
                if (value.Length < 2 || value.Length > 20)
                {
                    errors.Add("The username must be 2 to 20 characters long.");
                }

                // char.IsLetterOrDigit accepts any Unicode letter or digit, not only ASCII; a
                // value such as '-' breaks both this rule and the length rule, giving two
                // messages.
                if (!value.All(c => char.IsLetterOrDigit(c) || c == '_'))
                {
                    errors.Add("The username may hold only letters, digits and '_'.");
                }
            }

            result = errors.Count == 0 ? new Username(value) : null;
            errorCodes = errors;
            return result != null;
        }
    }
}
