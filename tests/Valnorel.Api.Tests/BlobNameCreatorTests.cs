/*
 * Checks that a file's blob name depends on its id alone: equal ids give equal names, different
 * ids different names.
 */
namespace Valnorel.Api.Tests
{
    using System;

    using Valnorel.Api.Core;
    using Valnorel.Api.FileManagement;
    using Xunit;

    public class BlobNameCreatorTests
    {
        [Fact]
        public void NamesAFileByItsIdAlone()
        {
            var creator = new BlobNameCreator();
            var id = Guid.NewGuid();

            var name = creator.CreateFileName(new FileId(id));

            Assert.Equal(name, creator.CreateFileName(new FileId(id)));
            Assert.NotEqual(name, creator.CreateFileName(new FileId(Guid.NewGuid())));
            // Only letters, digits, '_' and '-' pass, ruling out '+', '/' and '=' padding.
            Assert.Matches("^[A-Za-z0-9_-]+$", name);
        }
    }
}
