/*
 * Opens WorkDeviceSus and WorkDeviceStf on the MeterStandIn port. It checks units, instantaneous
 * flow, a growing total, sensor values and display text, then checks that a port with no meter
 * leaves State false with an open-error message. State is read after each call, and Messages is
 * joined into the failure text to explain a failed open.
 */
using System.Linq;
using System.Threading;
using MELTAVO.Properties;
using Xunit;

namespace MELTAVO.Tests
{
    public class DeviceTests
    {
        [Fact]
        public void SusMeterOpensMeasuresAndTakesDisplayText()
        {
            var sensors = new SensorSwitchConfig();
            sensors.Initialize();
            sensors.EnableAtmospericSensor = true;
            using (var meter = new MeterStandIn("SUS", 90))
            using (var device = new WorkDeviceSus(MeterStandIn.Port, "SUS", sensors)) {
                device.Open(2000);
                Assert.True(device.State, string.Join(" / ", device.Messages));
                Assert.Equal("L", device.FlowUnit);
                Assert.Equal("H", device.TimeUnit);

                device.Measurement(1000);
                var first = device.TotalizingFlow;
                // The pause gives the meter's total time to grow, so the second reading must be
                // larger than the first.
                Thread.Sleep(300);
                device.Measurement(1000);
                Assert.True(device.State);
                Assert.Equal(90, device.InstantaneousFlow);
                Assert.True(device.TotalizingFlow > first);
                // Temperature1 is compared with the integer 0x834, which is 2100 in decimal.
                Assert.Equal(0x834, device.Temperature1);
                // Read with the atmospheric sensor switched on in the SensorSwitchConfig above.
                Assert.Equal(101.3, device.AtmosphericPressure, 9);

                device.SetDisplay("Hello meter");
                Assert.True(device.State);
                // The meter process prints the text it receives. WaitFor polls its output for up
                // to 2000 ms.
                Assert.True(MeterStandIn.WaitFor(() => meter.Displays.Contains("Hello meter"), 2000));
                device.Close(2000);
                Assert.True(device.State);
            }
        }

        [Fact]
        public void StfMeterReportsItsUnitsAndTotal()
        {
            using (new MeterStandIn("STF", 60))
            using (var device = new WorkDeviceStf(MeterStandIn.Port, "STF")) {
                device.Open(2000);
                Assert.True(device.State, string.Join(" / ", device.Messages));
                Thread.Sleep(300);
                device.Measurement(1000);
                Assert.True(device.State);
                Assert.Equal("L", device.FlowUnit);
                Assert.Equal("H", device.TimeUnit);
                Assert.Equal(60, device.InstantaneousFlow);
                Assert.True(device.TotalizingFlow > 0);
                device.Close(2000);
            }
        }

        [Fact]
        public void PortWithoutMeterFailsToOpen()
        {
            var sensors = new SensorSwitchConfig();
            sensors.Initialize();
            using (var device = new WorkDeviceSus(MeterStandIn.NoMeterPort, "SUS", sensors)) {
                device.Open(2000);
                Assert.False(device.State);
                // At least one message must begin with the resource text for an open error.
                Assert.Contains(device.Messages, m => m.StartsWith(Resources.DEVICE_ERROR_MESSAGE_OPEN));
            }
        }
    }
}
