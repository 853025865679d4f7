/*
 * Shows four stacked line charts (instantaneous flow, totalizing flow, temperature, pressure)
 * against elapsed time, with one series per enabled channel in each chart. Initialize must run
 * before Add: it reads the time-axis and point-count settings, rebuilds each chart's area and
 * series, and creates a ChannelAveraging per channel that receives Plot as its callback. Add
 * passes incoming data to that channel's averaging object. Plot converts elapsed time to the
 * configured unit, scrolls the time axis, appends one point per chart and trims old points. Load
 * and FormClosing restore and save window settings through the display config.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms.DataVisualization.Charting;
using MELTAVO;

namespace Forms
{
	public partial class frmChart : Form
	{
		/// <summary>
		/// Per-series point cap; once a series exceeds it, its oldest point is dropped. Stays 0
		/// until Initialize runs.
		/// </summary>
		private Int32 _maximum_points = 0;          //! 最大グラフ点数.
		private int _update_cycle = 0;              //! 描画周期.
		private String _time_unit = "";             //! 時間軸単位.
		private Int32 _time_split = 0;              //! 時間軸分割数.
		/// <summary>
		/// Width of one time-axis division in the chosen unit, used both for the visible span and
		/// as the scroll step.
		/// </summary>
		private Double _time_interval = 0;          //! 時間軸間隔.
		private ChartConfig.TimeUnit _time_unit_id; //! 時間軸.
		private AntiAliasingStyles _antialiasing = AntiAliasingStyles.All; //! 平滑化.
		/// <summary>
		/// Keyed by channel number and filled only by Initialize, so Add throws for a channel that
		/// was not enabled then, and fails on null if Initialize never ran.
		/// </summary>
		private Dictionary<Byte, ChannelAveraging> _average;
		private CorrectionSwitchConfig _switch;
		private DisplayConfig _disp;
		private Color _major_grid_color = Color.DarkGray;
		private Color _minor_grid_color = Color.LightGray;
		private Boolean _minor_grid = false;

		/// <summary>
		/// グラフ表示画面
		/// </summary>
		/// <param name="system">システム構成設定</param>
		public frmChart(SystemConfig system)
		{
			// Called after InitializeComponent so the configured font replaces the designer font.
			InitializeComponent();
			SetBaseFont(system.FontName, system.FontSize);

			Load += frmChart_Load;
			Move += frmChart_Move;
			ResizeBegin += frmChart_ResizeBegin;
			ResizeEnd += frmChart_ResizeEnd;
			FormClosing += frmChart_FormClosing;
			FormClosed += frmChart_FormClosed;
		}

		private void frmChart_Load(object sender, EventArgs e)
		{
			// _disp is set only by Initialize, so window settings are restored only if Initialize
			// ran before the form loaded.
			if (_disp != null)
			{
				_disp.ChartForm.LoadTo(this);
			}		
			// Lays out the charts for the initial client size.
			ResizeChart();
		}

		private void frmChart_Move(object sender, EventArgs e)
		{

		}

		private void frmChart_ResizeBegin(object sender, EventArgs e)
		{

		}

		private void frmChart_ResizeEnd(object sender, EventArgs e)
		{
			// Layout is recomputed once the user finishes resizing rather than on every
			// intermediate size.
			ResizeChart();
		}

		private void frmChart_FormClosing(object sender, FormClosingEventArgs e )
		{
			if (_disp != null)
			{
				// Stores window settings on closing, while the form is still available to read
				// them from.
				_disp.ChartForm.SaveFrom(this);
			}
		}

		private void frmChart_FormClosed(object sender, FormClosedEventArgs e)
		{
		}

		private void SetBaseFont(String name, float size)
		{
			Font = new Font(name, size);
		}

		/// <summary>
		/// グラフ設定
		/// </summary>
		/// <param name="config">動作パラメータ</param>
		public void Initialize(WorkConfig config)
		{
			// These must run before the chart areas below are built, because SetTimeAxis reads
			// _time_split, _time_interval and _time_unit.
			config.General.Chart.GetTimeAxisInterval(out _time_split, out _time_interval, out _time_unit_id);
			config.General.Chart.GetPointsAndCycle(config.General.System.MonitoringCycleTime, out _maximum_points, out _update_cycle);
			_time_unit = config.General.Chart.GetDisplayTimeUnit(_time_unit_id);

			// A new dictionary on each call drops averaging objects from an earlier Initialize.
			_average = new Dictionary<byte, ChannelAveraging>();
			_switch = config.General.Switch;
			_disp = config.General.Display;

			// 瞬時流量.
			chartInstantaneousFlow.ChartAreas.Clear();
			chartInstantaneousFlow.Series.Clear();
			ChartArea inst = new ChartArea();
			SetTimeAxis(inst);
			SetInstFlowAxis(inst, config.General.Chart);
			chartInstantaneousFlow.ChartAreas.Add(inst);
			// 積算流量.
			chartTotalizingFlow.ChartAreas.Clear();
			chartTotalizingFlow.Series.Clear();
			ChartArea totalflow = new ChartArea();
			SetTimeAxis(totalflow);
			SetTotalFlowAxis(totalflow, config.General.Chart);
			chartTotalizingFlow.ChartAreas.Add(totalflow);
			// 温度.
			chartTemperature.ChartAreas.Clear();
			chartTemperature.Series.Clear();
			ChartArea temperature = new ChartArea();
			SetTimeAxis(temperature);
			SetTemperatureAxis(temperature, config.General.Chart);
			chartTemperature.ChartAreas.Add(temperature);
			// 圧力.
			chartPressure.ChartAreas.Clear();
			chartPressure.Series.Clear();
			ChartArea pressure = new ChartArea();
			SetTimeAxis(pressure);
			SetPressureAxis(pressure, config.General.Chart);
			chartPressure.ChartAreas.Add(pressure);

			// 個別設定.
			foreach (ChannelConfig c in config.Channels)
			{
				// Each chart gets a series named by KeyName, and Plot finds series by the key it
				// is given, so that key must match a name added here.
				if (c.IsEnabledDevice())
				{
					Series line = new Series(c.KeyName);
					line.ChartType = SeriesChartType.Line;
					chartInstantaneousFlow.Series.Add(line);
					chartInstantaneousFlow.AntiAliasing = _antialiasing;

					line = new Series(c.KeyName);
					line.ChartType = SeriesChartType.Line;
					chartTotalizingFlow.Series.Add(line);
					chartTotalizingFlow.AntiAliasing = _antialiasing;

					line = new Series(c.KeyName);
					line.ChartType = SeriesChartType.Line;
					chartTemperature.Series.Add(line);
					chartTemperature.AntiAliasing = _antialiasing;

					line = new Series(c.KeyName);
					line.ChartType = SeriesChartType.Line;
					chartPressure.Series.Add(line);
					chartPressure.AntiAliasing = _antialiasing;

					var average = new ChannelAveraging(c, _update_cycle, Plot);
					// Dictionary.Add throws if two enabled channels share a channel number.
					_average.Add(c.ChannelNumber, average);
				}
			}
		}

		/// <summary>
		/// 標準データ追加
		/// </summary>
		/// <param name="data">標準データ</param>
		public void Add(IChannelData data)
		{
			_average[data.ChannelNumber].Add(data);
		}

		/// <summary>
		/// チャネルごとに保持したデータを描画.
		/// </summary>
		private void Plot( String key, IStandardData data)
		{
			// 時間軸.
			Double x = 0;
			// For example, an ElapsedTime of 90 seconds gives x = 90 in Second, 1.5 in Minutes and
			// 0.025 in Hour.
			switch(_time_unit_id)
			{
				case ChartConfig.TimeUnit.Hour: 
					x = data.Identification.ElapsedTime.TotalHours;
					break;
				case ChartConfig.TimeUnit.Minutes: 
					x = data.Identification.ElapsedTime.TotalMinutes;
					break;
				case ChartConfig.TimeUnit.Second: 
				default:
					x = data.Identification.ElapsedTime.TotalSeconds;
					break;
			}

			// チャネル先頭描画データの場合。
			if (chartInstantaneousFlow.Series[key].Points.Count <= 0)
			{
				AdjustTimeAreaBegin(chartInstantaneousFlow.ChartAreas[0], x);
			}
			if (chartTotalizingFlow.Series[key].Points.Count <= 0)
			{
				AdjustTimeAreaBegin(chartTotalizingFlow.ChartAreas[0], x);
			}
			if (chartTemperature.Series[key].Points.Count <= 0)
			{
				AdjustTimeAreaBegin(chartTemperature.ChartAreas[0], x);
			}
			if (chartPressure.Series[key].Points.Count <= 0)
			{
				AdjustTimeAreaBegin(chartPressure.ChartAreas[0], x);
			}
			// 描画データが描画時間軸を越えた場合。
			AdjustTimeAreaEnd(chartInstantaneousFlow.ChartAreas[0], x);
			AdjustTimeAreaEnd(chartTotalizingFlow.ChartAreas[0], x);
			AdjustTimeAreaEnd(chartTemperature.ChartAreas[0], x);
			AdjustTimeAreaEnd(chartPressure.ChartAreas[0], x);

			FlowData flow;
			// Corrected data (mass or volume) or raw measured data is drawn depending on the
			// switch config; temperature and pressure ignore this choice.
			if (_switch.EnableCorrectionChart)
			{
				// 校正データを描画.
				if (_switch.EnableMassFlow)
				{
					flow = data.Sampled.Mass;
				}
				else
				{
					flow = data.Sampled.Volume;
				}
			}
			else
			{
				// 計量データを描画.
				flow = data.Sampled.Measured;
			}

			chartInstantaneousFlow.Series[key].Points.Add(new DataPoint(x, flow.InstantaneousFlow));
			chartTotalizingFlow.Series[key].Points.Add(new DataPoint(x, flow.TotalizingFlow));
			chartTemperature.Series[key].Points.Add(new DataPoint(x, data.Sampled.Temperature));
			chartPressure.Series[key].Points.Add(new DataPoint(x, data.Sampled.Pressure));

			// One point is added per call, so removing a single oldest point keeps each series at
			// no more than _maximum_points.
			if( chartInstantaneousFlow.Series[key].Points.Count > _maximum_points )
			{
				chartInstantaneousFlow.Series[key].Points.RemoveAt(0);
			}
			if( chartTotalizingFlow.Series[key].Points.Count > _maximum_points )
			{
				chartTotalizingFlow.Series[key].Points.RemoveAt(0);
			}
			if( chartTemperature.Series[key].Points.Count > _maximum_points )
			{
				chartTemperature.Series[key].Points.RemoveAt(0);
			}
			if( chartPressure.Series[key].Points.Count > _maximum_points )
			{
				chartPressure.Series[key].Points.RemoveAt(0);
			}
		}

		/// <summary>
		/// 時間軸表示調整(開始データ時)
		/// </summary>
		private void AdjustTimeAreaBegin(ChartArea area, Double time)
		{
			Axis x = area.AxisX;
			Double diff = 0;
			// Finds the largest whole number of intervals to shift by while the point still lies
			// beyond the first division. With Minimum 0, interval 10 and time 25, diff grows to 20
			// and the window starts at 20. Never shifts backwards.
			while (time > x.Minimum + diff + _time_interval)
			{
				diff += _time_interval;
			}
			if (diff > 0)
			{
				x.Minimum += diff;
				x.Maximum += diff;
			}
		}

		/// <summary>
		/// 時間軸表示調整(終端データ超過時)
		/// </summary>
		private void AdjustTimeAreaEnd(ChartArea area, Double time)
		{
			Axis x = area.AxisX;
			// Slides the window one interval right, keeping its width.
			if (time > x.Maximum)
			{
				x.Minimum += _time_interval;
				x.Maximum += _time_interval;
			}
		}

		/// <summary>
		/// 時間軸調整
		/// </summary>
		private void SetTimeAxis(ChartArea area)
		{
			Axis x = area.AxisX;
			x.MajorGrid.LineColor = _major_grid_color;
			x.MinorGrid.LineColor = _minor_grid_color;
			x.MinorGrid.Enabled = _minor_grid;
			// The resource string is formatted with the unit text from Initialize.
			x.Title = String.Format(MELTAVO.Properties.Resources.CHART_AXIS_ELAPSEDTIME, _time_unit);
			x.Minimum = 0;
			// Span equals interval times split, e.g. 10 × 6 gives a 0–60 window; Interval sets the
			// label and grid step.
			x.Maximum = _time_interval * _time_split;
			x.Interval = _time_interval;
		}

		private void SetInstFlowAxis(ChartArea area, ChartConfig config)
		{
			Axis y = area.AxisY;
			y.MajorGrid.LineColor = _major_grid_color;
			y.MinorGrid.LineColor = _minor_grid_color;
			y.MinorGrid.Enabled = _minor_grid;
			y.Title = MELTAVO.Properties.Resources.CHART_AXIS_INSTANTANEOUS;            //! 瞬時流量.

			if (config.AutoRange)
			{
				// NaN lets the chart scale the axis from the data; the configured interval still
				// applies.
				y.Minimum = Double.NaN;
				y.Maximum = Double.NaN;
			}
			else
			{
				y.Minimum = config.InstMinimum;
				y.Maximum = config.InstMaximum;
			}
			y.Interval = config.InstInterval;
		}

		private void SetTotalFlowAxis(ChartArea area, ChartConfig config)
		{
			Axis y = area.AxisY;
			y.MajorGrid.LineColor = _major_grid_color;
			y.MinorGrid.LineColor = _minor_grid_color;
			y.MinorGrid.Enabled = _minor_grid;
			y.Title = MELTAVO.Properties.Resources.CHART_AXIS_ACCUMULATED;              //! 積算流量.

			if (config.AutoRange)
			{
				// Same auto-range switch as the other Y axes; one AutoRange flag governs all four
				// charts.
				y.Minimum = Double.NaN;
				y.Maximum = Double.NaN;
			}
			else
			{
				y.Minimum = config.TotalMinimum;
				y.Maximum = config.TotalMaximum;
			}
			y.Interval = config.TotalInterval;
		}

		private void SetTemperatureAxis(ChartArea area, ChartConfig config)
		{
			Axis y = area.AxisY;
			y.MajorGrid.LineColor = _major_grid_color;
			y.MinorGrid.LineColor = _minor_grid_color;
			y.MinorGrid.Enabled = _minor_grid;
			y.Title = MELTAVO.Properties.Resources.CHART_AXIS_TEMPERATURE;              //! 温度.

			if (config.AutoRange)
			{
				// Same auto-range switch as the other Y axes; one AutoRange flag governs all four
				// charts.
				y.Minimum = Double.NaN;
				y.Maximum = Double.NaN;
			}
			else
			{
				y.Minimum = config.TempMinimum;
				y.Maximum = config.TempMaximum;
			}
			y.Interval = config.TempInterval;
		}

		private void SetPressureAxis(ChartArea area, ChartConfig config)
		{
			Axis y = area.AxisY;
			y.MajorGrid.LineColor = _major_grid_color;
			y.MinorGrid.LineColor = _minor_grid_color;
			y.MinorGrid.Enabled = _minor_grid;
			y.Title = MELTAVO.Properties.Resources.CHART_AXIS_PRESSURE;                 //! 圧力.

			if (config.AutoRange)
			{
				// Same auto-range switch as the other Y axes; one AutoRange flag governs all four
				// charts.
				y.Minimum = Double.NaN;
				y.Maximum = Double.NaN;
			}
			else
			{
				y.Minimum = config.PressMinimum;
				y.Maximum = config.PressMaximum;
			}
			y.Interval = config.PressInterval;
		}

		/// <summary>
		/// グラフをリサイズ.
		/// </summary>
		private void ResizeChart()
		{
			// Skipped while minimized so the charts keep their last layout.
			if (WindowState != FormWindowState.Minimized)
			{
				// The top chart takes the rounding remainder; e.g. height 403 gives seg4 = 100 and
				// seg3 = 103, filling all 403 pixels.
				int seg4 = ClientSize.Height / 4;
				int seg3 = ClientSize.Height - (seg4 * 3);

				// 瞬時流量.
				chartInstantaneousFlow.Left = 0;
				chartInstantaneousFlow.Top = 0;
				chartInstantaneousFlow.Width = ClientSize.Width;
				chartInstantaneousFlow.Height = seg3;

				// 積算流量.
				chartTotalizingFlow.Left = 0;
				chartTotalizingFlow.Top = seg3;
				chartTotalizingFlow.Width = ClientSize.Width;
				chartTotalizingFlow.Height = seg4;

				// 温度.
				chartTemperature.Left = 0;
				chartTemperature.Top = seg3 + seg4;
				chartTemperature.Width = ClientSize.Width;
				chartTemperature.Height = seg4;

				// 圧力.
				chartPressure.Left = 0;
				chartPressure.Top = seg3 + (seg4 * 2);
				chartPressure.Width = ClientSize.Width;
				chartPressure.Height = seg4;
			}
		}
	}
}
