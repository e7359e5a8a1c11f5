/*
 * Wraps a Guid as a file's id, set only by its constructor.
 */
namespace Valnorel.Api.Core
{
    using System;

    public class FileId
    {
        public FileId(Guid value)
        {
            this.Value = value;
        }

        public Guid Value { get; private set; }
    }
}
