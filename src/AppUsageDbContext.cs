/*
 * Opens an SQLite database from a connection string and creates its schema on construction,
 * exposing the usage records as one table.
 */
using Microsoft.EntityFrameworkCore;

namespace AM.Reporting.AppUsage.Types.Client
{
    public class AppUsageDbContext : DbContext
    {
        public AppUsageDbContext(string connectionString)
            : base(new DbContextOptionsBuilder().UseSqlite(connectionString).Options)
        {
            Database.EnsureCreated();
        }

        public DbSet<AppUsageDbModel> AppUsages { get; set; }
    }
}
