/*
 * Wraps a Guid as a user's id, set only by its constructor.
 */
namespace Valnorel.Api.Identity.Membership.Controllers
{
    using System;

    public class UserId
    {
        public UserId(Guid value)
        {
            this.Value = value;
        }

        public Guid Value { get; private set; }
    }
}
