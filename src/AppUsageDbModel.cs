/*
 * Holds one usage record as a flat set of settable properties, with UniqueId marked as its key by
 * the data-annotations Key attribute; ApplicationDbModelHelpers copies every other property into
 * AppUsageModel objects.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace AM.Reporting.AppUsage.Types.Client
{
    public class AppUsageDbModel : IAppUsageDbModel
    {
        [Key]
        public string  UniqueId { get; set; }
        public string ProcessName { get; set; }
        public string ProcessPath { get; set; }
        public string Name { get; set; }
        public string Version { get; set; }
        public string Vendor { get; set; }
        public int ProcessId { get; set; }
        public string UserName { get; set; }
        public DateTime? StartTime { get; set; }
        public string Command { get; set; }
        public string CommandArgument { get; set; }
    }
}
