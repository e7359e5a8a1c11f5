/*
 * Runs each command through the shared SQL deadlock and timeout retry, calling the inner handler
 * again with the same command on each attempt.
 */
namespace Valnorel.Api.Core
{
    using System.Threading.Tasks;

    public class RetryOnSqlDeadlockOrTimeoutCommandHandlerDecorator<TCommand> : ICommandHandler<TCommand>
    {
        private readonly ICommandHandler<TCommand> decorated;

        public RetryOnSqlDeadlockOrTimeoutCommandHandlerDecorator(ICommandHandler<TCommand> decorated)
        {
            this.decorated = decorated;
        }

        public Task HandleAsync(TCommand command)
        {
            return SqlDeadlockOrTimeoutRetry.ExecuteAsync(async () =>
            {
                await this.decorated.HandleAsync(command);
                // ExecuteAsync needs a result type, and this true is dropped when the Task<bool>
                // is returned as a plain Task.
                return true;
            });
        }
    }
}
