/*
 * Adds a usage record per command-line argument to appusage.db, then prints and deletes the oldest
 * rows two at a time until the table is empty.
 */
#:project ../src/AM.Reporting.AppUsage.Types.csproj
#:property PublishAot=false

using AM.Reporting.AppUsage.Types.Client;

var repository = new AppUsageRepository(new AppUsageDbContext("Data Source=appusage.db"));
foreach (var name in args)
{
    repository.Add(new AppUsageDbModel()
    {
        UniqueId = Guid.NewGuid().ToString(),
        ProcessName = name,
        ProcessId = Environment.ProcessId,
        UserName = Environment.UserName,
        StartTime = DateTime.Now,
    });
}

List<AppUsageDbModel> batch;
while ((batch = repository.GetOldestRecords(2)).Count > 0)
{
    foreach (var model in batch.ToModel())
    {
        Console.WriteLine($"{model.StartTime:O} {model.ProcessName}");
    }
    // Without this delete, the loop would fetch the same batch forever.
    repository.RemoveRange(batch);
}
