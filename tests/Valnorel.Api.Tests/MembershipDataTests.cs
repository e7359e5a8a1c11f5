/*
 * Exercises the parse-and-validate step of the membership request types, checking which fields
 * land in ModelState when input is bad and which typed values are set when it is good.
 */
namespace Valnorel.Api.Tests
{
    using System;
    using System.Linq;
    using System.Web.Http.ModelBinding;

    using Valnorel.Api.Identity.Membership.Controllers;
    using Xunit;

    public class MembershipDataTests
    {
        [Fact]
        public void RegistrationSetsEveryObjectForGoodInput()
        {
            // The spaces around the email show that registration trims it before storing.
            var data = new RegistrationData { Email = " ann@example.com ", Username = "ann_1", Password = "long enough" };

            data.Parse();

            Assert.Equal("ann@example.com", data.EmailObject.Value);
            Assert.Equal("ann_1", data.UsernameObject.Value);
            Assert.Equal("long enough", data.PasswordObject.Value);
        }

        [Fact]
        public void RegistrationReportsEveryBadField()
        {
            var data = new RegistrationData { Email = "ann", Username = "", Password = "short" };

            // Every field is bad at once, so the keys prove all errors are gathered, in field
            // order, rather than stopping at the first.
            Assert.Equal(new[] { "Email", "Username", "Password" }, Errors(data.Parse).Keys);
        }

        [Fact]
        public void ResetRequestWithEmptyFieldsPassesAndSetsNeither()
        {
            // A whitespace email and a null username both count as left out, so Parse neither
            // throws nor sets an object.
            var data = new PasswordResetRequestData { Email = " ", Username = null };

            data.Parse();

            Assert.Null(data.EmailObject);
            Assert.Null(data.UsernameObject);
        }

        [Fact]
        public void ResetRequestReportsBothBadFields()
        {
            // 'a b' fails the username character rule because of its space.
            var data = new PasswordResetRequestData { Email = "@example.com", Username = "a b" };

            Assert.Equal(new[] { "Email", "Username" }, Errors(data.Parse).Keys);
        }

        [Fact]
        public void ResetConfirmationReportsATooShortPassword()
        {
            var data = new PasswordResetConfirmationData { UserId = Guid.NewGuid(), NewPassword = "short" };

            Assert.Equal(new[] { "NewPassword" }, Errors(data.Parse).Keys);
            // The UserId object is set even though the password failed.
            Assert.Equal(data.UserId, data.UserIdObject.Value);
        }

        [Theory]
        [InlineData("ann.example.com", "ann", "password", "contain '@'")]
        [InlineData("@example.com", "ann", "password", "local part")]
        [InlineData("ann@example", "ann", "password", "domain")]
        [InlineData("ann@example.com", "a", "password", "2 to 20")]
        [InlineData("ann@example.com", "ann-marie", "password", "letters, digits and '_'")]
        [InlineData("ann@example.com", "ann", "", "empty")]
        public void EachBrokenRuleGivesItsOwnMessage(string email, string username, string password, string message)
        {
            var data = new RegistrationData { Email = email, Username = username, Password = password };

            // Each row breaks one rule, so exactly one field with exactly one message must result.
            var error = Assert.Single(Assert.Single(Errors(data.Parse)).Value.Errors);
            Assert.Contains(message, error.ErrorMessage);
        }

        private static ModelStateDictionary Errors(Action parse)
        {
            // Assert.Throws requires exactly ModelValidationException, not a subclass.
            return Assert.Throws<ModelValidationException>(parse).ModelState;
        }
    }
}
