namespace Valnorel.CodeGeneration
{
    using System;

    /// <summary>
    /// Marks the given class for automatic generation of a builder.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class AutoBuilderAttribute : Attribute
    {
    }
}
