/*
 * Wraps a Guid as a collection's id; ToString returns the Guid's own text, so printed ids match
 * the raw Guid.
 */
namespace Valnorel.Api.Collections.Shared
{
    using System;

    public class CollectionId
    {
        public CollectionId(Guid value)
        {
            this.Value = value;
        }

        public Guid Value { get; private set; }

        public override string ToString()
        {
            return this.Value.ToString();
        }
    }
}
