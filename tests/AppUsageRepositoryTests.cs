/*
 * Runs the repository against an SQLite file at a fresh temp path per test, opening a new context
 * for each step so results come from the database rather than a context's tracked entities;
 * Dispose deletes the file.
 */
using AM.Reporting.AppUsage.Types.Client;
using Microsoft.EntityFrameworkCore;
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Xunit;
using static AM.Reporting.AppUsage.Types.Tests.ApplicationDbModelHelpersTests;

namespace AM.Reporting.AppUsage.Types.Tests
{
    public class AppUsageRepositoryTests : IDisposable
    {
        private readonly string path = Path.GetTempFileName();

        private AppUsageRepository Open()
        {
            return new AppUsageRepository(new AppUsageDbContext("Data Source=" + path));
        }

        public void Dispose()
        {
            File.Delete(path);
        }

        [Fact]
        public async Task DrainsOldestFirst()
        {
            await Open().AddRange(new[] { Record("c", DateTime.Today), Record("a", DateTime.MinValue) });
            Open().Add(Record("b", DateTime.UnixEpoch));
            var repository = Open();
            // MinValue predates UnixEpoch, which predates Today, so the two oldest are a then b,
            // though they were added in separate calls.
            var oldest = repository.GetOldestRecords(2);
            Assert.Equal(new[] { "a", "b" }, oldest.Select(m => m.UniqueId));
            repository.RemoveRange(oldest);
            Assert.Equal("c", Assert.Single(Open().GetOldestRecords(5)).UniqueId);
        }

        [Fact]
        public void RefusesStoredUniqueId()
        {
            Open().Add(Record("a", DateTime.Today));
            // A second record with the same UniqueId must fail the save and leave the first row
            // untouched.
            Assert.Throws<DbUpdateException>(() => Open().Add(Record("a", null)));
            Assert.Equal(DateTime.Today, Assert.Single(Open().GetOldestRecords(5)).StartTime);
        }
    }
}
