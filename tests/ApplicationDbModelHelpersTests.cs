/*
 * Builds sample records and checks that ToModel copies every IAppUsageModel field, both for one
 * record and for a list, where order is kept, an empty list maps to empty and null throws
 * ArgumentNullException.
 */
using AM.Reporting.AppUsage.Types.Client;
using AM.Reporting.AppUsage.Types.Common;
using System;
using System.Collections.Generic;
using Xunit;

namespace AM.Reporting.AppUsage.Types.Tests
{
    public class ApplicationDbModelHelpersTests
    {
        internal static AppUsageDbModel Record(string uniqueId, DateTime? startTime)
        {
            var record = new AppUsageDbModel() { UniqueId = uniqueId, ProcessId = 7, StartTime = startTime };
            // Every string property of IAppUsageDbModel is set to its own name followed by the id,
            // so for id b each such value ends in b and records differ in every text field.
            foreach (var property in typeof(IAppUsageDbModel).GetProperties())
            {
                if (property.PropertyType == typeof(string))
                {
                    property.SetValue(record, property.Name + uniqueId);
                }
            }
            return record;
        }

        private static void AssertSameFields(AppUsageDbModel record, IAppUsageModel model)
        {
            foreach (var property in typeof(IAppUsageModel).GetProperties())
            {
                // Looks up the record property of the same name and compares its value with the
                // model's, covering the nullable StartTime too.
                Assert.Equal(typeof(AppUsageDbModel).GetProperty(property.Name).GetValue(record), property.GetValue(model));
            }
        }

        [Fact]
        public void ToModelCopiesEveryField()
        {
            foreach (var record in new[] { Record("a", DateTime.Now), Record("b", null) })
            {
                AssertSameFields(record, record.ToModel());
            }
        }

        [Fact]
        public void ToModelOfListKeepsOrder()
        {
            var records = new List<AppUsageDbModel> { Record("a", null), Record("b", DateTime.Now) };
            var models = records.ToModel();
            AssertSameFields(records[0], models[0]);
            AssertSameFields(records[1], models[1]);
            Assert.Empty(new List<AppUsageDbModel>().ToModel());
            Assert.Throws<ArgumentNullException>(() => ((List<AppUsageDbModel>)null).ToModel());
        }
    }
}
