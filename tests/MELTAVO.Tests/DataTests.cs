/*
 * Checks ChannelAveraging with groups of three. The first sample is passed on at once. Later
 * samples are gathered and passed on as one mean per group, samples with another flow unit are
 * left out, and a sensor reading of NaN stays NaN. Sample builds the inputs.
 */
using System.Collections.Generic;
using Xunit;

namespace MELTAVO.Tests
{
    public class DataTests
    {
        /// <summary>
        /// Gives Measured and Volume the same values and sets Temperature1 one degree above the
        /// sampled temperature, so each expected mean can be worked out by hand.
        /// </summary>
        private static MeasuredChannelMessage Sample(ChannelConfig channel, double inst, double total, double temperature, string unit = "L")
        {
            var message = new MeasuredChannelMessage(channel);
            foreach (var flow in new[] { message.Sampled.Measured, message.Sampled.Volume }) {
                flow.InstantaneousFlow = inst;
                flow.TotalizingFlow = total;
                flow.FlowUnit = unit;
                flow.TimeUnit = "H";
            }
            message.Sampled.Mass.FlowUnit = "g";
            message.Sampled.Mass.TimeUnit = "H";
            message.Sampled.Temperature = temperature;
            message.Sensor.Temperature1 = temperature + 1;
            return message;
        }

        [Fact]
        public void AveragingEmitsTheFirstSampleThenTheMeanOfEachGroup()
        {
            var channel = new ChannelConfig(1);
            channel.Initialize();
            var done = new List<IStandardData>();
            // The callback collects each result in done. The key it also receives is not used.
            var averaging = new ChannelAveraging(channel, 3, (key, data) => done.Add(data));

            averaging.Add(Sample(channel, 10, 1, 20));
            Assert.Single(done);
            Assert.Equal(10, done[0].Sampled.Measured.InstantaneousFlow);

            averaging.Add(Sample(channel, 20, 2, 22));
            averaging.Add(Sample(channel, 999, 9, 99, "M3"));     // other flow unit: not averaged in
            averaging.Add(Sample(channel, 30, 3, 24));
            // The group so far holds only 20 and 30, because the M3 sample was not counted.
            Assert.Single(done);
            averaging.Add(Sample(channel, 40, 4, 26));

            // The third matching sample completes the group 20, 30, 40. Flow means are 30,
            // temperature (22 + 24 + 26) / 3 = 24, and Temperature1 is 25.
            Assert.Equal(2, done.Count);
            var mean = (IExtendData)done[1];
            Assert.Equal(30, mean.Sampled.Measured.InstantaneousFlow, 9);
            Assert.Equal(30, mean.Sampled.Volume.InstantaneousFlow, 9);
            // The totalizing flow is the last sample's 4, not a mean of 2, 3 and 4.
            Assert.Equal(4, mean.Sampled.Measured.TotalizingFlow);
            Assert.Equal(24, mean.Sampled.Temperature, 9);
            Assert.Equal(25, mean.Sensor.Temperature1, 9);
            Assert.True(double.IsNaN(mean.Sensor.Pressure));      // a sensor that is off stays NaN
        }
    }
}
