/*
 * Checks that the file log keeps only messages at or above its set level, for WARN, ERROR and
 * FATAL in turn, kept lines tagged #W, #E or #F.
 */
using System;
using System.IO;
using VALVOBEX.NorbeRix.Common.Logging;
using Xunit;

namespace Common.Tests
{
    public class LoggingTests
    {
        [Fact]
        public void FileLogKeepsOnlyMessagesWithinItsLevel()
        {
            // A new GUID-named folder under the temp path keeps runs from reading each other's
            // logs.
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Log.SetFileLog(dir, LogLevel.WARN);
            Log.Debug("quiet debug", this);
            Log.Info("quiet info", this);
            Log.Warn("loud warning", this);
            Log.Error("loud error", this);

            string text = File.ReadAllText(Log.GetLogPath());
            Assert.Contains("#W loud warning", text);
            Assert.Contains("#E loud error", text);
            Assert.DoesNotContain("quiet", text);

            // Each level gets its own fresh directory, so the file read back is expected to hold
            // no lines from the earlier level and "quiet" can only come from this one.
            Log.SetFileLog(dir + "-error", LogLevel.ERROR);
            Log.Warn("quiet warning", this);
            Log.Error("loud error", this);
            Log.Fatal("loud fatal", this);
            text = File.ReadAllText(Log.GetLogPath());
            Assert.Contains("#F loud fatal", text);
            Assert.DoesNotContain("quiet", text);

            Log.SetFileLog(dir + "-fatal", LogLevel.FATAL);
            Log.Error("quiet error", this);
            Log.Fatal("loud fatal", this);
            text = File.ReadAllText(Log.GetLogPath());
            Assert.Contains("#F loud fatal", text);
            Assert.DoesNotContain("quiet", text);
        }
    }
}
