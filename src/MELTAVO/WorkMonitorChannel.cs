/*
 * Runs one measuring channel. Open builds a device object from the configured model, opens it and
 * queues an opened message. CycleProcess measures once and builds a measured message: raw flow,
 * sensor readings, the chosen temperature, pressure and atmospheric values, then temperature-,
 * pressure- and deviation-corrected volume and mass flow. It may also write a text line to the
 * device display, checks the time limit, and queues the message. Close closes and releases the
 * device and queues a closed message. All three take the same lock and do nothing in the wrong
 * open state, so CycleProcess only works between Open and Close.
 */
namespace MELTAVO
{
	using System;
	using System.Collections.Concurrent;

	internal class WorkMonitorChannel : IDisposable
	{
		/// <summary>
		/// Number of rotation screens: the rotation step runs 0..2 and becomes display contents id
		/// 1..3.
		/// </summary>
		private const int SUS_LCD_PATTERN = 3;
		/// <summary>
		/// Character widths that display values are right-aligned to or cut down to.
		/// </summary>
		private const int SUS_LCD_FLOW_LENGTH = 9;
		private const int SUS_LCD_TEMP_LENGTH = 6;
		private const int SUS_LCD_PRESS_LENGTH = 6;
		private const string LOG_FMT = "[{0}] {1}";
		private const char SPACE = ' ';

		/// <summary>
		/// Serializes Open, Close and CycleProcess, which share _opened, _device and the running
		/// sums.
		/// </summary>
		private object _lock;
		private bool _opened;

		public bool IsOpened
		{
			get { return _opened; }
		}

		/// <summary>
		/// Current rotation position, kept across cycles and across Open/Close.
		/// </summary>
		private byte _lcd_contents_step;
		/// <summary>
		/// Device units, read at Open. They label every message and drive the unit conversions in
		/// the correction step.
		/// </summary>
		private string _flow_unit = "";
		private string _time_unit = "";
		/// <summary>
		/// Running sums since the last Open. Temperature is summed in kelvin. The averages feed the
		/// totalizing pressure factor.
		/// </summary>
		private int _sum_count;
		private double _standard_temperature;
		private double _standard_pressure;
		private double _sum_temperature;
		private double _sum_pressure;
		private double _sum_atmospheric;
		/// <summary>
		/// These three are read once here from the channel condition and are not refreshed later.
		/// </summary>
		private double _humidity_correction_factor;

		private ChannelConfig _channel;
		private GeneralConfig _general;
		private ConcurrentQueue<WorkMonitorMessage> _post;
		private MeasuredChannelMessage _previous;
		private WorkDevice _device;
		private WorkLog _log;

		/// <summary>
		/// channel_number is 1-based and must exist in config.Channels. No device exists until
		/// Open.
		/// </summary>
		public WorkMonitorChannel(byte channel_number, WorkConfig config, ConcurrentQueue<WorkMonitorMessage> post, WorkLog log)
		{
			_lock = new object();
			_lcd_contents_step = 0x00;

			_channel = config.Channels[WorkConfig.GetChannelIndex(channel_number)];
			_general = config.General;
			_post = post;
			_previous = null;
			_device = null;
			_log = log;

			_standard_temperature = _channel.Condition.GetStandardTemperature();
			_standard_pressure = _channel.Condition.GetStandardPressure();
			_humidity_correction_factor = _channel.Condition.GetHumidityCorrectionFactor();
		}

		/// <summary>
		/// Disposes any device still held from Open without calling its Close.
		/// </summary>
		public virtual void Dispose()
		{
			if (_device != null)
			{
				_device.Dispose();
			}
		}

