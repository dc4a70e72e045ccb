/*
 * Extension methods turn stored records into AppUsageModel instances, either one record or a whole
 * list, by copying the ten shared properties field for field. Neither conversion carries UniqueId
 * across, so the key is not in the result. The single-record overload returns the IAppUsageModel
 * interface, while the list overload returns concrete AppUsageModel objects in input order.
 */
using AM.Reporting.AppUsage.Types.Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace AM.Reporting.AppUsage.Types.Client
{
    public static class ApplicationDbModelHelpers
    {
        /// <summary>
        /// A null dbModel throws NullReferenceException at the first property read.
        /// </summary>
        public static IAppUsageModel ToModel(this AppUsageDbModel dbModel)
        {
            return new AppUsageModel()
            {
                ProcessPath = dbModel.ProcessPath,
                UserName = dbModel.UserName,
                Command = dbModel.Command,
                CommandArgument = dbModel.CommandArgument,
                Name = dbModel.Name,
                ProcessId = dbModel.ProcessId,
                ProcessName = dbModel.ProcessName,
                StartTime = dbModel.StartTime,
                Vendor = dbModel.Vendor,
                Version = dbModel.Version,
            };
        }

        public static List<AppUsageModel> ToModel(this List<AppUsageDbModel> dbModels)
        {
            // A null list makes Select throw ArgumentNullException, and an empty list gives a new
            // empty list.
            return dbModels.Select(m => new AppUsageModel()
            {
                ProcessName = m.ProcessName,
                ProcessPath = m.ProcessPath,
                Name = m.Name,
                Version = m.Version,
                Vendor = m.Vendor,
                ProcessId = m.ProcessId,
                UserName = m.UserName,
                StartTime = m.StartTime,
                Command = m.Command,
                CommandArgument = m.CommandArgument,
            }).ToList();
        }

    }
}
