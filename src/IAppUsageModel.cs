/*
 * Contract for the ten read-write usage fields; the mapping tests compare records against exactly
 * this property list by reflection, so new members here get checked too.
 */
using System;

namespace AM.Reporting.AppUsage.Types.Common
{
    public interface IAppUsageModel
    {
        string ProcessName { get; set; }
        string ProcessPath { get; set; }
        string Name { get; set; }
        string Version { get; set; }
        string Vendor { get; set; }
        int ProcessId { get; set; }
        string UserName { get; set; }
        DateTime? StartTime { get; set; }
        string Command { get; set; }
        string CommandArgument { get; set; }
    }
}
