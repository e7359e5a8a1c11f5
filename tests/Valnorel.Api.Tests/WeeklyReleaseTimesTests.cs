/*
 * Checks that the release-times statement returns only one collection's hours, in ascending order,
 * and throws when a collection has none.
 */
namespace Valnorel.Api.Tests
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Threading.Tasks;

    using Dapper;
    using Npgsql;
    using Valnorel.Api.Collections;
    using Valnorel.Api.Collections.Shared;
    using Valnorel.Api.Persistence;
    using Xunit;

    // Runs against the PostgreSQL server that VALNOREL_DB names.
    public class WeeklyReleaseTimesTests
    {
        [Fact]
        public async Task ReturnsOnlyTheCollectionsTimesSortedAndThrowsWhenThereAreNone()
        {
            var collection = Guid.NewGuid();
            var context = new ValnorelDbContext(new NpgsqlConnection(Environment.GetEnvironmentVariable("VALNOREL_DB")));
            var connection = context.Database.Connection;
            // Drops and recreates the table from WeeklyReleaseTimes.sql in the working directory,
            // so any rows already there are lost.
            connection.Execute("DROP TABLE IF EXISTS WeeklyReleaseTimes;" + File.ReadAllText("WeeklyReleaseTimes.sql"));
            // Dapper runs the insert once per element, binding @CollectionId and @HourOfWeek from
            // each object's properties; hours go in unsorted and one row belongs to another
            // collection, so both filtering and ordering are tested.
            connection.Execute(
                "INSERT INTO WeeklyReleaseTimes VALUES (@CollectionId, @HourOfWeek)",
                new byte[] { 100, 3, 42 }.Select(hour => new WeeklyReleaseTime { CollectionId = collection, HourOfWeek = hour })
                    .Append(new WeeklyReleaseTime { CollectionId = Guid.NewGuid(), HourOfWeek = 1 }));
            var statement = new GetCollectionWeeklyReleaseTimesDbStatement(context);

            var times = await statement.ExecuteAsync(new CollectionId(collection));

            Assert.Equal(new byte[] { 3, 42, 100 }, times.Select(t => t.HourOfWeek));
            var empty = Guid.NewGuid();
            // ThrowsAsync<Exception> requires exactly Exception, not a subclass, and the message
            // must contain the empty collection's Guid.
            var exception = await Assert.ThrowsAsync<Exception>(() => statement.ExecuteAsync(new CollectionId(empty)));
            Assert.Contains(empty.ToString(), exception.Message);
        }
    }
}
