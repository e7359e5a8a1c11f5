/*
 * Exposes only a context's Entity Framework Database, through which callers reach its connection.
 */
namespace Valnorel.Api.Persistence
{
    using System.Data.Entity;

    public interface IValnorelDbContext
    {
        Database Database { get; }
    }
}
