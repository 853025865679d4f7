/*
 * End-to-end checks of the one WorkCore that CoreFixture shares, run against the meter process
 * that MeterStandIn starts. They cover saving and reloading the configuration, corrected flow in
 * data messages, CSV records with manual and automatic stop, notices when Excel or a meter can't
 * be opened, a log that fails to write, and the rotating meter display. Each test starts with
 * CoreFixture.Reset, which loads factory settings and empties the record folder. It then reads the
 * core's output with Drain until a condition on the collected messages holds.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using MELTAVO.Properties;
using Xunit;

namespace MELTAVO.Tests
{
    [Collection("core")]
    public class CoreTests
    {
        private readonly CoreFixture _fixture;
        private WorkCore Core { get { return _fixture.Core; } }

        public CoreTests(CoreFixture fixture)
        {
            _fixture = fixture;
        }

        private static int Count<T>(List<WorkCoreMessage> messages)
        {
            return messages.OfType<T>().Count();
        }

        /// <summary>
        /// Expects exactly one channel-1 CSV file. This holds because Reset deleted the files of
        /// earlier tests.
        /// </summary>
        private string[] RecordLines()
        {
            var files = Directory.GetFiles(_fixture.Folder, "MELTAVO(Ch1)_*.csv");
            Assert.Single(files);
            return File.ReadAllLines(files[0]);
        }

        [Fact]
        public void SavedConfigLoadsBack()
        {
            var config = _fixture.Reset();
            config.Channels[0].Deviation.Deviations = new[] { new KeyValuePair<double, double>(1, 2) };
            config.General.Record.NumberOfRecords = 7;
            // Sets the private _limit_released flag before saving. The check after loading expects
            // it false, so the flag does not survive a save and load.
            typeof(SystemConfig).GetField("_limit_released", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(config.General.System, true);
            Core.SaveConfig();
            // The asserts below show that LoadConfig(false) reads back what SaveConfig wrote, as a
            // new WorkConfig object.
            Core.LoadConfig(false);

            Assert.NotSame(config, Core.Config);
            Assert.Equal(MeterStandIn.Port, Core.Config.Channels[0].Device.Port);
            Assert.Equal(2, Core.Config.Channels[0].Deviation.ConvertFactor(1));
            Assert.Equal(7, Core.Config.General.Record.NumberOfRecords);
            Assert.False(Core.Config.General.System.IsLimitReleased());
            // After Reset only channel 1 has a port, so channel 2 reports as not enabled.
            Assert.True(Core.IsEnabledDevice(1));
            Assert.False(Core.IsEnabledDevice(2));
        }

        [Fact]
        public void MonitoringCorrectsTheVolumeFlow()
        {
            var config = _fixture.Reset();
            config.Channels[0].Condition.TemperatureValue = 40;
            // At 120 L/h, read as 0.12 m3/h, this table gives 1 + 0.12 × (3 - 1) = 1.24.
            config.Channels[0].Deviation.Deviations = new[] { new KeyValuePair<double, double>(0, 1), new KeyValuePair<double, double>(1, 3) };
            config.General.Switch.EnableTemperatureCorrection = true;
            using (new MeterStandIn("SUS", 120)) {
                Assert.True(Core.StartMonitoring());
                // Waits for two data messages and checks the last, so the values come from a later
                // sample and not the first.
                var messages = _fixture.Drain(m => Count<DataMessage>(m) >= 2);
                Core.StopMonitoring();

                var data = messages.OfType<DataMessage>().Last();
                Assert.Equal(1, data.ChannelNumber);
                Assert.Equal(120, data.Sampled.Measured.InstantaneousFlow);
                Assert.Equal(40, data.Sampled.Temperature);
                // Standard 20 degC over 40 degC, and 1.24 % deviation at 0.12 m3/h.
                var expected = 120 * (20 + 273.15) / (40 + 273.15) * (1 - 0.0124);
                // 120 × 293.15 / 313.15 ≈ 112.34, and × 0.9876 ≈ 110.94, compared to 6 decimal
                // places.
                Assert.Equal(expected, data.Sampled.Volume.InstantaneousFlow, 6);
            }
        }

        [Fact]
        public void RecordingWritesStampsHeaderUnitsAndData()
        {
            _fixture.Reset();
            using (new MeterStandIn("SUS")) {
                Core.StartMonitoring();
                // Storing starts only after a first data message shows that monitoring delivers
                // samples.
                _fixture.Drain(m => Count<DataMessage>(m) >= 1);
                Assert.True(Core.StartStoring());
                var messages = _fixture.Drain(m => m.OfType<StoredMessage>().Any(s => s.StoredCount >= 2));
                Assert.Contains(messages.OfType<StoredMessage>(), s => s.StoredCount >= 2);
                Core.StopStoring();
                Core.StopMonitoring();
            }
            // The file is read after both stops, so the STOP stamp has been written.
            var lines = RecordLines();
            // Expected layout: a START stamp, a column header, a unit row, data rows numbered from
            // 0, and a STOP stamp last.
            Assert.Contains("\"START\",\"Meter(1)\"", lines[0]);
            Assert.StartsWith("\"No.\",\"Time\"", lines[1]);
            Assert.StartsWith(",,,\"L/h\",\"L\"", lines[2]);
            Assert.StartsWith("0,", lines[3]);
            Assert.StartsWith("1,", lines[4]);
            Assert.Contains("\"STOP\",\"Meter(1)\"", lines.Last());
        }

        [Fact]
        public void AutomaticRecordingStopsMonitoringAfterItsRecords()
        {
            var config = _fixture.Reset();
            config.General.Record.AutoLogging = true;
            config.General.Record.NumberOfRecords = 3;
            using (new MeterStandIn("SUS")) {
                Core.StartMonitoring();
                // Each poll runs frmMain's timer handler once, so the core's messages are handled
                // as in the program. The wait ends when monitoring has stopped without a
                // StopMonitoring call.
                Assert.True(MeterStandIn.WaitFor(() => { _fixture.Tick(); return !Core.IsMonitoring; }, 15000));
            }
            var lines = RecordLines();
            // Data rows are the lines that start with a digit. Stamps and the header start with a
            // quote, and the unit row starts with a comma.
            Assert.Equal(3, lines.Count(l => char.IsDigit(l[0])));
            Assert.Contains("\"STOP\"", lines.Last());
        }

        [Fact]
        public void ExcelOutputWithoutExcelEndsInANotice()
        {
            var config = _fixture.Reset();
            config.General.Record.OutputMethodId = RecordConfig.OutputMethod.Excel;
            using (new MeterStandIn("SUS")) {
                Core.StartMonitoring();
                _fixture.Drain(m => Count<DataMessage>(m) >= 1);
                Core.StartStoring();
                // With Excel output selected, storing is expected to post exactly one notice, from
                // the Store place, carrying the Excel open-error text.
                var messages = _fixture.Drain(m => Count<NoticeMessage>(m) >= 1);
                // Storing must stop on its own before StopStoring is called.
                Assert.True(MeterStandIn.WaitFor(() => Core.IsStoringStopped, 5000));
                Core.StopStoring();
                Core.StopMonitoring();

                var notice = messages.OfType<NoticeMessage>().Single();
                Assert.Equal(WorkPlace.Store, notice.Place);
                Assert.Equal(Resources.STORE_ERROR_MESSAGE_OPEN, notice.Message);
            }
        }

        [Fact]
        public void LogWriteErrorStopsTheLogAndNotTheProgram()
        {
            // The core's logging is stopped for this test and started again at its end, so later
            // tests keep their log.
            Core.StopSystemLogging();
            using (var log = new WorkLog()) {
                log.StartProcess(Path.Combine(_fixture.Folder, "LOG.txt"));
                Directory.CreateDirectory(WorkLog.FileName);                 // The log file can't be written.
                log.AppendLogRequest("[TST] Entry.");
                // Passes only if the WorkLog stops itself after the failed write. Reaching the end
                // of the using block shows the failure did not escape as an exception.
                Assert.True(MeterStandIn.WaitFor(() => log.IsInternalStopped, 5000));
            }
            Core.StartSystemLogging();
        }

        [Fact]
        public void ChannelWithoutMeterStopsMonitoring()
        {
            // NoMeterPort has no MeterStandIn behind it, so opening channel 1 fails.
            _fixture.Reset("SUS", MeterStandIn.NoMeterPort);
            Core.StartMonitoring();
            var messages = _fixture.Drain(m => Count<NoticeMessage>(m) >= 1);
            Assert.True(MeterStandIn.WaitFor(() => Core.IsMonitoringStopped, 5000));
            Core.StopMonitoring();

            // The first notice is taken because more may follow it.
            var notice = messages.OfType<NoticeMessage>().First();
            Assert.Equal(WorkState.Error, notice.State);
            Assert.Equal(Resources.MONITOR_ERROR_MESSAGE_OPEN, notice.Message);
        }

        [Fact]
        public void RotatingDisplayShowsFlowTemperatureAndPressurePages()
        {
            var config = _fixture.Reset();
            config.Channels[0].Device.DisplayContentsId = DeviceConfig.LcdContents.Rotation;
            // With rotation and a cycle of 1, the meter prints each page it is sent. A fourth page
            // with flow again shows that the rotation wrapped after pressure.
            config.General.System.RotationCycle = 1;
            using (var meter = new MeterStandIn("SUS")) {
                Core.StartMonitoring();
                Assert.True(MeterStandIn.WaitFor(() => meter.Displays.Length >= 4, 10000));
                Core.StopMonitoring();

                var pages = meter.Displays;
                Assert.Contains("L/h:", pages[0]);
                Assert.StartsWith("Temp1 ", pages[1]);
                Assert.StartsWith("Press ", pages[2]);
                Assert.Contains("L/h:", pages[3]);
            }
        }
    }
}
