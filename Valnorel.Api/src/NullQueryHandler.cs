/*
 * Answers NullQuery with false at once and does no other work.
 */
namespace Valnorel.Api
{
    using System.Threading.Tasks;

    using Valnorel.Api.Core;

    [Decorator(new[] { typeof(RetryOnSqlDeadlockOrTimeoutQueryHandlerDecorator<,>) })]
    public class NullQueryHandler : IQueryHandler<NullQuery, bool>
    {
        public Task<bool> HandleAsync(NullQuery query)
        {
            // The answer is always false, returned as an already completed task.
            return Task.FromResult(false);
        }
    }
}
