/*
 * Wraps the context with write methods that commit immediately and a query for the oldest rows, so
 * callers can drain the table in batches: read, process, then RemoveRange the same list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace AM.Reporting.AppUsage.Types.Client
{
    public class AppUsageRepository : IAppUsageRepository
    {
        private readonly AppUsageDbContext context;

        public AppUsageRepository(AppUsageDbContext context)
        {
            this.context = context;
        }

        public void Add(AppUsageDbModel appUsageDbModel)
        {
            context.AppUsages.Add(appUsageDbModel);
            context.SaveChanges();
        }

        public Task AddRange(IEnumerable<AppUsageDbModel> appUsageDbModels)
        {
            context.AppUsages.AddRange(appUsageDbModels);
            // The rows are only saved once the returned task completes, so callers must await it
            // before querying or reusing this context.
            return context.SaveChangesAsync();
        }

        public void RemoveRange(List<AppUsageDbModel> appUsageDbModels)
        {
            context.AppUsages.RemoveRange(appUsageDbModels);
            context.SaveChanges();
        }

        public List<AppUsageDbModel> GetOldestRecords(int numOfRecords)
        {
            return context.AppUsages.OrderBy(m => m.StartTime).Take(numOfRecords).ToList();
        }
    }
}