		public void Open(int limit)
		{
			lock (_lock)
			{
				if (!_opened)
				{
					// Clearing the sums makes the totalizing averages start fresh on each open.
					_sum_count = 0;
					_sum_temperature = 0;
					_sum_pressure = 0;
					_sum_atmospheric = 0;

					string port = _channel.Device.Port;
					string model = DeviceConfig.GetDisplayModel(_channel.Device.ModelId);
					// VRT and ERR share the same device class and differ only by its flag. Model
					// ids other than these four create no device.
					switch (_channel.Device.ModelId)
					{
						case DeviceConfig.MODEL_ID_VRT:
							_device = new WorkDeviceVrt(port, model, false);
							break;
						case DeviceConfig.MODEL_ID_ERR:
							_device = new WorkDeviceVrt(port, model, true);
							break;
						case DeviceConfig.MODEL_ID_STF:
							_device = new WorkDeviceStf(port, model);
							break;
						case DeviceConfig.MODEL_ID_SUS:
							_device = new WorkDeviceSus(port, model, _channel.Switch);
							break;
					}
					_device.Open(limit);

					// The channel counts as open even when the device failed to open. The failure
					// travels in the message, and later cycles still call Measurement.
					_opened = true;

					// CreateInitializeData reads the units from the device, so it must follow
					// device creation.
					OpenedChannelMessage message = CreateInitializeData();
					message.State = _device.State;
					if (!_device.State)
					{
						message.AddDescriptions(_device.Messages);
						message.AddMessage(Properties.Resources.CHANNEL_ERROR_MESSAGE_OPEN);
					}
					_post.Enqueue(message);
				}
			}
		}

		public void Close(int limit)
		{
			lock (_lock)
			{
				if (_opened)
				{
					_device.Close(limit);
					_device.Dispose();
					_device = null;

					_opened = false;

					ClosedChannelMessage message = new ClosedChannelMessage(_channel);
					// A closed message always reports success, whatever the device did.
					message.State = true;
					_post.Enqueue(message);
				}
			}
		}

		/// <summary>
		/// index drives display rotation. elapsed is stored in the message and also turns the
		/// totalized flow into a mean rate for the deviation lookup. limit is in milliseconds and
		/// bounds the whole cycle.
		/// </summary>
		public void CycleProcess(uint index, DateTime time, TimeSpan elapsed, int limit)
		{
			lock (_lock)
			{
				if (_opened)
				{
					// The time check below covers measurement, corrections and the display write
					// together.
					DateTime begin = DateTime.Now;

					_device.Measurement(limit);
					MeasuredChannelMessage message = CreateMeasureData(index, time, elapsed);
					message.State = _device.State;
					if (_device.State)
					{
						// The display is written only after a successful measurement, only for
						// extend-counter devices, and only if a display setting is chosen.
						if ((_device.DeviceTypeId == DeviceTypes.ExtendCounter) && (_channel.Device.DisplayContentsId != DeviceConfig.LcdContents.None))
						{
							string lcd_contents = "";
							DeviceConfig.LcdContents contents_id = DeviceConfig.LcdContents.None;
							if (_channel.Device.DisplayContentsId == DeviceConfig.LcdContents.Rotation)
							{
								// The step advances on every RotationCycle-th cycle, never on
								// index 0. With RotationCycle 5, indexes 5, 10 and 15 move the
								// step 0→1→2→0.
								if ((index > 0) && ((index % _general.System.RotationCycle) == 0))
								{
									if (++_lcd_contents_step >= SUS_LCD_PATTERN)
									{
										_lcd_contents_step = 0x00;
									}
								}
								contents_id = (DeviceConfig.LcdContents)(_lcd_contents_step + 1);
							}
							else
							{
								contents_id = _channel.Device.DisplayContentsId;
							}
							lcd_contents = MakeDisplayContents(contents_id, message);
							// An empty string, returned for unknown ids, means nothing is sent to
							// the display.
							if (lcd_contents.Length > 0)
							{
								_device.SetDisplay(lcd_contents);
								// A failed display write turns the whole message into a failure.
								message.State = _device.State;
								if (!_device.State)
								{
									message.AddDescriptions(_device.Messages);
								}
							}
						}
					}
					else
					{
						message.AddDescriptions(_device.Messages);
					}

					TimeSpan lead = (DateTime.Now - begin);
					// The time check marks only messages that are still successful. The failure
					// line is then added once, whatever the cause.
					if ((lead.TotalMilliseconds > limit) && (message.State))
					{
						message.State = false;
						message.AddDescription(string.Format(Properties.Resources.CHANNEL_ERROR_DESCRIPTION_TIMEOVER, lead.TotalMilliseconds));
					}
					if (!message.State)
					{
						message.AddMessage(Properties.Resources.CHANNEL_ERROR_MESSAGE_MEASURE);
					}
					_post.Enqueue(message);

					_previous = message;
				}
			}
		}

		private WorkMonitorMessage CreateStateMessage()
		{
			WorkMonitorMessage message = new WorkMonitorMessage(_channel);
			if (_device.Messages.Length > 0)
			{
				message.AddDescriptions(_device.Messages);
			}
			return message;
		}

