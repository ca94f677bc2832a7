/*
 * Checks the file logger end to end: it writes one Shift-JIS file per day in a folder, applies a
 * retention count when the day changes, leaves out debug entries, and survives an entry whose
 * format fails. Each test first points the logger at a throwaway "others" folder and stops it, so
 * entries other tests queued are written out there. Only then does it reinitialise on its own
 * folder. Stop is the shared helper that ends the logger and waits for it to report disabled
 * before any file is read.
 */
using Bravevio.Core;
using Bravevio.Core.Logging;
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Xunit;

namespace Bravevio.Tests
{
    public class LoggerTests
    {
        [Fact]
        public void LoggerWritesDailyFilesKeepsTheNewestAndStops()
        {
            // A GUID-named folder keeps parallel or repeated runs apart. The three files dated
            // one, two and three days back stand in for logs of earlier runs.
            var folder = Path.Combine(Path.GetTempPath(), "bravevio-log-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            var today = DateTime.Today;
            foreach (var days in new[] { 1, 2, 3 })
            {
                File.WriteAllText(Path.Combine(folder, string.Format(CultureInfo.InvariantCulture, "app_{0:yyyyMMdd}.log", today.AddDays(-days))), "old");
            }

            // entries that other tests queued are written out first, into a folder of their own
            Logger.Initialize("app_{0:yyyyMMdd}.log", Path.Combine(folder, "others"), null);
            Stop();
            // A retention of 1 is used here; with it only yesterday's and today's files survive
            // the run, as asserted below.
            Logger.Initialize("app_{0:yyyyMMdd}.log", folder, 1);
            Assert.True(Logger.IsEnable);
            // an entry of an earlier day goes to that day's file; each change of day applies the retention
            Logger.WriteInformation(CallerInfo.New(today.AddDays(-5)), "old day");
            // The argument is applied to the format, so the line ends in "start 1".
            Logger.WriteInformation(CallerInfo.New(), "start {0}", 1);
            Logger.WriteWarning(CallerInfo.New(), "warn");
            // An exception entry is written with the exception's message as its text.
            Logger.WriteError(CallerInfo.New(), new InvalidOperationException("boom"));
            Logger.WriteDebug(CallerInfo.New(), "debug only");
            // The lines are read only after Stop, which waits until the logger reports disabled.
            Stop();
            var todayFile = Path.Combine(folder, string.Format(CultureInfo.InvariantCulture, "app_{0:yyyyMMdd}.log", today));
            var lines = File.ReadAllLines(todayFile, Encoding.GetEncoding("shift_jis"));
            Assert.EndsWith(",Information,,,start 1", lines[0]);
            Assert.EndsWith(",Warning,,,warn", lines[1]);
            Assert.EndsWith(",Error,,,boom", lines[2]);
            // The debug entry is not written under this setup.
            Assert.DoesNotContain(lines, line => line.Contains("debug only"));
            var kept = Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(name => name).ToArray();
            // The files from two, three and five days back are all gone; only yesterday's and
            // today's remain.
            Assert.Equal(new[] { string.Format(CultureInfo.InvariantCulture, "app_{0:yyyyMMdd}.log", today.AddDays(-1)), Path.GetFileName(todayFile) }, kept);
            Directory.Delete(folder, true);
        }

        [Fact]
        public void AnEntryThatCannotBeFormattedHoldsBackNeitherLaterEntriesNorTerminate()
        {
            // The folder is not created here; the read below needs the logger to create it.
            var folder = Path.Combine(Path.GetTempPath(), "bravevio-log-" + Guid.NewGuid().ToString("N"));
            Logger.Initialize("app_{0:yyyyMMdd}.log", Path.Combine(folder, "others"), null);
            Stop();
            Logger.Initialize("app_{0:yyyyMMdd}.log", folder, null);
            // A placeholder with no argument makes this entry's formatting fail.
            Logger.WriteInformation(CallerInfo.New(), "no args {0}");
            Thread.Sleep(500);
            Logger.WriteInformation(CallerInfo.New(), "after the bad entry");
            Stop();
            var lines = File.ReadAllLines(Path.Combine(folder, string.Format(CultureInfo.InvariantCulture, "app_{0:yyyyMMdd}.log", DateTime.Today)), Encoding.GetEncoding("shift_jis"));
            // The later entry is still written, and the Stop above still ends the logger, so the
            // bad entry blocked neither.
            Assert.Single(lines, line => line.EndsWith(",after the bad entry", StringComparison.Ordinal));
            Assert.DoesNotContain(lines, line => line.Contains("no args"));
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// Terminate is followed by up to 100 polls of 50 ms, about five seconds, until IsEnable
        /// turns false. The final assert fails the test if the logger never stopped.
        /// </summary>
        private static void Stop()
        {
            Logger.Terminate();
            for (var i = 0; i < 100 && Logger.IsEnable; i++)
            {
                Thread.Sleep(50);
            }

            Assert.False(Logger.IsEnable);
        }
    }
}
