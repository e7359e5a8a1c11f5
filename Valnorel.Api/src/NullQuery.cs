/*
 * Empty query with a bool result type, answered by NullQueryHandler.
 */
using Valnorel.Api.Core;

namespace Valnorel.Api
{
    public class NullQuery : IQuery<bool>
    {
    }
}
