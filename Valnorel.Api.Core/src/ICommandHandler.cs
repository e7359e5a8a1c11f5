/*
 * Contract for handling one kind of command asynchronously, returning no result.
 */
namespace Valnorel.Api.Core
{
    using System.Threading.Tasks;

    public interface ICommandHandler<TCommand>
    {
        Task HandleAsync(TCommand command);
    }
}
