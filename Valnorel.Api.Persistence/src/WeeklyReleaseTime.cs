/*
 * Row shape for a collection's weekly release hour; Fields holds property names as constants that
 * follow renames.
 */
namespace Valnorel.Api.Persistence
{
    using System;

    [AutoSql]
    public class WeeklyReleaseTime
    {
        public Guid CollectionId { get; set; }

        public byte HourOfWeek { get; set; }

        public static class Fields
        {
            public const string CollectionId = nameof(WeeklyReleaseTime.CollectionId);
        }
    }
}
