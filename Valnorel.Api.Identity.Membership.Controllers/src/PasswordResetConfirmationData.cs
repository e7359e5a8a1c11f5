/*
 * Holds a password reset confirmation's raw user id and new password next to typed counterparts,
 * and Parse passes the whole instance to a companion class.
 */
namespace Valnorel.Api.Identity.Membership.Controllers
{
    using System;

    public class PasswordResetConfirmationData
    {
        public Guid UserId { get; set; }

        public string NewPassword { get; set; }

        /// <summary>
        /// Nothing in this class assigns these two typed properties.
        /// </summary>
        public UserId UserIdObject { get; set; }

        public Password NewPasswordObject { get; set; }

        public void Parse()
        {
            PasswordResetConfirmationData_Companion.Parse(this);
        }
    }
}
