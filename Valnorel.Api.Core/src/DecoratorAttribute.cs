using System;

namespace Valnorel.Api.Core
{
    /// <summary>
    /// Names the decorators that wrap a handler, the first outermost.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class DecoratorAttribute : Attribute
    {
        public DecoratorAttribute(Type[] types)
        {
            Types = types;
        }

        public Type[] Types { get; private set; }
    }
}
