/*
 * Raw registration fields and their parsed forms; Parse fills the Object properties through a
 * companion type or throws ModelValidationException listing each bad field.
 */
namespace Valnorel.Api.Identity.Membership.Controllers
{
    public class RegistrationData
    {
        public string Email { get; set; }

        public string Username { get; set; }

        public string Password { get; set; }

        public Email EmailObject { get; set; }

        public Username UsernameObject { get; set; }

        public Password PasswordObject { get; set; }

        public void Parse()
        {
            RegistrationData_Companion.Parse(this);
        }
    }
}
