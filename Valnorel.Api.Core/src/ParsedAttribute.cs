/*
 * Declares a property-only attribute recording one Type given at construction.
 */
using System;

namespace Valnorel.Api.Core
{
    [AttributeUsage(AttributeTargets.Property)]
    public class ParsedAttribute : Attribute
    {
        public ParsedAttribute(Type type)
        {
            Type = type;
        }

        /// <summary>
        /// The private setter leaves Type fixed once the attribute is built.
        /// </summary>
        public Type Type { get; private set; }
    }
}
