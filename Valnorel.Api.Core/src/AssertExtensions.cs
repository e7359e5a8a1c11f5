/*
 * Extension on any object that throws ArgumentNullException naming the given parameter when the
 * value is null.
 */
namespace Valnorel.Api.Core
{
    using System;

    public static class AssertExtensions
    {
        public static void AssertNotNull(this object value, string name)
        {
            if (value == null)
            {
                throw new ArgumentNullException(name);
            }
        }
    }
}
