/*
 * Shows one channel's sampling conditions: measured temperature, pressure and atmospheric
 * pressure, the standard temperature and pressure from the correction settings, and raw sensor
 * readings in a group box that EnabledSensor turns on or off. The constructor clears every box,
 * and DisplayData then overwrites each one from its three arguments.
 */
using System;
using System.Windows.Forms;

namespace Forms
{
    /// <summary>
    /// サンプリング条件コントロール
    /// </summary>
	public partial class ChannelInfoCondition : UserControl
	{
        /// <summary>
        /// コンストラクタ
        /// </summary>
		public ChannelInfoCondition()
		{
			InitializeComponent();
			// Runs after InitializeComponent so the designer's sample values are replaced by zeros
			// and NaN.
			Initialize();
		}

        public void Initialize()
        {
			numTemperature.Value = 0.0;
			numPressure.Value = 0.0;
			numAtmPress.Value = 0.0;
			numStdTemp.Value = 0.0;
			numStdPress.Value = 0.0;
			// Sensor boxes start at NaN, not at zero like the condition boxes above.
			numTemperatureSensor1.Value = Double.NaN;
			numTemperatureSensor2.Value = Double.NaN;
			numPressureSensor.Value = Double.NaN;
			numAtmSensor.Value = Double.NaN;
			numAux.Value = Double.NaN;
        }

		/// <summary>
		/// Every argument is dereferenced without a null check, so all three must be non-null.
		/// </summary>
		public void DisplayData(MELTAVO.SampledData sampled, MELTAVO.SensorData sensor, MELTAVO.CorrectionConditionConfig correction)
        {
			numTemperature.Value = sampled.Temperature;
			numPressure.Value = sampled.Pressure;
			numAtmPress.Value = sampled.Atmospheric;
			
			numStdTemp.Value = correction.GetStandardCelsiusTemperature();
			numStdPress.Value = correction.GetStandardPressure();

			numTemperatureSensor1.Value = sensor.Temperature1;
			numTemperatureSensor2.Value = sensor.Temperature2;
			numPressureSensor.Value = sensor.Pressure;
			numAtmSensor.Value = sensor.Atmospheric;
			numAux.Value = sensor.Aux;
        }
		/// <summary>
		/// 入力有効/無効
		/// </summary>
		public void EnabledSensor(bool enabled)
		{
			grpSensorValues.Enabled = enabled;
		}
	}
}
