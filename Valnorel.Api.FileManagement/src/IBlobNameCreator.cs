/*
 * Contract for turning a FileId into the string name used for its blob.
 */
using Valnorel.Api.Core;

namespace Valnorel.Api.FileManagement
{
    public interface IBlobNameCreator
    {
        string CreateFileName(FileId fileId);
    }
}
