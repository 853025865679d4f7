/*
 * Shared test support. MeterStandIn runs the meter script as a python3 process on a fixed port
 * path and collects what it prints. CoreFixture builds one frmMain and takes that form's private
 * WorkCore and message timer by reflection. CoreCollection binds the fixture to the "core"
 * collection. Parallel test runs are turned off for the whole assembly because the tests share
 * that port path and the one core.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MELTAVO.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MELTAVO.Tests
{
    /// <summary>stubs/meter.py playing a meter on a pty linked at Port.</summary>
    internal sealed class MeterStandIn : IDisposable
    {
        public const string Port = "/dev/ttyUSB91";
        /// <summary>
        /// No process is started at this path, so a device opened on it fails.
        /// </summary>
        public const string NoMeterPort = "/dev/ttyUSB99";

        private readonly Process _process;
        private readonly List<string> _lines = new List<string>();

        /// <summary>
        /// Passes the port, model and flow to the script. Python's -u flag leaves its output
        /// unbuffered, so each line arrives when it is printed. The constructor fails the test if
        /// no line comes within 5000 ms.
        /// </summary>
        public MeterStandIn(string model, double flow = 120)
        {
            var script = Path.Combine(Root, "stubs", "meter.py");
            _process = Process.Start(new ProcessStartInfo("python3", string.Format("-u {0} {1} {2} {3}", script, Port, model, flow)) {
                UseShellExecute = false, RedirectStandardOutput = true,
            });
            // This handler runs on another thread, so _lines is locked here and in Lines.
            _process.OutputDataReceived += (sender, e) => { if (e.Data != null) lock (_lines) _lines.Add(e.Data); };
            _process.BeginOutputReadLine();
            Assert.True(WaitFor(() => Lines.Length > 0, 5000), "the meter stand-in did not start");
        }

        /// <summary>What the stand-in printed: each command and display text it got.</summary>
        public string[] Lines { get { lock (_lines) return _lines.ToArray(); } }

        /// <summary>
        /// Keeps the lines starting with "display " and cuts those 8 characters off.
        /// </summary>
        public string[] Displays { get { return Lines.Where(l => l.StartsWith("display ")).Select(l => l.Substring(8)).ToArray(); } }

        public void Dispose()
        {
            // Kills the process, waits for its exit, and then removes the file at Port.
            _process.Kill();
            _process.WaitForExit();
            File.Delete(Port);
        }

        /// <summary>The checkout (the folder that holds stubs/).</summary>
        public static string Root
        {
            get {
                // Climbs one folder per step from the test's base directory until one holds
                // stubs/meter.py.
                var dir = AppDomain.CurrentDomain.BaseDirectory;
                while (!File.Exists(Path.Combine(dir, "stubs", "meter.py"))) dir = Path.GetDirectoryName(dir);
                return dir;
            }
        }

        /// <summary>
        /// Checks the condition first and then every 20 ms. It returns true as soon as the
        /// condition holds, or false once the deadline has passed.
        /// </summary>
        public static bool WaitFor(Func<bool> condition, int timeout)
        {
            var limit = DateTime.Now.AddMilliseconds(timeout);
            while (!condition()) {
                if (DateTime.Now > limit) return false;
                Thread.Sleep(20);
            }
            return true;
        }
    }

    /// <summary>The one WorkCore of the test run, created by frmMain as in the program (WorkCore's log is process-wide).</summary>
    public sealed class CoreFixture : IDisposable
    {
        internal WorkCore Core { get; private set; }
        internal string Folder { get; private set; }
        private readonly frmMain _owner = new frmMain();
        private readonly System.Windows.Forms.Timer _timer;

        public CoreFixture()
        {
            // Building frmMain creates the core, and both private fields are read from that one
            // instance.
            Core = (WorkCore)typeof(frmMain).GetField("_core", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(_owner);
            _timer = (System.Windows.Forms.Timer)typeof(frmMain).GetField("tmrMessage", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(_owner);
            // A GUID in the name gives each run its own folder, which Dispose deletes.
            Folder = Path.Combine(Path.GetTempPath(), "meltavo-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
        }

        /// <summary>Factory settings, channel 1 on the meter stand-in, records to a fresh folder.</summary>
        internal WorkConfig Reset(string model = "SUS", string port = MeterStandIn.Port)
        {
            // true loads factory settings. The folder is then emptied so record files from earlier
            // tests can't be found.
            Core.LoadConfig(true);
            foreach (var file in Directory.GetFiles(Folder)) File.Delete(file);
            var config = Core.Config;
            // 500 is half the factory cycle time of 1000 that ViewTests checks, which shortens the
            // waits.
            config.General.System.MonitoringCycleTime = 500;
            config.General.Record.OutputFolder = Folder;
            config.Channels[0].Device.Port = port;
            config.Channels[0].Device.ModelId = model;
            return config;
        }

        /// <summary>Messages of the core until one satisfies stop, as frmMain's timer drains them.</summary>
        internal List<WorkCoreMessage> Drain(Func<List<WorkCoreMessage>, bool> stop, int timeout = 10000)
        {
            var messages = new List<WorkCoreMessage>();
            MeterStandIn.WaitFor(() => {
                while (Core.MessageCount > 0) messages.Add(Core.GetCoreMessage());
                return stop(messages);
            }, timeout);
            return messages;
        }

        /// <summary>One tick of frmMain's message timer, through the handler frmMain joined to it.</summary>
        internal void Tick()
        {
            // OnTick is protected, so reflection calls it. It raises Tick and runs frmMain's
            // handler. The timer is stopped afterwards, whatever the handler did to it.
            typeof(System.Windows.Forms.Timer).GetMethod("OnTick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(_timer, new object[] { EventArgs.Empty });
            _timer.Stop();
        }

        public void Dispose()
        {
            // Stops monitoring and then the core's process before disposing the core, then
            // disposes the form, and deletes the folder last.
            Core.StopMonitoring();
            Core.StopProcess();
            Core.Dispose();
            _owner.Dispose();
            Directory.Delete(Folder, true);
        }
    }

    [CollectionDefinition("core")]
    public class CoreCollection : ICollectionFixture<CoreFixture>
    {
    }
}
