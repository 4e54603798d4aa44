/*
 * Tests the logging paths against the settings in the config folder and reads back only the text
 * each step appends to the log files. One fact checks that a failing result save lands in the main
 * log, and one that named sections reach it. Another checks that the external logger skips unknown
 * sections and delivers display events with a time stamp. The last starts the whole program
 * through its start script, watches its log for the start line, then kills the process.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using _Library_;
using Xunit;

namespace AVMP.Tests
{
    /// <summary>GLB_LOG and EXT_LOG with the settings shipped in Config/.</summary>
    public class LogTests
    {
        [Fact]
        public void Caught_exception_is_logged_and_the_save_answers_false()
        {
            GLB_LOG.INIT_LOG(WorkDir.ConfigSrc);
            // The length before the step is stored so that only text appended afterwards is
            // checked.
            int before = UI.Log("AVMP.log").Length;
            var result = new csAvMassProductResultData(12, 14);
            // The folder does not exist, so the save must fail, log the caught
            // DirectoryNotFoundException under ERROR [SYSTEM], and leave result_saved false.
            Assert.False(result.SaveResult(Path.Combine(Path.GetTempPath(), "no_such_folder_" + Guid.NewGuid().ToString("N"), "r.csv")));
            string added = UI.Log("AVMP.log").Substring(before);
            Assert.Contains("ERROR [SYSTEM]", added);
            Assert.Contains("DirectoryNotFoundException", added);
            Assert.False(result.result_saved);
        }

        [Fact]
        public void Sections_write_to_their_loggers_by_name()
        {
            GLB_LOG.INIT_LOG(WorkDir.ConfigSrc);
            int before = UI.Log("AVMP.log").Length;
            // Each line is tagged in brackets with its section name, including the inspect-result
            // call that passes an extra flag.
            GLB_LOG.WRITE_LOG(GLB_LOG.LogName.FLOW, "flow line");
            GLB_LOG.WRITE_LOG(GLB_LOG.LogName.INSPECT_RESULT, "inspect line", true);
            string added = UI.Log("AVMP.log").Substring(before);
            Assert.Contains("[FLOW] flow line", added);
            Assert.Contains("[INSPECT_RESULT] inspect line", added);
        }

        [Fact]
        public void EXT_LOG_writes_known_sections_only_and_displays_events_with_time()
        {
            EXT_LOG.INIT_LOG(WorkDir.ConfigSrc);
            int before = UI.Log("EXT.log").Length;
            // A fresh tag makes the written lines unique to this run.
            string tag = Guid.NewGuid().ToString("N");
            EXT_LOG.WRITE_LOG("Zx2xx", "picker " + tag);
            // Zx999 is not a known section, so nothing of this line may appear.
            EXT_LOG.WRITE_LOG("Zx999", "nobody " + tag);
            string added = UI.Log("EXT.log").Substring(before);
            Assert.Contains("[Zx2xx] picker " + tag, added);
            Assert.DoesNotContain("nobody", added);

            EXT_LOG.qDisplay.Enqueue("unheard");   // nobody listens: the display thread drops it and lives on
            // The check waits until the display thread has drained the queue before a handler is
            // attached.
            Assert.True(SpinWait.SpinUntil(() => EXT_LOG.qDisplay.IsEmpty, 2000));
            Thread.Sleep(50);

            string shown = null;
            // The handler is removed after use so that later tests do not keep writing to shown.
            EXT_LOG.LogMessageDisplay handler = m => shown = m;
            EXT_LOG.LogMessageDisplayEvent += handler;
            EXT_LOG.DisplayEvent("door", "open");
            Assert.True(SpinWait.SpinUntil(() => shown != null, 2000));
            EXT_LOG.LogMessageDisplayEvent -= handler;
            // Expected format: a time stamp with milliseconds, three spaces, then name and
            // message, each followed by a space.
            Assert.Matches(@"^\d\d:\d\d:\d\d\.\d{3}   door open $", shown);
        }

        [Fact]
        public void Program_started_as_the_README_says_logs_its_start()
        {
            // Five levels up from the test output folder is taken as the repository root holding
            // start.sh.
            string root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../.."));
            string log = Path.Combine(root, "bin/Debug/net48/Log/AVMP.log");
            // The current log size marks where the new run's text starts.
            long before = File.Exists(log) ? new System.IO.FileInfo(log).Length : 0;
            var start = new ProcessStartInfo("bash", Path.Combine(root, "start.sh")) { UseShellExecute = false };
            using (Process p = Process.Start(start))
            {
                // The check waits up to 90 s for the start line to appear past that mark.
                bool started = SpinWait.SpinUntil(() => File.Exists(log) && ReadFrom(log, before).Contains("Program Start: avMassProduction, Version: v1.6 - 2021.04.30"), 90000);
                // Kill throws InvalidOperationException when the process has already exited, which
                // is ignored here.
                try { p.Kill(); } catch (InvalidOperationException) { }
                Assert.True(started);
            }
        }

        /// <summary>
        /// Opens with FileShare.ReadWrite so the running program can keep writing, and clamps the
        /// offset to the file length before reading the rest.
        /// </summary>
        private static string ReadFrom(string path, long offset)
        {
            using (var s = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                s.Seek(Math.Min(offset, s.Length), SeekOrigin.Begin);
                return new StreamReader(s).ReadToEnd();
            }
        }
    }
}
