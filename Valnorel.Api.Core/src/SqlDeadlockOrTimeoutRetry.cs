/*
 * Runs an async action and, after an error it retries, waits a fixed delay before the next call;
 * other errors and the last failure reach the caller.
 */
namespace Valnorel.Api.Core
{
    using System;
    using System.Data.SqlClient;
    using System.Threading.Tasks;

    // Calls again after a SQL deadlock (1205) or timeout (-2), up to three calls in all.
    internal static class SqlDeadlockOrTimeoutRetry
    {
        private const int MaxAttempts = 3;

        private static readonly TimeSpan Delay = TimeSpan.FromMilliseconds(100);

        public static async Task<T> ExecuteAsync<T>(Func<Task<T>> action)
        {
            // attempt numbers the calls from 1; once it reaches MaxAttempts the when filter is
            // false, so the third failure propagates as the original exception object.
            for (var attempt = 1; ; attempt++)
            {
                try
                {
                    return await action();
                }
                catch (SqlException e) when (attempt < MaxAttempts && (e.Number == 1205 || e.Number == -2))
                {
                }

                // Reached only after a caught error; the delay does not grow, so the worst case is
                // three calls with 200 ms of waiting.
                await Task.Delay(Delay);
            }
        }
    }
}
