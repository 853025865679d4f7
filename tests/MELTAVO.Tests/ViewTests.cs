/*
 * Checks Windows Forms parts with no user. NumericBox parses and clamps text when it loses focus.
 * frmGeneralSetting hands back a new GeneralConfig built from its controls. DisplayConfig.FormInfo
 * keeps normal bounds while the form is maximized. frmChart plots each data message on its
 * channel's series and moves its time axis. Field reaches private controls by name.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Forms;
using Xunit;

namespace MELTAVO.Tests
{
    public class ViewTests
    {
        private static T Field<T>(object owner, string name)
        {
            // An unknown name makes GetField return null, and the GetValue call then throws.
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>
        /// A subclass can reach the protected OnLostFocus, so typed text is applied as if the user
        /// had left the box.
        /// </summary>
        private class TypedBox : NumericBox
        {
            public void TypeAndLeave(string text)
            {
                Text = text;
                OnLostFocus(EventArgs.Empty);
            }
        }

        [Fact]
        public void NumericBoxTakesTypedNumbersWithinItsRange()
        {
            using (var box = new TypedBox { Format = "N2", MinValue = 0, MaxValue = 100, DisplayNaN = "non" }) {
                box.TypeAndLeave("42.5");
                Assert.Equal(42.5, box.Value);
                Assert.Equal(42.5.ToString("N2"), box.Text);
                // 1000 is above MaxValue and is clamped to 100. "abc" is not a number, so the
                // value stays 100 and the text is shown again in N2 format.
                box.TypeAndLeave("1000");
                Assert.Equal(100, box.Value);
                box.TypeAndLeave("abc");
                Assert.Equal(100, box.Value);
                Assert.Equal(100.0.ToString("N2"), box.Text);
                // A NaN value shows the DisplayNaN text instead of a number.
                box.Value = double.NaN;
                Assert.Equal("non", box.Text);
            }
        }

        [Fact]
        public void GeneralSettingHandsBackTheValuesShown()
        {
            var general = new GeneralConfig();
            general.Initialize();
            var folder = Path.GetTempPath();
            using (var form = new frmGeneralSetting(general)) {
                form.Show();
                // Controls are filled before OK is clicked, and the asserts after the click read
                // what the form built from them.
                Field<TextBox>(form, "txtOutputFolder").Text = folder;
                Field<TextBox>(form, "txtBaseFilename").Text = "LINE-A";
                Field<CheckBox>(form, "chkAutomaticLogging").Checked = true;
                Field<Button>(form, "btnOk").PerformClick();

                // The form returns a new GeneralConfig, and the source's OutputFolder keeps its
                // empty string.
                Assert.NotSame(general, form.General);
                Assert.Equal(folder, form.General.Record.OutputFolder);
                Assert.Equal("LINE-A", form.General.Record.BaseFilename);
                Assert.True(form.General.Record.AutoLogging);
                // Controls that were left alone hand back the values Initialize set: Csv output,
                // an InstMaximum of 1000, the 10-minute range and a monitoring cycle time of 1000.
                Assert.Equal(RecordConfig.OutputMethod.Csv, form.General.Record.OutputMethodId);
                Assert.Equal(1000, form.General.Chart.InstMaximum);
                Assert.Equal(ChartConfig.TimeRange.Range_010min, form.General.Chart.TimeRangeId);
                Assert.Equal(1000, form.General.System.MonitoringCycleTime);
                Assert.Equal("", general.Record.OutputFolder);
            }
        }

        [Fact]
        public void FormInfoKeepsTheNormalBoundsOfAMaximizedForm()
        {
            var info = new DisplayConfig.FormInfo();
            using (var form = new Form()) {
                form.SetBounds(10, 20, 300, 200);
                // The first save happens in the normal state and records location 10,20 and size
                // 300×200.
                info.SaveFrom(form);
                form.WindowState = FormWindowState.Maximized;
                form.SetBounds(0, 0, 1280, 1000);
                // The second save happens while maximized. Only the window state changes, and the
                // earlier location and size are kept.
                info.SaveFrom(form);
            }
            Assert.Equal(new System.Drawing.Point(10, 20), info.Location);
            Assert.Equal(new System.Drawing.Size(300, 200), info.Size);
            Assert.Equal(FormWindowState.Maximized, info.WindowState);
        }

        [Fact]
        public void ChartPlotsEachDataMessageOnItsChannelSeries()
        {
            var config = new WorkConfig();
            config.Initialize();
            config.Channels[0].Device.Port = "/dev/ttyUSB0";
            config.Channels[0].Device.ModelId = "SUS";
            using (var chart = new frmChart(config.General.System)) {
                chart.Initialize(config);
                chart.Show();
                // Three messages at 0, 1 and 2 s with flows 100, 101 and 102. Each of the four
                // charts must get three points on its Ch1 series, and the last flow point must be
                // 102.
                for (int i = 0; i < 3; i++) {
                    var measured = new MeasuredChannelMessage(config.Channels[0]);
                    measured.Identification.ElapsedTime = TimeSpan.FromSeconds(i);
                    measured.Sampled.Measured.InstantaneousFlow = 100 + i;
                    measured.Sampled.Temperature = 20;
                    chart.Add(new DataMessage(measured));
                }
                foreach (var name in new[] { "chartInstantaneousFlow", "chartTotalizingFlow", "chartTemperature", "chartPressure" }) {
                    Assert.Equal(3, Field<Chart>(chart, name).Series["Ch1"].Points.Count);
                }
                Assert.Equal(102, Field<Chart>(chart, "chartInstantaneousFlow").Series["Ch1"].Points[2].YValues[0]);

                // Two channels whose first points come 90 s in: the time axis moves once, to the minute that holds them.
                config.Channels[1].Device.Port = "/dev/ttyUSB1";
                config.Channels[1].Device.ModelId = "SUS";
                // Initialize is called again with two channels configured before the 90 s messages
                // are added.
                chart.Initialize(config);
                foreach (var channel in new[] { config.Channels[0], config.Channels[1] }) {
                    var measured = new MeasuredChannelMessage(channel);
                    measured.Identification.ElapsedTime = TimeSpan.FromSeconds(90);
                    chart.Add(new DataMessage(measured));
                }
                var axis = Field<Chart>(chart, "chartInstantaneousFlow").ChartAreas[0].AxisX;
                // 90 s falls in minute 1, so the axis is expected to span 1 to 11, ten units wide.
                Assert.Equal(1, axis.Minimum);
                Assert.Equal(11, axis.Maximum);
            }
        }
    }
}