		/// <summary>
		/// Only device units are captured here. A device of another type leaves the previous unit
		/// strings, which start empty.
		/// </summary>
		private OpenedChannelMessage CreateInitializeData()
		{
			OpenedChannelMessage message = new OpenedChannelMessage(_channel);
			if (_device is WorkDeviceStf)
			{
				SetInitializeDataStf((IStandardCounter)_device);
			}
			else if ((_device is WorkDeviceSus) || (_device is WorkDeviceVrt))
			{
				SetInitializeDataSus((IExtendCounter)_device);
			}
			SetMeasureDataUnit(message);
			return message;
		}

		/// <summary>
		/// Raw values must be filled and units set before SetCorrectionData, which reads both.
		/// CompleteTime is stamped after the corrections.
		/// </summary>
		private MeasuredChannelMessage CreateMeasureData(uint index, DateTime time, TimeSpan elapsed)
		{
			MeasuredChannelMessage message = new MeasuredChannelMessage(_channel);
			message.Identification.Index = index;
			message.Identification.RequestTime = time;
			message.Identification.ElapsedTime = elapsed;
			if (_device is WorkDeviceStf)
			{
				SetMeasureDataStf((IStandardCounter)_device, message);
			}
			else if ((_device is WorkDeviceSus) || (_device is WorkDeviceVrt))
			{
				SetMeasureDataSus((IExtendCounter)_device, message);
			}
			SetMeasureDataUnit(message);
			SetCorrectionData(message);
			message.Identification.CompleteTime = DateTime.Now;
			return message;
		}

		private void SetInitializeDataStf(IStandardCounter device)
		{
			_flow_unit = device.FlowUnit;
			_time_unit = device.TimeUnit;
		}

		/// <summary>
		/// This device type reports no sensors, so the sampled temperature, pressure and
		/// atmospheric values are the fixed configured ones.
		/// </summary>
		private void SetMeasureDataStf(IStandardCounter device, MeasuredChannelMessage data)
		{
			data.Sampled.Measured.InstantaneousFlow = device.InstantaneousFlow;
			data.Sampled.Measured.TotalizingFlow = device.TotalizingFlow;
			data.Sampled.Temperature = _channel.Condition.TemperatureValue;
			data.Sampled.Pressure = _channel.Condition.PressureValue;
			data.Sampled.Atmospheric = _channel.Condition.AtmosphericValue;
		}

		private void SetInitializeDataSus(IExtendCounter device)
		{
			_flow_unit = device.FlowUnit;
			_time_unit = device.TimeUnit;
		}

