/*
 * Lets callers fetch a collection's weekly release times without depending on the database-backed
 * implementation.
 */
namespace Valnorel.Api.Collections
{
    using System.Collections.Generic;
    using System.Threading.Tasks;

    using Valnorel.Api.Collections.Shared;
    using Valnorel.Api.Persistence;

    public interface IGetCollectionWeeklyReleaseTimesDbStatement
    {
        Task<IReadOnlyList<WeeklyReleaseTime>> ExecuteAsync(CollectionId collectionId);
    }
}
