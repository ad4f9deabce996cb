/*
 * Runs TraceHelper as a separate dotnet process. One test checks that it prints a file's existing
 * lines and then lines appended later. The other checks that a missing argument or a missing file
 * gives an error on stderr and exit code 1.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using Xunit;

namespace Tests
{
    public class TraceHelperTests
    {
        static readonly TimeSpan Wait = TimeSpan.FromSeconds(20);

        // Main loops forever and calls Environment.Exit, so the program runs as its own process.
        static Process Start(params string[] args)
        {
            var info = new ProcessStartInfo("dotnet") { RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true };
            info.ArgumentList.Add(typeof(TraceHelper.TraceHelper).Assembly.Location);
            foreach (string arg in args)
                info.ArgumentList.Add(arg);
            return Process.Start(info);
        }

        [Fact]
        public void PrintsTheFileAndThenTheLinesAppendedToIt()
        {
            string path = Path.GetTempFileName();
            // FileShare.ReadWrite lets the child open the file while this writer holds it, and
            // AutoFlush makes each Write visible to the child at once.
            using var writer = new StreamWriter(new FileStream(path, FileMode.Open, FileAccess.Write, FileShare.ReadWrite)) { AutoFlush = true };
            writer.Write("first\nsecond\n");
            using Process process = Start(path);
            var lines = new BlockingCollection<string>();
            process.OutputDataReceived += (_, e) => { if (e.Data != null) lines.Add(e.Data); };
            process.BeginOutputReadLine();
            // A timeout returns a placeholder, so the assertion fails with a readable value
            // instead of hanging.
            string Next() => lines.TryTake(out string line, Wait) ? line : "(timed out)";
            try
            {
                Assert.Equal("first", Next());
                Assert.Equal("second", Next());
                // This line is written only after the first two lines have arrived, so the test
                // shows that the child keeps following the file.
                writer.Write("third\n");
                Assert.Equal("third", Next());
            }
            finally
            {
                process.Kill();
                File.Delete(path);
            }
        }

        [Fact]
        public async Task ReportsWrongArgumentsAndMissingFilesOnStderr()
        {
            string missing = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".log");
            // The GUID file name makes sure the file does not exist, and its error must start with
            // the path and a colon.
            foreach (var (args, expected) in new[] { (new string[0], "Usage: TraceHelper <file-name>"), (new[] { missing }, missing + ": ") })
            {
                using Process process = Start(args);
                process.StandardInput.Close();
                // stderr is read before waiting for exit, so a full pipe cannot stall the child.
                Task<string> stderr = process.StandardError.ReadToEndAsync();
                Assert.True(process.WaitForExit(Wait));
                Assert.StartsWith(expected, await stderr);
                Assert.Equal(1, process.ExitCode);
            }
        }
    }
}
