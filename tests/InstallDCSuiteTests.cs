using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Tests
{
    public class InstallDCSuiteTests
    {
        /// <summary>
        /// Runs the built program from stubs/, as the README starts it, where the stand-in for
        /// \Windows\wceload.exe prints the arguments it was given.
        /// </summary>
        [Theory]
        [InlineData("/tmp/my suite.cab", "/noui\n/tmp/my suite.cab\n")]
        [InlineData(null, "")]
        public void StartsCabInstaller(string cab, string printed)
        {
            string dir = AppContext.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "stubs")))
                dir = Path.GetDirectoryName(dir);

            ProcessStartInfo info = new ProcessStartInfo("dotnet");
            info.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "InstallDCSuite.dll"));
            if (cab != null)
                info.ArgumentList.Add(cab);
            info.WorkingDirectory = Path.Combine(dir, "stubs");
            info.RedirectStandardOutput = true;

            using (Process p = Process.Start(info))
            {
                Assert.Equal(printed, p.StandardOutput.ReadToEnd());
                p.WaitForExit();
                Assert.Equal(0, p.ExitCode);
            }
        }
    }
}
