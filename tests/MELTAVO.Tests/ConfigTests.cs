/*
 * Unit checks of the configuration classes on their own, with no device or core. They cover
 * samples per record cycle, tables that interpolate linearly and hold their end values, a copy
 * constructor that must not share channel objects, and the character rules of the path and name
 * validators.
 */
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace MELTAVO.Tests
{
    public class ConfigTests
    {
        [Fact]
        public void RecordCycleCountsSamplesPerRecordAtLeastOne()
        {
            var record = new RecordConfig();
            record.Initialize();
            // With the cycle Initialize leaves and 1000 as the argument, the result is 1. A 6 s
            // cycle gives 6. A 1 s cycle with 2000 still gives 1, not 0.
            Assert.Equal(1, record.GetRecordCycle(1000));
            record.RecordCycleId = RecordConfig.RecordCycle.Cycle_06sec;
            Assert.Equal(6, record.GetRecordCycle(1000));
            record.RecordCycleId = RecordConfig.RecordCycle.Cycle_01sec;
            Assert.Equal(1, record.GetRecordCycle(2000));
        }

        [Fact]
        public void TablesInterpolateBetweenPointsAndHoldTheirEnds()
        {
            var deviation = new DeviationConfig();
            deviation.Initialize();
            // With the table Initialize leaves, the factor at 5 is 0.
            Assert.Equal(0, deviation.ConvertFactor(5));
            deviation.Deviations = new[] { new KeyValuePair<double, double>(1, 2), new KeyValuePair<double, double>(3, 6) };
            // 2 lies halfway between the points (1,2) and (3,6): 2 + (2 - 1) / (3 - 1) × (6 - 2) =
            // 4.
            Assert.Equal(4, deviation.ConvertFactor(2), 9);
            // Inputs below the first point or above the last get the end values 2 and 6.
            Assert.Equal(2, deviation.ConvertFactor(0));
            Assert.Equal(6, deviation.ConvertFactor(10));

            var convert = new SensorConvertConfig();
            convert.Initialize();
            // With the tables Initialize leaves, a pressure conversion gives NaN rather than a
            // number.
            Assert.True(double.IsNaN(convert.ConvertPressure(100)));
            convert.Temperature2 = new[] { new KeyValuePair<ushort, double>(0, -10), new KeyValuePair<ushort, double>(1000, 90), new KeyValuePair<ushort, double>(2000, 100) };
            // 500 is halfway from 0 to 1000, so -10 + 0.5 × 100 = 40. 1500 is halfway from 1000 to
            // 2000, so 90 + 0.5 × 10 = 95.
            Assert.Equal(40, convert.ConvertTemperature2(500), 9);
            Assert.Equal(95, convert.ConvertTemperature2(1500), 9);
        }

        [Fact]
        public void CopiedConfigHasItsOwnChannels()
        {
            var source = new WorkConfig();
            source.Initialize();
            var copy = new WorkConfig(source);
            // If the copy shared channel objects with the source, this change would reach the
            // source and the COMPORT_NONE check below would fail.
            copy.Channels[0].Device.Port = "/dev/ttyUSB0";

            Assert.Equal(source.Channels.Length, copy.Channels.Length);
            Assert.Equal(DeviceConfig.COMPORT_NONE, source.Channels[0].Device.Port);
        }

        [Fact]
        public void ValidationsRejectACharacterOfTheirSet()
        {
            Assert.True(RecordConfig.ValidationPath("/tmp/records"));
            // Appending the first character from Path.GetInvalidPathChars makes the path fail.
            // Each validator gets one name it accepts and one it rejects.
            Assert.False(RecordConfig.ValidationPath("/tmp/rec" + Path.GetInvalidPathChars()[0]));
            Assert.True(RecordConfig.ValidationFilename("MELTAVO"));
            Assert.False(RecordConfig.ValidationFilename("MEL/TAVO"));
            Assert.True(RecordConfig.ValidationBookname("Book 1"));
            Assert.False(RecordConfig.ValidationBookname("Book[1]"));
            Assert.True(RecordConfig.ValidationSheetname("Meter(1)"));
            Assert.False(RecordConfig.ValidationSheetname("Meter?1"));
        }
    }
}
