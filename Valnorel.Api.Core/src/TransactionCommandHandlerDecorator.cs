/*
 * Wraps any command handler in an ambient System.Transactions scope and passes the command through
 * unchanged to the wrapped handler.
 */
namespace Valnorel.Api.Core
{
    using System.Threading.Tasks;
    using System.Transactions;

    /// <summary>
    /// Commits only when the decorated handler succeeds; the scope flows across its awaits.
    /// </summary>
    public class TransactionCommandHandlerDecorator<TCommand> : ICommandHandler<TCommand>
    {
        private readonly ICommandHandler<TCommand> decorated;

        public TransactionCommandHandlerDecorator(ICommandHandler<TCommand> decorated)
        {
            this.decorated = decorated;
        }

        public async Task HandleAsync(TCommand command)
        {
            using (var transaction = new TransactionScope(TransactionScopeAsyncFlowOption.Enabled))
            {
                await this.decorated.HandleAsync(command);
                // An exception from the handler skips this call, so disposing the scope rolls the
                // transaction back instead of committing it.
                transaction.Complete();
            }
        }
    }
}
