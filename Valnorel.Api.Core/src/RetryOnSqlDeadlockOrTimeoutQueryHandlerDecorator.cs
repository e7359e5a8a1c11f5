/*
 * Runs each query through the shared SQL deadlock and timeout retry; the inner handler's result
 * passes back unchanged from whichever attempt succeeds.
 */
namespace Valnorel.Api.Core
{
    using System.Threading.Tasks;

    public class RetryOnSqlDeadlockOrTimeoutQueryHandlerDecorator<TQuery, TResult> : IQueryHandler<TQuery, TResult>
        where TQuery : IQuery<TResult>
    {
        private readonly IQueryHandler<TQuery, TResult> decorated;

        public RetryOnSqlDeadlockOrTimeoutQueryHandlerDecorator(IQueryHandler<TQuery, TResult> decorated)
        {
            this.decorated = decorated;
        }

        public Task<TResult> HandleAsync(TQuery query)
        {
            // Each attempt calls the inner handler anew with the same query.
            return SqlDeadlockOrTimeoutRetry.ExecuteAsync(() => this.decorated.HandleAsync(query));
        }
    }
}
