/*
 * Holds one run's settings: a general block plus one channel block per channel, numbered from 1.
 * The copy constructor rebuilds every block through its own copy constructor, and Initialize
 * builds defaults sized by the general channel count. GetUsedPorts lists channels with an assigned
 * port.
 */
namespace MELTAVO
{
	using System;
	using System.Collections.Generic;

	[Serializable()]
	public class WorkConfig : IConfig
	{
		public const string CONFIG_REVISION = "A3";
		public const string EXTENSION = ".config";

		public GeneralConfig General { get; set; }
		public ChannelConfig[] Channels { get; set; }

		public WorkConfig()
		{
		}

		public WorkConfig(WorkConfig source)
		{
			General = new GeneralConfig(source.General);
			// The copy keeps the source's channel count, not the current NumberOfChannels.
			Channels = new ChannelConfig[source.Channels.Length];
			for (int i = 0; i < source.Channels.Length; i++)
			{
				Channels[i] = new ChannelConfig(source.Channels[i]);
			}
		}

		public void Initialize()
		{
			General = new GeneralConfig();
			General.Initialize();
			Channels = new ChannelConfig[General.System.NumberOfChannels];
			for (int i = 0; i < General.System.NumberOfChannels; i++)
			{
				// Channel numbers are 1-based, so index 0 holds channel 1; GetChannelIndex
				// reverses this.
				Channels[i] = new ChannelConfig((byte)(i + 1));
				Channels[i].Initialize();
			}
		}

		public KeyValuePair<byte, string>[] GetUsedPorts()
		{
			List<KeyValuePair<byte, string>> usings = new List<KeyValuePair<byte,string>>();
			foreach (ChannelConfig channel in Channels)
			{
				if (channel.Device.Port != DeviceConfig.COMPORT_NONE)
				{
					usings.Add(new KeyValuePair<byte, string>(channel.ChannelNumber, channel.Device.Port));
				}
			}
			return usings.ToArray();
		}

		public static int GetChannelIndex(byte channel_number)
		{
			// No range check: channel 3 gives index 2, and channel 0 gives -1.
			return (channel_number - 1);
		}
	}
}
