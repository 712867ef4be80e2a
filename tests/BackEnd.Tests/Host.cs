using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace BackEnd.Tests
{
    // Starts the back end's host as its users do, on a fresh in-memory database, and stops it.
    public sealed class Host : IDisposable
    {
        private readonly Process process;

        public readonly string Folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public Host()
        {
            Directory.CreateDirectory(Folder);
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "EventSvcHost.exe");
            process = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\"") { UseShellExecute = false, RedirectStandardOutput = true, WorkingDirectory = Folder });
            // The host prints each address once it is open; the last one printed is EvtSvc's.
            for (string line = ""; line != null && !line.StartsWith("EvtSvc");)
                line = process.StandardOutput.ReadLine();
        }

        public void Dispose()
        {
            process.Kill();
            process.WaitForExit();
        }
    }

    [CollectionDefinition("Host")]
    public class HostCollection { }
}
