/*
 * Raw email and username from a password reset request plus their parsed forms, which Parse fills
 * through a companion type.
 */
namespace Valnorel.Api.Identity.Membership.Controllers
{
    public class PasswordResetRequestData
    {
        public string Email { get; set; }

        public string Username { get; set; }

        public Email EmailObject { get; set; }

        public Username UsernameObject { get; set; }

        public void Parse()
        {
            PasswordResetRequestData_Companion.Parse(this);
        }
    }
}
