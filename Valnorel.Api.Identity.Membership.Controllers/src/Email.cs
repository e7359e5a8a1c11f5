/*
 * Parses text into an email value, gathering every broken rule as a message rather than stopping
 * at the first. With exact false, input is trimmed first and the trimmed text is stored; TryParse
 * sets result only when no message was added.
 */
namespace Valnorel.Api.Identity.Membership.Controllers
{
    using System.Collections.Generic;

    public class Email
    {
        private Email(string value)
        {
            this.Value = value;
        }

        public string Value { get; private set; }

        public static bool IsEmpty(string value, bool exact)
        {
            // With exact false, whitespace-only text also counts as empty, matching the trimming
            // TryParse does in that mode.
            return exact ? string.IsNullOrEmpty(value) : string.IsNullOrWhiteSpace(value);
        }

        public static bool TryParse(string value, out Email result, out IReadOnlyCollection<string> errorCodes, bool exact)
        {
            value = exact ? value : value?.Trim();
            var errors = new List<string>();
            if (string.IsNullOrEmpty(value))
            {
                errors.Add("The email must not be empty.");
            }
            else
            {
                if (value.Length > 256)
                {
                    errors.Add("The email must be at most 256 characters long.");
                }

                var at = value.LastIndexOf('@');
                if (at < 0)
                {
                    errors.Add("The email must contain '@'.");
                }
                else
                {
                    if (at == 0)
                    {
                        errors.Add("The email must have a local part before '@'.");
                    }

                    var domain = value.Substring(at + 1);
                    if (domain.IndexOf('.') < 1 || domain.EndsWith("."))
                    {
                        errors.Add("The email must have a domain holding a dot after '@'.");
                    }
                }
            }

            result = errors.Count == 0 ? new Email(value) : null;
            errorCodes = errors;
            return result != null;
        }
    }
}
