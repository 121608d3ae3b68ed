/*
 * Checks that CreateNewHistory leaves a .txt file in the data history folder named after the
 * current local time.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace Search_Lannorio_System.Tests
{
    public class HistoryControllerTests
    {
        [Fact]
        public void CreateNewHistoryLeavesAFileNamedByTheTime()
        {
            string history = DataFolder.Create("history");
            DateTime before = DateTime.Now;

            HistoryController.CreateNewHistory();

            // Names for the times both before and after the call are tried because the second can
            // tick over during it; for example, 10:15:59 before and 10:16:00 after.
            string[] names = new[] { before, DateTime.Now }
                .Select(time => Path.Combine(history, time.ToString("MM'.'dd'.'yyyy HH-mm-ss") + ".txt"))
                .Where(File.Exists).ToArray();
            Assert.NotEmpty(names);
            File.Delete(names[0]);
        }
    }
}
