/*
 * Declares a memberless marker attribute for properties or fields.
 */
using System;

namespace Valnorel.Api.Core
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class OptionalAttribute : Attribute
    {
    }
}
