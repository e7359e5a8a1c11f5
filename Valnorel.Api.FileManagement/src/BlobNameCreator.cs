/*
 * Builds a blob name for a file by passing its FileId's Value through EncodeGuid.
 */
using Valnorel.Api.Core;

namespace Valnorel.Api.FileManagement
{
    public class BlobNameCreator : IBlobNameCreator
    {
        public string CreateFileName(FileId fileId)
        {
            return fileId.Value.EncodeGuid();
        }
    }
}