		/// <summary>
		/// Each sensor is read and converted only when its switch is on. The three sampled values
		/// are then chosen from sensors or fixed settings, and NaN becomes 0.
		/// </summary>
		private void SetMeasureDataSus(IExtendCounter device, MeasuredChannelMessage data)
		{
			data.Sampled.Measured.InstantaneousFlow = device.InstantaneousFlow;
			data.Sampled.Measured.TotalizingFlow = device.TotalizingFlow;

			if (_channel.Switch.EnableTemperature1Sensor)
			{
				data.Sensor.Temperature1 = _channel.Convert.ConvertTemperature1(device.Temperature1);
			}

			if (_channel.Switch.EnableTemperature2Sensor)
			{
				data.Sensor.Temperature2 = _channel.Convert.ConvertTemperature2(device.Temperature2);
			}

			if (_channel.Switch.EnablePressureSensor)
			{
				data.Sensor.Pressure = _channel.Convert.ConvertPressure(device.Pressure);
			}

			if (_channel.Switch.EnableAuxSensor)
			{
				data.Sensor.Aux = _channel.Convert.ConvertAux(device.Aux);
			}

			if (_channel.Switch.EnableAtmospericSensor)
			{
				data.Sensor.Atmospheric = device.AtmosphericPressure;
			}

			// A selected sensor that is switched off yields 0. Average uses both sensors when both
			// are on, so 20 and 24 give 22. With one sensor it uses that sensor, and with none it
			// gives 0.
			double temperature = 0;
			switch (_channel.Condition.TemperatureId)
			{
				case CorrectionConditionConfig.TempAcquisition.Sensor1:
					if (_channel.Switch.EnableTemperature1Sensor)
					{
						temperature = data.Sensor.Temperature1;
					}
					break;
				case CorrectionConditionConfig.TempAcquisition.Sensor2:
					if (_channel.Switch.EnableTemperature2Sensor)
					{
						temperature = data.Sensor.Temperature2;
					}
					break;
				case CorrectionConditionConfig.TempAcquisition.Average:
					if (_channel.Switch.EnableTemperature1Sensor && _channel.Switch.EnableTemperature2Sensor)
					{
						temperature = (data.Sensor.Temperature1 + data.Sensor.Temperature2) / 2.0;
					}
					else if (_channel.Switch.EnableTemperature1Sensor)
					{
						temperature = data.Sensor.Temperature1;
					}
					else if (_channel.Switch.EnableTemperature2Sensor)
					{
						temperature = data.Sensor.Temperature2;
					}
					break;
				default:
					temperature = _channel.Condition.TemperatureValue;
					break;
			}
			if (double.IsNaN(temperature))
			{
				data.Sampled.Temperature = 0;
			}
			else
			{
				data.Sampled.Temperature = temperature;
			}

			double pressure = 0;
			switch (_channel.Condition.PressureId)
			{
				case CorrectionConditionConfig.PressAcquisition.Sensor:
					if (_channel.Switch.EnablePressureSensor)
					{
						pressure = data.Sensor.Pressure;
					}
					break;
				default:
					pressure = _channel.Condition.PressureValue;
					break;
			}
			if (double.IsNaN(pressure))
			{
				data.Sampled.Pressure = 0;
			}
			else
			{
				data.Sampled.Pressure = pressure;
			}

			double atmospheric = 0;
			switch (_channel.Condition.AtmosphericId)
			{
				case CorrectionConditionConfig.AtmAcquisition.Sensor:
					if (_channel.Switch.EnableAtmospericSensor)
					{
						atmospheric = data.Sensor.Atmospheric;
					}
					break;
				// Here the aux sensor reading stands in for atmospheric pressure.
				case CorrectionConditionConfig.AtmAcquisition.Aux:
					if (_channel.Switch.EnableAuxSensor)
					{
						atmospheric = data.Sensor.Aux;
					}
					break;
				default:
					atmospheric = _channel.Condition.AtmosphericValue;
					break;
			}
			if (double.IsNaN(atmospheric))
			{
				data.Sampled.Atmospheric = 0;
			}
			else
			{
				data.Sampled.Atmospheric = atmospheric;
			}
		}

