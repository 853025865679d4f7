/*
 * Holds one measurement channel's settings: its number, key, display name and five
 * sub-configurations. The number-only constructor leaves every other member null until Initialize
 * fills in defaults. The copying constructor builds each sub-configuration anew from the source's,
 * so editing the copy does not change the source.
 */
using System;

namespace MELTAVO
{
    [Serializable]
    public class ChannelConfig : IConfig
    {
        public byte ChannelNumber { get; private set; }
        public string KeyName { get; private set; }

        public string Name { get; set; }

        public DeviceConfig Device { get; private set; }
        public CorrectionConditionConfig Condition { get; private set; }
        public DeviationConfig Deviation { get; private set; }
        public SensorConvertConfig Convert { get; private set; }
        public SensorSwitchConfig Switch { get; private set; }

        /// <summary>
        /// Channel 3 gets the key "Ch3" and the default name "Meter(3)".
        /// </summary>
        private string KEY_FMT = "Ch{0}";
        private string NAME_FMT = "Meter({0})";

        /// <summary>
        /// Only the number is set. KeyName, Name and all sub-configurations stay null until
        /// Initialize runs or this instance is copied from another.
        /// </summary>
        public ChannelConfig(byte channel_number)
        {
            ChannelNumber = channel_number;
        }

        /// <summary>
        /// Expects the source's sub-configurations to be set, since each one is passed to a
        /// constructor of its type.
        /// </summary>
        public ChannelConfig(ChannelConfig source) : this(source.ChannelNumber)
        {
            ChannelNumber = source.ChannelNumber;
            KeyName = source.KeyName;

            Name = source.Name;

            Device = new DeviceConfig(source.Device);
            Condition = new CorrectionConditionConfig(source.Condition);
            Deviation = new DeviationConfig(source.Deviation);
            Convert = new SensorConvertConfig(source.Convert);
            Switch = new SensorSwitchConfig(source.Switch);
        }

        /// <summary>
        /// Overwrites the name and replaces every sub-configuration with fresh defaults, discarding
        /// any earlier edits.
        /// </summary>
        public void Initialize()
        {
            KeyName = string.Format(KEY_FMT, ChannelNumber);

            Name = string.Format(NAME_FMT, ChannelNumber);

            Device = new DeviceConfig();
            Device.Initialize();

            Condition = new CorrectionConditionConfig();
            Condition.Initialize();

            Deviation = new DeviationConfig();
            Deviation.Initialize();

            Convert = new SensorConvertConfig();
            Convert.Initialize();

            Switch = new SensorSwitchConfig();
            Switch.Initialize();
        }

        public bool IsEnabledDevice()
        {
            // A device counts as enabled only when both a port and a model are chosen. Device must
            // already be set.
            return ( Device.Port != DeviceConfig.COMPORT_NONE ) && ( Device.ModelId != DeviceConfig.MODEL_ID_NONE );
        }

        public bool IsEnabledSensor()
        {
            // Requires a chosen model other than MODEL_ID_STF. The port is not checked here.
            return ( Device.ModelId != DeviceConfig.MODEL_ID_NONE ) && ( Device.ModelId != DeviceConfig.MODEL_ID_STF );
        }
    }
}
