/*
 * Declares storage operations for AppUsageDbModel records: adding one, adding many asynchronously,
 * removing a given list, and fetching a requested number of the oldest records.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace AM.Reporting.AppUsage.Types.Client
{
    public interface IAppUsageRepository
    {
        void Add(AppUsageDbModel appUsageDbModel);
        Task AddRange(IEnumerable<AppUsageDbModel> appUsageDbModels);
        void RemoveRange(List<AppUsageDbModel> appUsageDbModels);
        List<AppUsageDbModel> GetOldestRecords(int numOfRecords);
    }
}
