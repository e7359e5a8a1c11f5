/*
 * Declares a property-only attribute holding a Type and two optional flags.
 */
using System;

namespace Valnorel.Api.Core
{
    [AttributeUsage(AttributeTargets.Property)]
    public class ConstructedAttribute : Attribute
    {
        public ConstructedAttribute(Type type)
        {
            Type = type;
        }

        /// <summary>
        /// The private setter fixes Type after construction; it may be null.
        /// </summary>
        public Type Type { get; private set; }
        
        /// <summary>
        /// Named-argument flags; each is false unless set.
        /// </summary>
        public bool TypeAcceptsNull { get; set; }

        public bool IsGuidBase64 { get; set; }
    }
}
