/*
 * Empty command that carries no data and is handled by NullCommandHandler.
 */
using Valnorel.Api.Core;

namespace Valnorel.Api
{
    public class NullCommand
    {
    }
}