		/// <summary>
		/// Corrects measured flow into volume flow, then mass flow. Each factor falls back to 1.0
		/// when its correction is switched off, when actual flow is chosen, or when its divisor is
		/// not positive.
		/// </summary>
		private void SetCorrectionData(MeasuredChannelMessage data)
		{
			double gross_instantaneous_flow_rate = data.Sampled.Measured.InstantaneousFlow;
			double gross_totalizing_flow_rate = data.Sampled.Measured.TotalizingFlow;

			// 温度
			double current_temperature = CorrectionConditionConfig.CelsiusToKelvin(data.Sampled.Temperature);
			double temperature_factor;
			if (_general.Switch.EnableTemperatureCorrection && (!_general.Switch.EnableActualFlow) && (current_temperature > 0))
			{
				// Standard temperature over the sample temperature. With a standard of 273.15 K
				// and a sample of 293.15 K, the factor is about 0.932.
				temperature_factor = _standard_temperature / current_temperature;
			}
			else
			{
				temperature_factor = 1.0;
			}

			// 圧力
			double current_atmospheric;
			if (_general.Switch.EnableAtmosphericPressureCorrection)
			{
				current_atmospheric = data.Sampled.Atmospheric;
			}
			else
			{
				// With atmospheric correction off, standard pressure serves as atmospheric
				// pressure.
				current_atmospheric = _standard_pressure;
			}

			// The sums grow every cycle even when corrections are off. _sum_count is at least 1
			// here, so the divisions below are defined.
			_sum_count++;
			_sum_temperature += (current_temperature);
			_sum_pressure += (data.Sampled.Pressure);
			_sum_atmospheric += (current_atmospheric);

			double accumulation_temperature = (_sum_temperature / _sum_count);
			double accumulation_pressure = (_sum_pressure / _sum_count);
			double accumulation_atmospheric = (_sum_atmospheric / _sum_count);

			// ガス蒸発圧(現在時刻時点)
			double current_correction_vaporization_pressure = CalculateVaporizationPressure(current_temperature);

			// ガス蒸発圧(積算値平均時点)
			double accumulate_correction_vaporization_pressure = CalculateVaporizationPressure(accumulation_temperature);

			double instantaneous_pressure_factor, totalizing_pressure_factor;
			// Factor = (atmospheric + sampled pressure − vapour pressure × humidity factor) /
			// standard pressure. Example: (101.3 + 2.0 − 2.3 × 1.0) / 101.325 ≈ 0.9968. The
			// instantaneous factor uses this cycle's values, and the totalizing one uses averages
			// since Open.
			if (_general.Switch.EnablePressureCorrection && (!_general.Switch.EnableActualFlow) && (_standard_pressure > 0))
			{
				// 現在時刻時点の圧力補正係数
				instantaneous_pressure_factor =
					(current_atmospheric + data.Sampled.Pressure - current_correction_vaporization_pressure * _humidity_correction_factor) / _standard_pressure;
				// 積算値平均時点の圧力補正係数
				totalizing_pressure_factor =
					(accumulation_atmospheric + accumulation_pressure - accumulate_correction_vaporization_pressure * _humidity_correction_factor) / _standard_pressure;
			}
			else
			{
				instantaneous_pressure_factor = 1.0;
				totalizing_pressure_factor = 1.0;
			}

			// 偏差補正
			double instantaneous_deviation_factor = CalculateDeviationFactor(gross_instantaneous_flow_rate, _flow_unit, _time_unit);
			double totalizing_deviation_factor = CalculateDeviationFactor(gross_totalizing_flow_rate, _flow_unit, data.Identification.ElapsedTime);

			// Net flow is gross flow times the temperature, pressure and deviation factors.
			double net_instantaneous_flow_rate = gross_instantaneous_flow_rate * temperature_factor * instantaneous_pressure_factor * instantaneous_deviation_factor;
			double net_totalizing_flow_rate = gross_totalizing_flow_rate * temperature_factor * totalizing_pressure_factor * totalizing_deviation_factor;

			data.Sampled.Volume.InstantaneousFlow = net_instantaneous_flow_rate;
			data.Sampled.Volume.TotalizingFlow = net_totalizing_flow_rate;

			// Mass flow is corrected volume, converted from the device flow unit, times the
			// density converted with UNIT_KG. Its unit label is grams, set in SetMeasureDataUnit.
			double density_gross = MeasurementUnit.ConvertMassUnit(_channel.Condition.GasDensityValue, MeasurementUnit.UNIT_KG);
			net_instantaneous_flow_rate = MeasurementUnit.ConvertVolumeUnit(net_instantaneous_flow_rate, _flow_unit) * density_gross;
			net_totalizing_flow_rate = MeasurementUnit.ConvertVolumeUnit(net_totalizing_flow_rate, _flow_unit) * density_gross;

			data.Sampled.Mass.InstantaneousFlow = net_instantaneous_flow_rate;
			data.Sampled.Mass.TotalizingFlow = net_totalizing_flow_rate;
		}
		/// <summary>
		/// None uses a fixed configured vapour pressure, Enable computes it from the given kelvin
		/// temperature, and any other setting gives 0.
		/// </summary>
		private double CalculateVaporizationPressure(double temperature)
		{
			double vaporization_pressure;
			switch (_channel.Condition.VaporizationId)
			{
				case CorrectionConditionConfig.VaporizationCorrection.None:
					vaporization_pressure = _channel.Condition.VaporizationValue;
					break;
				case CorrectionConditionConfig.VaporizationCorrection.Enable:
					vaporization_pressure = CorrectionConditionConfig.GetVaporizationPressure(temperature);
					break;
				default:
					vaporization_pressure = 0;
					break;
			}
			return vaporization_pressure;
		}

		/// <summary>
		/// Normalizes the rate by time unit, then by volume unit, and looks up a deviation
		/// percentage. A deviation of 1.5 gives a factor of 0.985.
		/// </summary>
		private double CalculateDeviationFactor(double flow_rate, string flow_unit, string time_unit)
		{
			flow_rate = MeasurementUnit.ConvertPerTimeUnit(flow_rate, time_unit);
			flow_rate = MeasurementUnit.ConvertVolumeUnit(flow_rate, flow_unit);
			double deviation = _channel.Deviation.ConvertFactor(flow_rate) / 100.0;
			return (1.0 - deviation);
		}

