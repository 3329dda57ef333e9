/*
 * Runs DefaultSystemLog's crash cycle on a folder of its own: nothing listed before any crash, one
 * entry holding the exception's message after logging, and an empty list after deleting.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Taldara.Components.SystemLog;
using Xunit;

namespace IxnoVan.Tests.Components
{
    public class DefaultSystemLogTests
    {
        [Fact]
        public async Task LogsCrashListsItAndDeletesIt()
        {
            var log = new DefaultSystemLog(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString()));
            // The result is null, not empty, while nothing has been logged; after deletion it is
            // an empty list instead.
            Assert.Null(await log.GetCrashLogsAsync());

            await log.LogCrashAsync(new InvalidOperationException("boom"));

            var crashLog = Assert.Single(await log.GetCrashLogsAsync());
            Assert.Contains("boom", crashLog.LogContents);
            Assert.NotNull(crashLog.LogDate);

            await log.DeleteCrashLogsAsync();
            Assert.Empty(await log.GetCrashLogsAsync());
        }
    }
}
