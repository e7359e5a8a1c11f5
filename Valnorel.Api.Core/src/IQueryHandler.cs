/*
 * Contract for answering a query asynchronously; the constraint keeps TResult equal to the query's
 * declared result.
 */
namespace Valnorel.Api.Core
{
    using System.Threading.Tasks;

    public interface IQueryHandler<TQuery, TResult>
        where TQuery : IQuery<TResult>
    {
        Task<TResult> HandleAsync(TQuery query);
    }
}
