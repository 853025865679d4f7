/*
 * Dialog that edits one channel's settings: device name, port, model and display contents,
 * correction conditions, sensor switches, a deviation table and four ADC calibration tables. The
 * constructor builds a new ChannelConfig from the one passed in and wires the events. On Load the
 * port, model and display lists are bound and the tables set up, then SetDisplayValues fills the
 * controls from Channel and EnableControls greys out what the chosen model does not allow. Each
 * combo change and each radio change re-runs EnableControls. On OK, Validation must pass before
 * GetDisplayValues writes the controls back into Channel; otherwise the dialog stays open, and the
 * caller reads the result from Channel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Forms
{
    /// <summary>
    /// チャネル設定画面です。
    /// </summary>
    public partial class frmChannelSetting : Form {
		
		#region コンスタント

		/// <summary>
		/// 表示データ取得用のデータメンバーの指定に使用します。
		/// </summary>
		private const string DISPLAY_MEMBER = "Value";

		/// <summary>
		/// キーデータ取得用のデータメンバーの指定に使用します。
		/// </summary>
        private const string VALUE_MEMBER = "Key";
		
		#endregion

		#region プロパティ

		/// <summary>
        /// チャネルの設定を、取得、設定します。
		/// </summary>
		/// <value>設定値</value>
		/// <returns>設定値</returns>
        public MELTAVO.ChannelConfig Channel { get; private set; }

		/// <summary>
        /// 他のチャネルで使用されているポートを取得、設定します。
		/// </summary>
		/// <value>設定値</value>
		/// <returns>設定値</returns>
        public KeyValuePair<byte, string>[] UsedPorts { get; private set; }


		#endregion

		#region メンバー変数

		/// <summary>
		/// タイトル文字列のベースを保持します。
		/// </summary>
		private string _title_base = "";

        /// <summary>
        /// 以前のポート名を保持します。
        /// </summary>
        private string _previous_port = "";

        #endregion

        #region コンストラクタ

        /// <summary>
        /// チャネル設定画面のコンストラクタです。
        /// </summary>
        /// <param name="system">インスタンス</param>
        /// <param name="config">インスタンス</param>
        /// <param name="used_ports">使用されているポート(コレクション)</param>
        public frmChannelSetting(MELTAVO.SystemConfig system, MELTAVO.ChannelConfig config, KeyValuePair<byte, string>[] used_ports)
        {

			// InitializeComponent must come first: every later step reads or wires the controls it
			// creates, and the title read below is the one it applies from resources.
			InitializeComponent();

			// Applied right after the controls exist and before the title and the data are set.
			SetBaseFont(system.FontName, system.FontSize);

            // The form reads and writes only this new instance built from config, not config
            // itself; the caller gets the edited settings from Channel after the dialog closes
            // with OK.
            Channel = new MELTAVO.ChannelConfig(config);

            // Each pair maps a channel number (Key) to the port that channel uses (Value); the
            // Load handler uses it to hide ports taken by other channels.
            UsedPorts = used_ports;

			// The title from resources is kept and used as a format string, so any {0} in it is
			// replaced by the channel number below.
			_title_base = this.Text;

            Text = string.Format(_title_base, config.ChannelNumber);

            // Lists and tables are filled on Load rather than here, so that work runs once when
            // the form is about to be shown.
            Load += frmChannelSetting_Load;

            // Port and model changes re-run EnableControls, which decides enabling from the
            // model's value and the radio buttons.
            ddlbPort.SelectedValueChanged += ddlb_SelectedValueChanged;
            ddlbModel.SelectedValueChanged += ddlb_SelectedValueChanged;

            // Each radio group is wired so a change of selection re-runs EnableControls;
            // rbHumidOther is not in the list, yet choosing it still refreshes numHumid because
            // the button it replaces raises CheckedChanged when unchecked.
            rbTemperatureSensor1.CheckedChanged += rb_CheckedChanged;
            rbTemperatureSensor2.CheckedChanged += rb_CheckedChanged;
            rbTemperatureAverage.CheckedChanged += rb_CheckedChanged;
            rbTemperatureManual.CheckedChanged += rb_CheckedChanged;

            rbPressureSensor.CheckedChanged += rb_CheckedChanged;
            rbPressureManual.CheckedChanged += rb_CheckedChanged;

            rbAtmSensor.CheckedChanged += rb_CheckedChanged;
            rbAtmAux.CheckedChanged += rb_CheckedChanged;
            rbAtmManual.CheckedChanged += rb_CheckedChanged;

            rbStdTemp0.CheckedChanged += rb_CheckedChanged;
            rbStdTemp20.CheckedChanged += rb_CheckedChanged;
            rbStdTempOther.CheckedChanged += rb_CheckedChanged;

            rbStdPress1.CheckedChanged += rb_CheckedChanged;
            rbStdPressOther.CheckedChanged += rb_CheckedChanged;

            rbVaporizationYes.CheckedChanged += rb_CheckedChanged;
            rbVaporizationNo.CheckedChanged += rb_CheckedChanged;
            rbVaporizationManual.CheckedChanged += rb_CheckedChanged;

            rbHumid100.CheckedChanged += rb_CheckedChanged;
            rbHumid095.CheckedChanged += rb_CheckedChanged;
            rbHumid090.CheckedChanged += rb_CheckedChanged;

            // btnOk already carries DialogResult.OK from the designer; this handler runs before
            // the form closes and can cancel the close.
            btnOk.Click += btnOk_Click;
		}
		
		#endregion

		#region イベント処理

		/// <summary>
        /// フォームが読み込まれた際に発生します。
		/// </summary>
		private void frmChannelSetting_Load(object sender, EventArgs e) {

            // Each available port is a pair whose Key is the port identifier, matched against
            // UsedPorts and returned as the combo's value, and whose Value is the text shown.
            var available_ports = MELTAVO.DeviceConfig.GetPortList();
            var list = new List<KeyValuePair<string, string>>();

            //使用できるポートの選択肢を作る。
            //他のチャネルで使用されているものは除外する。
            //但し、現在チャネルで使用されているものは含める。
            if (UsedPorts.Length == 0) {
                // With no used ports every available port is offered.
                list.AddRange(available_ports);
            } else {
                // A port is dropped only when a different channel holds it. E.g. UsedPorts
                // {(1,"COM3"),(2,"COM4")} for channel 2 with COM3, COM4, COM5 available: COM3 is
                // dropped, COM4 stays because channel 2 is this channel, COM5 stays.
                foreach (var port in available_ports) {
                    var found = false;
                    for (var i = 0; i < UsedPorts.Length; i++) {
                        if (port.Key == UsedPorts[i].Value) {
                            if (Channel.ChannelNumber != UsedPorts[i].Key) {
                                found = true;
                                // One other channel claiming the port is enough; further matches
                                // cannot change the result.
                                break;
                            }
                        }
                    }

                    if (!found) {
                        list.Add(port);
                    }
                }
            }


            // With no free port the combo gets no data source and stays empty, so its
            // SelectedValue is null and Validation later refuses OK.
            if (list.Count > 0) {
                // DISPLAY_MEMBER and VALUE_MEMBER name the pair's properties: Value is shown in
                // the list and Key comes back as SelectedValue.
                ddlbPort.DisplayMember = DISPLAY_MEMBER;
                ddlbPort.ValueMember = VALUE_MEMBER;
                ddlbPort.DataSource = list.ToArray();
            }

            // Model and display lists use the same Key/Value binding; an empty list leaves its
            // combo unbound.
            var used_models = MELTAVO.DeviceConfig.GetModelList();
            if (used_models.Length > 0) {
                ddlbModel.DisplayMember = DISPLAY_MEMBER;
                ddlbModel.ValueMember = VALUE_MEMBER;
                // ddlbModel's SelectedValue is the model ID string that EnableControls compares
                // with MODEL_ID_NONE and MODEL_ID_STF.
                ddlbModel.DataSource = used_models;
            }

            var used_display = MELTAVO.DeviceConfig.GetDisplayContentsList();
            if (used_display.Length > 0) {
                ddlbDisplay.DisplayMember = DISPLAY_MEMBER;
                ddlbDisplay.ValueMember = VALUE_MEMBER;
                // The display combo's keys are LcdContents values; GetDisplayValues unboxes
                // SelectedValue to that enum.
                ddlbDisplay.DataSource = used_display;
            }

            // Initialize runs before headers and formats are set, and all five tables are set up
            // before SetDisplayValues loads rows into them.
            cmDeviation.Initialize();
            //変換表の見出しを設定する。
            cmDeviation.IndexHeader = MELTAVO.Properties.Resources.CONVERT_INDEX;
            cmDeviation.KeyHeader = MELTAVO.Properties.Resources.CONVERT_FLOW;
            cmDeviation.ValueHeader = MELTAVO.Properties.Resources.CONVERT_DEVIATION;
            // Deviation keys are flow values shown with two decimals, matching the double keys
            // read back in GetDisplayValues.
            cmDeviation.KeyFormat = "N2";
            cmDeviation.ValueFormat = "N2";

            cmTemperature1.Initialize();
            cmTemperature1.IndexHeader = MELTAVO.Properties.Resources.CONVERT_INDEX;
            cmTemperature1.KeyHeader = MELTAVO.Properties.Resources.CONVERT_ADC;
            cmTemperature1.ValueHeader = MELTAVO.Properties.Resources.CONVERT_TEMPERATURE;
            // ADC keys are whole numbers (N0), matching the ushort keys the calibration tables
            // return.
            cmTemperature1.KeyFormat = "N0";
            cmTemperature1.ValueFormat = "N2";

            cmTemperature2.Initialize();
            cmTemperature2.IndexHeader = MELTAVO.Properties.Resources.CONVERT_INDEX;
            cmTemperature2.KeyHeader = MELTAVO.Properties.Resources.CONVERT_ADC;
            cmTemperature2.ValueHeader = MELTAVO.Properties.Resources.CONVERT_TEMPERATURE;
            cmTemperature2.KeyFormat = "N0";
            cmTemperature2.ValueFormat = "N2";

            cmPressure.Initialize();
            cmPressure.IndexHeader = MELTAVO.Properties.Resources.CONVERT_INDEX;
            cmPressure.KeyHeader = MELTAVO.Properties.Resources.CONVERT_ADC;
            cmPressure.ValueHeader = MELTAVO.Properties.Resources.CONVERT_PRESSURE;
            cmPressure.KeyFormat = "N0";
            // Pressure values get three decimals, like the pressure input boxes; temperatures and
            // aux amounts get two.
            cmPressure.ValueFormat = "N3";

            cmAux.Initialize();
            cmAux.IndexHeader = MELTAVO.Properties.Resources.CONVERT_INDEX;
            cmAux.KeyHeader = MELTAVO.Properties.Resources.CONVERT_ADC;
            cmAux.ValueHeader = MELTAVO.Properties.Resources.CONVERT_AMOUNT;
            cmAux.KeyFormat = "N0";
            cmAux.ValueFormat = "N2";

            // Order matters: SetDisplayValues loads the stored settings first, then EnableControls
            // applies the model's limits. Loading can re-check a sensor radio after earlier events
            // ran, so this last call is what forces manual choices and clears the sensor switches
            // for a model that allows no sensors.
            SetDisplayValues();
            EnableControls(true);
        }

        /// <summary>
        /// コンボボックスの値が変更された場合に発生します。
        /// </summary>
        private void ddlb_SelectedValueChanged(object sender, EventArgs e) {
            // Re-evaluates which inputs the selected model allows.
            EnableControls(true);
        }

        /// <summary>
        /// ラジオボタンの値が変更された場合に発生します。
        /// </summary>
        private void rb_CheckedChanged(object sender, EventArgs e) {
            // Fires for both the newly checked and the unchecked button of a group, so it can run
            // twice per click; EnableControls reaches the same state each time.
            EnableControls(true);
        }

		/// <summary>
        /// OKボタンがクリックされた際に発生します。
		/// </summary>
        private void btnOk_Click(object sender, EventArgs e) {
            // Settings reach Channel only when every check passes.
            if (Validation()) {
                GetDisplayValues();
            }
            else {
                // Clearing DialogResult cancels the close that btnOk's DialogResult.OK would
                // cause, keeping the dialog open on the faulty field.
                DialogResult = DialogResult.None;
            }
        }

		#endregion

        #region メソッド

        /// <summary>
        /// ベースとなるフォントを設定します。
        /// </summary>
        /// <param name="name">フォント名</param>
        /// <param name="size">フォントサイズ</param>
        private void SetBaseFont(string name, float size) {

            // Child controls that set no font of their own inherit this one.
            Font = new Font(name, size);
        }


        /// <summary>
        /// 入力制御の有効/無効を設定します。
        /// </summary>
        private void EnableControls(bool enabled) {

            // valid_port is true whenever a model other than MODEL_ID_NONE is selected; it gates
            // only the deviation table.
            var valid_port = (string)ddlbModel.SelectedValue != MELTAVO.DeviceConfig.MODEL_ID_NONE;

            // valid_model also excludes MODEL_ID_STF. So MODEL_ID_NONE disables both groups,
            // MODEL_ID_STF keeps the deviation table but disables display, sensors and calibration
            // tables, and any other model enables them all. Every call in this form passes enabled
            // as true.
            var valid_model = ((string)ddlbModel.SelectedValue != MELTAVO.DeviceConfig.MODEL_ID_STF) & valid_port;
            if (!valid_model) {
                // When the model allows no sensors the stored choices are overwritten, not only
                // greyed out: display set to None, each source forced to manual and each sensor
                // switch cleared, so GetDisplayValues saves these values.
                ddlbDisplay.SelectedValue = MELTAVO.DeviceConfig.LcdContents.None;

                // Checking these raises CheckedChanged and re-enters this method; the nested call
                // sees the same model and finds these already set, so the recursion stops.
                rbTemperatureManual.Checked = true;
                rbPressureManual.Checked = true;
                rbAtmManual.Checked = true;

                chkTemperature1.Checked = false;
                chkTemperature2.Checked = false;
                chkPressure.Checked = false;
                chkAux.Checked = false;
                chkAtm.Checked = false;
            }

            //プローブの場合は後段測定部に関する指示をさせない。

            lblDisplay.Enabled = enabled && valid_model;
            ddlbDisplay.Enabled = enabled && valid_model;

            // Controls tied to the device's own sensors follow valid_model as well as enabled.
            rbTemperatureSensor1.Enabled = enabled && valid_model;
            rbTemperatureSensor2.Enabled = enabled && valid_model;
            rbTemperatureAverage.Enabled = enabled && valid_model;
            // Manual stays selectable for every model because it is the choice forced above.
            rbTemperatureManual.Enabled = enabled;

            // Each numeric box and its unit label are live only while its group's manual or other
            // button is checked.
            numTemperature.Enabled = enabled && rbTemperatureManual.Checked;
            lblTemperatureUnit.Enabled = enabled && rbTemperatureManual.Checked;

            rbPressureSensor.Enabled = enabled && valid_model;
            rbPressureManual.Enabled = enabled;

            numPressure.Enabled = enabled && rbPressureManual.Checked;
            lblPressureUnit.Enabled = enabled && rbPressureManual.Checked;

            rbAtmSensor.Enabled = enabled && valid_model;
            rbAtmAux.Enabled = enabled && valid_model;
            rbAtmManual.Enabled = enabled;

            numAtm.Enabled = enabled && rbAtmManual.Checked;
            lblAtmUnit.Enabled = enabled && rbAtmManual.Checked;

            // Standard temperature and pressure, vaporization, humidity and gas density do not
            // depend on the model.
            rbStdTemp0.Enabled = enabled;
            rbStdTemp20.Enabled = enabled;
            rbStdTempOther.Enabled = enabled;

            numStdTemp.Enabled = enabled && rbStdTempOther.Checked;
            lblStdTempUnit.Enabled = enabled && rbStdTempOther.Checked;

            rbStdPress1.Enabled = enabled;
            rbStdPressOther.Enabled = enabled;

            numStdPress.Enabled = enabled && rbStdPressOther.Checked;
            lblStdPressUnit.Enabled = enabled && rbStdPressOther.Checked;

            rbVaporizationYes.Enabled = enabled;
            rbVaporizationNo.Enabled = enabled;
            rbVaporizationManual.Enabled = enabled;

            numVaporization.Enabled = enabled && rbVaporizationManual.Checked;
            lblVaporizationUnit.Enabled = enabled && rbVaporizationManual.Checked;

            rbHumid100.Enabled = enabled;
            rbHumid095.Enabled = enabled;
            rbHumid090.Enabled = enabled;
            rbHumidOther.Enabled = enabled;

            // numHumid has no unit label to toggle.
            numHumid.Enabled = enabled && rbHumidOther.Checked;

            numGasDensity.Enabled = enabled;
            lblGasDensityUnit.Enabled = enabled;

            chkTemperature1.Enabled = enabled && valid_model;
            chkTemperature2.Enabled = enabled && valid_model;
            chkPressure.Enabled = enabled && valid_model;
            chkAux.Enabled = enabled && valid_model;
            chkAtm.Enabled = enabled && valid_model;

            // The deviation table uses valid_port, so it stays editable for MODEL_ID_STF, while
            // the four calibration tables need valid_model.
            cmDeviation.Enabled = enabled && valid_port;
            cmTemperature1.Enabled = enabled && valid_model;
            cmTemperature2.Enabled = enabled && valid_model;
            cmPressure.Enabled = enabled && valid_model;
            cmAux.Enabled = enabled && valid_model;
        }

		/// <summary>
		/// 入力データを検証し、エラーがあったら詳細メッセージを提示します。
		/// </summary>
        private bool Validation() {

            // Checks run in a fixed order and stop at the first failure, which selects the tab
            // holding the bad input, focuses it and shows a warning; only one problem is reported
            // per OK click.
            if (!MELTAVO.RecordConfig.ValidationSheetname(txtName.Text)) {
                tabMain.SelectedTab = tpDevice;
                txtName.Focus();
                txtName.SelectAll();

                var sb = new StringBuilder();
                sb.Append(MELTAVO.Properties.Resources.CONFIG_ERROR_INVALID_CHAR);
                sb.Append(Environment.NewLine);
                // The message lists the characters in INVALID_SHEET_NAME_CHARS between the two
                // resource texts.
                sb.Append(ComExcel.XLApplication.INVALID_SHEET_NAME_CHARS);
                sb.Append(MELTAVO.Properties.Resources.CONFIG_ERROR_CAN_NOT_BE_USED);

                MessageBox.Show(sb.ToString(), Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            // Null means no port is selected, e.g. when every port is taken by other channels and
            // the list stayed empty.
            if (ddlbPort.SelectedValue == null) {
                tabMain.SelectedTab = tpDevice;
                ddlbPort.Focus();

                var sb = new StringBuilder();
                sb.Append(MELTAVO.Properties.Resources.CONFIG_ERROR_NONEXISTENT_PORT);
                sb.Append(Environment.NewLine);
                // Channel.Device.Port still holds the port loaded into the dialog, because nothing
                // is written back before validation passes.
                sb.Append(Channel.Device.Port);
                sb.Append(MELTAVO.Properties.Resources.CONFIG_ERROR_NOT_EXIST);

                MessageBox.Show(sb.ToString(), Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

			int index;
            // SearchDuplicateKey returns INDEX_NONE when keys are unique, otherwise an index that
            // SelectKey then highlights.
            index = cmDeviation.SearchDuplicateKey();
            if (index != ConvertMap.INDEX_NONE) {
                tabMain.SelectedTab = tpDeviationCorrection;

                cmDeviation.SelectKey(index);

                var emsg = new StringBuilder();
                emsg.Append(MELTAVO.Properties.Resources.CONFIG_ERROR_DUPLICATE_KEY);

                MessageBox.Show(emsg.ToString(), Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            // Tables are checked whether enabled or not, so duplicates in a greyed-out table still
            // block OK.
            index = cmTemperature1.SearchDuplicateKey();
            if (index != ConvertMap.INDEX_NONE) {
                // Calibration tables sit in a nested tab control, so both the outer and the inner
                // tab are switched.
                tabMain.SelectedTab = tpCalibration;
                tabCalibration.SelectedTab = tpTemperature1;

                cmTemperature1.SelectKey(index);

                var emsg = new StringBuilder();
                emsg.Append(MELTAVO.Properties.Resources.CONFIG_ERROR_DUPLICATE_KEY);

                MessageBox.Show(emsg.ToString(), Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            index = cmTemperature2.SearchDuplicateKey();
            if (index != ConvertMap.INDEX_NONE) {
                tabMain.SelectedTab = tpCalibration;
                tabCalibration.SelectedTab = tpTemperature2;

                cmTemperature2.SelectKey(index);

                var emsg = new StringBuilder();
                emsg.Append(MELTAVO.Properties.Resources.CONFIG_ERROR_DUPLICATE_KEY);

                MessageBox.Show(emsg.ToString(), Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            index = cmPressure.SearchDuplicateKey();
            if (index != ConvertMap.INDEX_NONE) {
                tabMain.SelectedTab = tpCalibration;
                tabCalibration.SelectedTab = tpPressure;

                cmPressure.SelectKey(index);

                var emsg = new StringBuilder();
                emsg.Append(MELTAVO.Properties.Resources.CONFIG_ERROR_DUPLICATE_KEY);

                MessageBox.Show(emsg.ToString(), Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            index = cmAux.SearchDuplicateKey();
            if (index != ConvertMap.INDEX_NONE) {
                tabMain.SelectedTab = tpCalibration;
                tabCalibration.SelectedTab = tpAux;

                cmAux.SelectKey(index);

                var emsg = new StringBuilder();
                emsg.Append(MELTAVO.Properties.Resources.CONFIG_ERROR_DUPLICATE_KEY);

                MessageBox.Show(emsg.ToString(), Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            // Reaching here means the name and port are accepted and all five tables have unique
            // keys.
            return true;

		}

		/// <summary>
        /// 画面の表示値を取得し、インスタンスにセットします。
		/// </summary>
		private void GetDisplayValues() {
            // Called only after Validation passes; it writes every control into Channel,
            // overwriting each field the dialog shows.
            if (Channel != null) {
                Channel.Name = txtName.Text;
                // SelectedValue is the Key of the chosen port pair.
                Channel.Device.Port = (string)ddlbPort.SelectedValue;
                // With no port selected the port loaded by SetDisplayValues is kept, or an empty
                // string if that was null, so Port never ends up null.
                if (Channel.Device.Port == null) {
                    if (_previous_port == null) {
                        Channel.Device.Port = "";
                    }
                    else {
                        Channel.Device.Port = _previous_port;
                    }
                }
                Channel.Device.ModelId = (string)ddlbModel.SelectedValue;
                // The unbox needs a selected item whose key is an LcdContents value.
                Channel.Device.DisplayContentsId = (MELTAVO.DeviceConfig.LcdContents)ddlbDisplay.SelectedValue;

                // The numeric value is saved whatever the radio choice, so a manual value survives
                // a switch to sensor and back.
                Channel.Condition.TemperatureValue = numTemperature.Value;
                if (rbTemperatureSensor1.Checked) {
                    Channel.Condition.TemperatureId = MELTAVO.CorrectionConditionConfig.TempAcquisition.Sensor1;
                }
                else if (rbTemperatureSensor2.Checked) {
                    Channel.Condition.TemperatureId = MELTAVO.CorrectionConditionConfig.TempAcquisition.Sensor2;
                }
                else if (rbTemperatureAverage.Checked) {
                    Channel.Condition.TemperatureId = MELTAVO.CorrectionConditionConfig.TempAcquisition.Average;
                }
                else {
                    // Manual maps to None; SetDisplayValues maps None, and any other unlisted ID,
                    // back to manual.
                    Channel.Condition.TemperatureId = MELTAVO.CorrectionConditionConfig.TempAcquisition.None;
                }

                Channel.Condition.PressureValue = numPressure.Value;
                if (rbPressureSensor.Checked) {
                    Channel.Condition.PressureId = MELTAVO.CorrectionConditionConfig.PressAcquisition.Sensor;
                }
                else {
                    Channel.Condition.PressureId = MELTAVO.CorrectionConditionConfig.PressAcquisition.None;
                }

                Channel.Condition.AtmosphericValue = numAtm.Value;
                if (rbAtmSensor.Checked) {
                    Channel.Condition.AtmosphericId = MELTAVO.CorrectionConditionConfig.AtmAcquisition.Sensor;
                }
                else if (rbAtmAux.Checked) {
                    Channel.Condition.AtmosphericId = MELTAVO.CorrectionConditionConfig.AtmAcquisition.Aux;
                }
                else {
                    Channel.Condition.AtmosphericId = MELTAVO.CorrectionConditionConfig.AtmAcquisition.None;
                }

                Channel.Condition.StdTempValue = numStdTemp.Value;
                if (rbStdTemp0.Checked) {
                    Channel.Condition.StdTempId = MELTAVO.CorrectionConditionConfig.StdTempAcquisition.Celsius_00;
                }
                else if (rbStdTemp20.Checked) {
                    Channel.Condition.StdTempId = MELTAVO.CorrectionConditionConfig.StdTempAcquisition.Celsius_20;
                }
                else {
                    // The other button is stored as None, with numStdTemp's value held in
                    // StdTempValue.
                    Channel.Condition.StdTempId = MELTAVO.CorrectionConditionConfig.StdTempAcquisition.None;
                }

                Channel.Condition.StdPressValue = numStdPress.Value;
                if (rbStdPress1.Checked) {
                    Channel.Condition.StdPressId = MELTAVO.CorrectionConditionConfig.StdPressAcquisition.Atm_1;
                }
                else {
                    Channel.Condition.StdPressId = MELTAVO.CorrectionConditionConfig.StdPressAcquisition.None;
                }

                Channel.Condition.VaporizationValue = numVaporization.Value;
                if (rbVaporizationYes.Checked) {
                    Channel.Condition.VaporizationId = MELTAVO.CorrectionConditionConfig.VaporizationCorrection.Enable;
                }
                else if (rbVaporizationNo.Checked) {
                    Channel.Condition.VaporizationId = MELTAVO.CorrectionConditionConfig.VaporizationCorrection.Disable;
                }
                else {
                    // rbVaporizationManual maps to None.
                    Channel.Condition.VaporizationId = MELTAVO.CorrectionConditionConfig.VaporizationCorrection.None;
                }

                Channel.Condition.HumidityValue = numHumid.Value;
                if (rbHumid100.Checked) {
                    Channel.Condition.HumidityId = MELTAVO.CorrectionConditionConfig.HumidityCorrection.Factor_100;
                }
                else if (rbHumid095.Checked) {
                    Channel.Condition.HumidityId = MELTAVO.CorrectionConditionConfig.HumidityCorrection.Factor_095;
                }
                else if (rbHumid090.Checked) {
                    Channel.Condition.HumidityId = MELTAVO.CorrectionConditionConfig.HumidityCorrection.Factor_090;
                }
                else {
                    Channel.Condition.HumidityId = MELTAVO.CorrectionConditionConfig.HumidityCorrection.None;
                }

                // Gas density has no radio choice; the box value is saved directly.
                Channel.Condition.GasDensityValue = numGasDensity.Value;

                // Switches are saved as shown; EnableControls has already cleared them for models
                // without sensors.
                Channel.Switch.EnableTemperature1Sensor = chkTemperature1.Checked;
                Channel.Switch.EnableTemperature2Sensor = chkTemperature2.Checked;
                Channel.Switch.EnablePressureSensor = chkPressure.Checked;
                Channel.Switch.EnableAuxSensor = chkAux.Checked;
                Channel.Switch.EnableAtmospericSensor = chkAtm.Checked;

                KeyValuePair<double, double>[] items;

                //変換リストを取得
                cmDeviation.GetDisplayValues(out items);
                // Deviation rows come back as double key/value pairs, keyed by flow.
                Channel.Deviation.Deviations = items;

                KeyValuePair<ushort, double>[] adc_items;

                //変換リストを取得
                cmTemperature1.GetDisplayValues(out adc_items);
                // Calibration rows use ushort ADC keys; the same array variable is reused, each
                // out call replacing it.
                Channel.Convert.Temperature1 = adc_items;

                cmTemperature2.GetDisplayValues(out adc_items);
                Channel.Convert.Temperature2 = adc_items;

                cmPressure.GetDisplayValues(out adc_items);
                Channel.Convert.Pressure = adc_items;

                cmAux.GetDisplayValues(out adc_items);
                Channel.Convert.Aux = adc_items;
            }
        }

		/// <summary>
		/// インスタンスの設定値を画面に表示します。
		/// </summary>
		private void SetDisplayValues() {
            // Fills controls from Channel; called once from Load after the lists are bound, since
            // selecting by value needs the data sources in place.
            if (Channel != null) {
                txtName.Text = Channel.Name;
                ddlbPort.SelectedValue = Channel.Device.Port;
                // Setting the model raises SelectedValueChanged, so EnableControls runs here while
                // the radios still hold their earlier states; Load calls it again afterwards.
                ddlbModel.SelectedValue = Channel.Device.ModelId;
                ddlbDisplay.SelectedValue = Channel.Device.DisplayContentsId;

                // The stored port is taken from Channel, not from the combo, so GetDisplayValues
                // can fall back to it even if that port is not in the list.
                _previous_port = Channel.Device.Port;

                // Each group loads its numeric value first, then checks one radio; checking raises
                // CheckedChanged and updates which boxes are enabled.
                numTemperature.Value = Channel.Condition.TemperatureValue;

                switch (Channel.Condition.TemperatureId) {
                    case MELTAVO.CorrectionConditionConfig.TempAcquisition.Sensor1:
                        rbTemperatureSensor1.Checked = true;
                        break;
                    case MELTAVO.CorrectionConditionConfig.TempAcquisition.Sensor2:
                        rbTemperatureSensor2.Checked = true;
                        break;
                    case MELTAVO.CorrectionConditionConfig.TempAcquisition.Average:
                        rbTemperatureAverage.Checked = true;
                        break;
                    // Any ID not listed, including None, selects manual, matching GetDisplayValues
                    // which stores manual as None.
                    default:
                        rbTemperatureManual.Checked = true;
                        break;
                }

                numPressure.Value = Channel.Condition.PressureValue;

                if (Channel.Condition.PressureId == MELTAVO.CorrectionConditionConfig.PressAcquisition.Sensor) {
                    rbPressureSensor.Checked = true;
                }
                else {
                    rbPressureManual.Checked = true;
                }

                numAtm.Value = Channel.Condition.AtmosphericValue;

                switch (Channel.Condition.AtmosphericId) {
                    case MELTAVO.CorrectionConditionConfig.AtmAcquisition.Sensor:
                        rbAtmSensor.Checked = true;
                        break;
                    case MELTAVO.CorrectionConditionConfig.AtmAcquisition.Aux:
                        rbAtmAux.Checked = true;
                        break;
                    default:
                        rbAtmManual.Checked = true;
                        break;
                }

                numStdTemp.Value = Channel.Condition.StdTempValue;

                switch (Channel.Condition.StdTempId) {
                    case MELTAVO.CorrectionConditionConfig.StdTempAcquisition.Celsius_00:
                        rbStdTemp0.Checked = true;
                        break;
                    case MELTAVO.CorrectionConditionConfig.StdTempAcquisition.Celsius_20:
                        rbStdTemp20.Checked = true;
                        break;
                    default:
                        rbStdTempOther.Checked = true;
                        break;
                }

                numStdPress.Value = Channel.Condition.StdPressValue;

                // Only Atm_1 selects the fixed button; anything else shows the custom value.
                if (Channel.Condition.StdPressId == MELTAVO.CorrectionConditionConfig.StdPressAcquisition.Atm_1) {
                    rbStdPress1.Checked = true;
                }
                else {
                    rbStdPressOther.Checked = true;
                }

                numVaporization.Value = Channel.Condition.VaporizationValue;
                switch (Channel.Condition.VaporizationId) {
                    case MELTAVO.CorrectionConditionConfig.VaporizationCorrection.Enable:
                        rbVaporizationYes.Checked = true;
                        break;
                    case MELTAVO.CorrectionConditionConfig.VaporizationCorrection.Disable:
                        rbVaporizationNo.Checked = true;
                        break;
                    default:
                        rbVaporizationManual.Checked = true;
                        break;
                }

                numHumid.Value = Channel.Condition.HumidityValue;
                switch (Channel.Condition.HumidityId) {
                    case MELTAVO.CorrectionConditionConfig.HumidityCorrection.Factor_100:
                        rbHumid100.Checked = true;
                        break;
                    case MELTAVO.CorrectionConditionConfig.HumidityCorrection.Factor_095:
                        rbHumid095.Checked = true;
                        break;
                    case MELTAVO.CorrectionConditionConfig.HumidityCorrection.Factor_090:
                        rbHumid090.Checked = true;
                        break;
                    default:
                        rbHumidOther.Checked = true;
                        break;
                }

                numGasDensity.Value = Channel.Condition.GasDensityValue;

                // Switches are loaded as stored; the EnableControls call after loading clears them
                // if the model allows no sensors.
                chkTemperature1.Checked = Channel.Switch.EnableTemperature1Sensor;
                chkTemperature2.Checked = Channel.Switch.EnableTemperature2Sensor;
                chkPressure.Checked = Channel.Switch.EnablePressureSensor;
                chkAux.Checked = Channel.Switch.EnableAuxSensor;
                chkAtm.Checked = Channel.Switch.EnableAtmospericSensor;


                //変換リストを表示
                cmDeviation.SetDisplayValues(Channel.Deviation.Deviations);

                // The four calibration tables get the ADC arrays; the formats set on Load decide
                // how keys and values are shown.
                cmTemperature1.SetDisplayValues(Channel.Convert.Temperature1);

                cmTemperature2.SetDisplayValues(Channel.Convert.Temperature2);
                cmPressure.SetDisplayValues(Channel.Convert.Pressure);
                cmAux.SetDisplayValues(Channel.Convert.Aux);
            }

        }

		#endregion

	}

}
