/*
 * Declares a memberless marker attribute that applies only to properties.
 */
using System;

namespace Valnorel.Api.Core
{
    [AttributeUsage(AttributeTargets.Property)]
    public class NonEquatableAttribute : Attribute
    {
    }
}
