/*
 * Declares activity reporting in two forms: fire-and-forget or awaitable.
 */
namespace Valnorel.Api.Core
{
    using System.Threading.Tasks;

    public interface IValnorelActivityReporter
    {
        /// <summary>
        /// Returns no task, so callers cannot await completion.
        /// </summary>
        void ReportActivityInBackground(string activity);

        Task ReportActivityAsync(string activity);
    }
}
