/*
 * Declares a memberless marker attribute that applies only to classes.
 */
using System;

namespace Valnorel.Api.Core
{
    [AttributeUsage(AttributeTargets.Class)]
    public class AutoEqualityMembersAttribute : Attribute
    {
    }
}