		/// <summary>
		/// Turns the totalized volume into a mean hourly rate before the lookup. An elapsed time of
		/// zero leaves the total unscaled.
		/// </summary>
		private double CalculateDeviationFactor(double flow_rate, string flow_unit, TimeSpan elapsed)
		{
			flow_rate = MeasurementUnit.ConvertVolumeUnit(flow_rate, flow_unit);
			if (elapsed.TotalHours > 0.0)
			{
				flow_rate /= elapsed.TotalHours;
			}
			double deviation = _channel.Deviation.ConvertFactor(flow_rate) / 100.0;
			return (1.0 - deviation);
		}

		/// <summary>
		/// Measured and volume flow keep the device units. Mass uses grams with the device time
		/// unit.
		/// </summary>
		private void SetMeasureDataUnit(IStandardData data)
		{
			data.Sampled.Measured.FlowUnit = _flow_unit;
			data.Sampled.Measured.TimeUnit = _time_unit;
			data.Sampled.Volume.FlowUnit = _flow_unit;
			data.Sampled.Volume.TimeUnit = _time_unit;
			data.Sampled.Mass.FlowUnit = MeasurementUnit.UNIT_G;
			data.Sampled.Mass.TimeUnit = _time_unit;
		}

		private string MakeDisplayContents(DeviceConfig.LcdContents contents_id, MeasuredChannelMessage data)
		{
			string message;
			switch (contents_id)
			{
				case DeviceConfig.LcdContents.FlowRate:
					message = MakeDisplayFlow(data);
					break;
				case DeviceConfig.LcdContents.Temperature:
					message = MakeDisplayTemperature(data);
					break;
				case DeviceConfig.LcdContents.Pressure:
					message = MakeDisplayPressure(data);
					break;
				default:
					message = "";
					break;
			}
			return message;
		}

		/// <summary>
		/// Builds two fields joined by ':': instantaneous flow (F2) and total (F3), each with its
		/// unit. The mass or volume figures are chosen by EnableMassFlow.
		/// </summary>
		private string MakeDisplayFlow(MeasuredChannelMessage data)
		{
			System.Text.StringBuilder buffer = new System.Text.StringBuilder();
			if (_general.Switch.EnableMassFlow)
			{
				string flow_rate = StoreData.ConvertString(data.Sampled.Mass.InstantaneousFlow, "F2");
				// A value shorter than 9 characters is left-padded. A longer one is cut to its
				// first 9, so "1234567.89" shows as "1234567.8". A value of exactly 9 characters
				// passes whole through Substring.
				int padding = (SUS_LCD_FLOW_LENGTH - flow_rate.Length);
				if (padding > 0)
				{
					buffer.Append(new string(SPACE, padding));
					buffer.Append(flow_rate);
				}
				else
				{
					buffer.Append(flow_rate.Substring(0, SUS_LCD_FLOW_LENGTH));
				}
				buffer.Append(SPACE);
				buffer.Append(data.Sampled.Mass.GetDisplayInstantaneousFlowUnit());
				buffer.Append(':');
				string total = StoreData.ConvertString(data.Sampled.Mass.TotalizingFlow, "F3");
				padding = (SUS_LCD_FLOW_LENGTH - total.Length);
				if (padding > 0)
				{
					buffer.Append(new string(SPACE, padding));
					buffer.Append(total);
				}
				else
				{
					buffer.Append(total.Substring(0, SUS_LCD_FLOW_LENGTH));
				}
				buffer.Append(SPACE);
				buffer.Append(data.Sampled.Mass.GetDisplayFlowUnit());
			}
			else
			{
				string flow_rate = StoreData.ConvertString(data.Sampled.Volume.InstantaneousFlow, "F2");
				int padding = (SUS_LCD_FLOW_LENGTH - flow_rate.Length);
				if (padding > 0)
				{
					buffer.Append(new string(SPACE, padding));
					buffer.Append(flow_rate);
				}
				else
				{
					buffer.Append(flow_rate.Substring(0, SUS_LCD_FLOW_LENGTH));
				}
				buffer.Append(SPACE);
				buffer.Append(data.Sampled.Volume.GetDisplayInstantaneousFlowUnit());
				buffer.Append(':');
				string total = StoreData.ConvertString(data.Sampled.Volume.TotalizingFlow, "F3");
				padding = (SUS_LCD_FLOW_LENGTH - total.Length);
				if (padding > 0)
				{
					buffer.Append(new string(SPACE, padding));
					buffer.Append(total);
				}
				else
				{
					buffer.Append(total.Substring(0, SUS_LCD_FLOW_LENGTH));
				}
				buffer.Append(SPACE);
				buffer.Append(data.Sampled.Volume.GetDisplayFlowUnit());
			}
			return buffer.ToString();
		}

