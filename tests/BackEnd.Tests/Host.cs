using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using Xunit;

// The host's port and the client's DataDirectory are one a process: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BackEnd.Tests
{
    // Starts the back end's host as its users do, on a fresh in-memory database, and stops it.
    public sealed class Host : IDisposable
    {
        private readonly Process process;

        public readonly string Folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        private static readonly object configurationSystem = KeepConfiguration();

        // Mono's System.Web swaps ConfigurationManager's configuration system when the first SOAP
        // proxy is made; under the test host, which has no entry assembly, the swapped one no
        // longer finds this assembly's config. Make a proxy once and put the original back.
        internal static object KeepConfiguration()
        {
            if (configurationSystem != null)
                return configurationSystem;
            FieldInfo field = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static);
            object original = field.GetValue(null);
            new MobileEvtMgr.mySvc.myEventsSyncService();
            field.SetValue(null, original);
            return original;
        }

        public Host()
        {
            KeepConfiguration();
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
}
