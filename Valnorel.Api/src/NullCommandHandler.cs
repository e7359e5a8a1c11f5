/*
 * Handles NullCommand by doing no work and finishing at once.
 */
namespace Valnorel.Api
{
    using System.Threading.Tasks;

    using Valnorel.Api.Core;

    [Decorator(new[] { typeof(RetryOnSqlDeadlockOrTimeoutCommandHandlerDecorator<>), typeof(TransactionCommandHandlerDecorator<>) })]
    public class NullCommandHandler : ICommandHandler<NullCommand>
    {
        public Task HandleAsync(NullCommand command)
        {
            // An already completed Task<int> stands in for the finished Task, so nothing is
            // awaited.
            return Task.FromResult(0);
        }
    }
}
