/*
 * Starts the built PIXELED.exe under mono twice and checks that the second process exits cleanly
 * within 30 seconds while the first keeps running. The first process is given ten seconds to start
 * up before the second launch.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace PIXELED.Tests
{
    /// <summary>The Standalone program, started as users start it: the built PIXELED.exe.</summary>
    public class StandaloneStartTests
    {
        static Process Launch()
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PIXELED.exe");
            // The path is quoted so a folder name with spaces reaches mono as a single argument;
            // UseShellExecute is off so the process is started directly.
            return Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\"") { UseShellExecute = false });
        }

        [Fact]
        public void SecondLaunchHandsOverToTheFirstAndExits()
        {
            using (Process first = Launch())
            {
                try
                {
                    // Time for the first instance to start and claim the single instance.
                    Thread.Sleep(10000);
                    Assert.False(first.HasExited);
                    using (Process second = Launch())
                    {
                        bool handedOver = second.WaitForExit(30000);
                        // The second process is killed before the assertion so a failed test does
                        // not leave it running.
                        if (!handedOver) second.Kill();
                        Assert.True(handedOver, "the second launch kept running");
                        Assert.Equal(0, second.ExitCode);
                    }
                    Assert.False(first.HasExited);
                }
                finally
                {
                    // Kills the first instance in the finally block so it is stopped whether the
                    // assertions pass or fail.
                    first.Kill();
                }
            }
        }
    }
}
