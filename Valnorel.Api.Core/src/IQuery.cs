/*
 * Empty marker interface that ties a query type to its result type.
 */
namespace Valnorel.Api.Core
{
    public interface IQuery<TResult>
    {
    }
}
