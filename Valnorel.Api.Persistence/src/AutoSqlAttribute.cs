/*
 * Declares a class-only attribute that carries a settable table name.
 */
namespace Valnorel.Api.Persistence
{
    using System;

    [AttributeUsage(AttributeTargets.Class)]
    public class AutoSqlAttribute : Attribute
    {
        /// <summary>
        /// Stays null unless set where the attribute is applied.
        /// </summary>
        public string Table { get; set; }
    }
}
