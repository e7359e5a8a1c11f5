namespace Valnorel.Api.Persistence
{
    using System.Data.Common;
    using System.Data.Entity;

    /// <summary>
    /// Runs on the connection it is handed, and disposes it with itself.
    /// </summary>
    public class ValnorelDbContext : DbContext, IValnorelDbContext
    {
        public ValnorelDbContext(DbConnection connection)
            : base(connection, true)
        {
        }
    }
}