		private string MakeDisplayTemperature(MeasuredChannelMessage data)
		{
			System.Text.StringBuilder buffer = new System.Text.StringBuilder();
			buffer.Append("Temp1 ");
			// Each temperature fits 6 characters, so "23.45" becomes " 23.45". "non" shows when
			// the sensor is off or its reading is NaN.
			if ((_channel.Switch.EnableTemperature1Sensor) && (!double.IsNaN(data.Sensor.Temperature1)))
			{
				string temperature = StoreData.ConvertString(data.Sensor.Temperature1, "F2");
				int padding = (SUS_LCD_TEMP_LENGTH - temperature.Length);
				if (padding > 0)
				{
					buffer.Append(new string(SPACE, padding));
					buffer.Append(temperature);
				}
				else
				{
					buffer.Append(temperature.Substring(0, SUS_LCD_TEMP_LENGTH));
				}
				buffer.Append(SPACE);
				buffer.Append(MeasurementUnit.LCD_DISP_UNIT_C);
			}
			else
			{
				buffer.Append("non");
			}
			buffer.Append(':');
			buffer.Append("Temp2 ");
			if ((_channel.Switch.EnableTemperature2Sensor) && (!double.IsNaN(data.Sensor.Temperature2)))
			{
				string temperature = StoreData.ConvertString(data.Sensor.Temperature2, "F2");
				int padding = (SUS_LCD_TEMP_LENGTH - temperature.Length);
				if (padding > 0)
				{
					buffer.Append(new string(SPACE, padding));
					buffer.Append(temperature);
				}
				else
				{
					buffer.Append(temperature.Substring(0, SUS_LCD_TEMP_LENGTH));
				}
				buffer.Append(SPACE);
				buffer.Append(MeasurementUnit.LCD_DISP_UNIT_C);
			}
			else
			{
				buffer.Append("non");
			}
			return buffer.ToString();
		}

		private string MakeDisplayPressure(MeasuredChannelMessage data)
		{
			System.Text.StringBuilder buffer = new System.Text.StringBuilder();
			buffer.Append("Press ");
			if ((_channel.Switch.EnablePressureSensor) && (!double.IsNaN(data.Sensor.Pressure)))
			{
				// F4 output is usually cut to 6 characters: "101.3250" shows as "101.32".
				string pressure = StoreData.ConvertString(data.Sensor.Pressure, "F4");
				int padding = (SUS_LCD_PRESS_LENGTH - pressure.Length);
				if (padding > 0)
				{
					buffer.Append(new string(SPACE, padding));
					buffer.Append(pressure);
				}
				else
				{
					buffer.Append(pressure.Substring(0, SUS_LCD_PRESS_LENGTH));
				}
				buffer.Append(SPACE);
				buffer.Append(MeasurementUnit.LCD_DISP_UNIT_KPA);
			}
			else
			{
				buffer.Append("non");
			}
			buffer.Append(':');
			buffer.Append("Aux   ");
			if ((_channel.Switch.EnableAuxSensor) && (!double.IsNaN(data.Sensor.Aux)))
			{
				// The aux value has no unit suffix, unlike pressure.
				string aux = StoreData.ConvertString(data.Sensor.Aux, "F2");
				int padding = (SUS_LCD_PRESS_LENGTH - aux.Length);
				if (padding > 0)
				{
					buffer.Append(new string(SPACE, padding));
					buffer.Append(aux);
				}
				else
				{
					buffer.Append(aux.Substring(0, SUS_LCD_PRESS_LENGTH));
				}
			}
			else
			{
				buffer.Append("non");
			}
			return buffer.ToString();
		}

		private void AppendLog(string message)
		{
			AppendLog(message, null);
		}

		/// <summary>
		/// Prefixes the message with the channel key name. Without a log it does nothing.
		/// </summary>
		private void AppendLog(string message, string[] descriptions)
		{
			if (_log != null)
			{
				_log.AppendLogRequest(string.Format(LOG_FMT, _channel.KeyName, message), descriptions);
			}
		}
	}
}
