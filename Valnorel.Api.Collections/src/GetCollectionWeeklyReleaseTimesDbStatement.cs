/*
 * Reads one collection's weekly release times from the WeeklyReleaseTimes table with Dapper on the
 * context's connection and returns them sorted by HourOfWeek. An empty result breaks the rule that
 * every collection has at least one release time, so it throws instead of returning an empty list.
 */
namespace Valnorel.Api.Collections
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Linq;
    using System.Threading.Tasks;
    using Dapper;
    using Valnorel.Api.Collections.Shared;
    using Valnorel.Api.Core;
    using Valnorel.Api.Persistence;
    using Valnorel.CodeGeneration;

    [AutoConstructor]
    public class GetCollectionWeeklyReleaseTimesDbStatement : IGetCollectionWeeklyReleaseTimesDbStatement
    {
        private readonly IValnorelDbContext databaseContext;

        public GetCollectionWeeklyReleaseTimesDbStatement(IValnorelDbContext databaseContext)
        {
            if (databaseContext == null)
            {
                throw new ArgumentNullException("databaseContext");
            }

            this.databaseContext = databaseContext;
        }

        public async Task<IReadOnlyList<WeeklyReleaseTime>> ExecuteAsync(CollectionId collectionId)
        {
            collectionId.AssertNotNull("collectionId");
            // The property name CollectionId binds to the @CollectionId placeholder in Sql.
            var sqlParameters = new { CollectionId = collectionId.Value };

            var rows = await this.databaseContext.Database.Connection.QueryAsync<WeeklyReleaseTime>(
                Sql,
                sqlParameters);

            // The query has no ORDER BY, so sorting happens in memory; for example, hours 50 and 3
            // come back as 3, 50.
            var weeklyReleaseTimes =
                rows.OrderBy(row => row.HourOfWeek)
                .ToList();

            if (weeklyReleaseTimes.Count == 0)
            {
                throw new Exception("Collection does not have any weekly release times defined. At least one should exist per collection at all times. " + collectionId);
            }

            return weeklyReleaseTimes;
        }

        /// <summary>
        /// Built once per type; the column name comes from WeeklyReleaseTime.Fields.
        /// </summary>
        private static readonly string Sql = string.Format(@"SELECT * 
            FROM    {0} 
            WHERE   {1}=@CollectionId", "WeeklyReleaseTimes", WeeklyReleaseTime.Fields.CollectionId);
    }
}
