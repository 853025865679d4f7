/*
 * Edits a private copy of a GeneralConfig in a modal dialog. The constructor applies the
 * configured base font, copies the config into General, locks two fields and wires the events.
 * Load binds the drop-down lists, pushes the copy into the controls with SetDisplayValues, then
 * sets enabled states with EnableControls. While the user edits, click handlers keep the
 * correction checkboxes consistent and LostFocus handlers raise each chart scale's interval floor.
 * OK runs Validation; on success GetDisplayValues writes the controls back into General, and on
 * failure DialogResult is reset to None so the dialog stays open.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

using ComExcel;
using global::MELTAVO;
using MELTAVO.Properties;

namespace Forms
{
    public partial class frmGeneralSetting : Form
    {
        /// <summary>
        /// Divisor for a chart scale's span when deriving the smallest allowed tick interval; for
        /// example, min 0 and max 100 give a floor of 100 / 20 = 5, so a scale has at most 20
        /// divisions.
        /// </summary>
        private const int MAXIMUM_DIVISION = 20;
        /// <summary>
        /// The combo boxes are bound to KeyValuePair arrays: the string Value is shown and the enum
        /// Key comes back as SelectedValue, which GetDisplayValues casts straight to the enum type.
        /// </summary>
        private const string DISPLAY_MEMBER = "Value";
        private const string VALUE_MEMBER = "Key";

        /// <summary>
        /// 一般設定
        /// </summary>
        public GeneralConfig General { get; private set; }

        /// <summary>
        /// 直前のベースフォント名
        /// </summary>
        private string _previous_fontname = "";

        /// <summary>
        /// 一般設定のクローンを作成する場合
        /// </summary>
        /// <param name="config">一般設定</param>
        public frmGeneralSetting(GeneralConfig config)
        {
            // Must run first, because every control used below is created here.
            this.InitializeComponent();

            //  基本フォント
            //    フォント名
            //    フォントサイズ
            this.SetBaseFont(
                                  config.System.FontName
                                , config.System.FontSize);

            // 一般設定のコピーを保持しておく。
            this.General = new GeneralConfig(config);

            // 常に参照のみ
            this.txtOutputFolder.ReadOnly = true;
            // Together with ReadOnly this keeps the folder path out of the tab order, so the path
            // can only change through the Browse dialog.
            this.txtOutputFolder.TabStop = false;

            // 常に参照のみ
            this.numNumberOfChannels.ReadOnly = true;
            // The channel count is shown but can't be edited; GetDisplayValues still writes back
            // whatever SetDisplayValues loaded.
            this.numNumberOfChannels.TabStop = false;

            // イベントの接続
            this.Load += new EventHandler(this.frmGeneralSetting_Load);
            // Handlers are attached here in code rather than in the designer file.
            this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
            this.chkAutomaticLogging.Click += new EventHandler(this.chkAutomaticLogging_Click);
            // All five correction controls share one handler, so the same rules in UpdateCheckMark
            // and EnableControls run whichever control was clicked.
            this.rbCorrectionFlow.Click += new EventHandler(this.correctionItem_Click);
            this.rbActualFlow.Click += new EventHandler(this.correctionItem_Click);
            this.chkTemperature.Click += new EventHandler(this.correctionItem_Click);
            this.chkPressure.Click += new EventHandler(this.correctionItem_Click);
            this.chkAtmospheric.Click += new EventHandler(this.correctionItem_Click);
            // Each minimum and maximum box of the four chart scales recomputes the interval floor
            // for its own scale when focus leaves it.
            this.numInstMinimum.LostFocus += new EventHandler(this.numInstMinimum_LostFocus);
            this.numInstMaximum.LostFocus += new EventHandler(this.numInstMaximum_LostFocus);
            this.numTotalMinimum.LostFocus += new EventHandler(this.numTotalMinimum_LostFocus);
            this.numTotalMaximum.LostFocus += new EventHandler(this.numTotalMaximum_LostFocus);
            this.numTempMinimum.LostFocus += new EventHandler(this.numTempMinimum_LostFocus);
            this.numTempMaximum.LostFocus += new EventHandler(this.numTempMaximum_LostFocus);
            this.numPressMinimum.LostFocus += new EventHandler(this.numPressMinimum_LostFocus);
            this.numPressMaximum.LostFocus += new EventHandler(this.numPressMaximum_LostFocus);
            this.chkAutomaticRange.Click += new EventHandler(this.chkAutomaticRange_Click);
            // The designer gives btnOk DialogResult.OK, so the form closes after this Click
            // handler unless the handler sets DialogResult back to None.
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
        }
        #region Events

        /// <summary>
        /// 画面の初期化処理
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void frmGeneralSetting_Load(object sender, EventArgs e)
        {
            // システムタブは表示しない。
            this.tabMain.TabPages.RemoveByKey("tpSystem");

            // These controls are only hidden: the maximum-points list is still bound, and both
            // values still round-trip through SetDisplayValues and GetDisplayValues.
            this.lblMaximumPoints.Visible = false;
            this.ddlbMaximumPoints.Visible = false;
            this.chkAutomaticRange.Visible = false;

            // 出力方法リスト初期化
            KeyValuePair<RecordConfig.OutputMethod, string>[] outputMethods = RecordConfig.GetOutputMethodList();
            // On an empty list the combo box is left unbound instead of receiving an empty data
            // source.
            if (0 < outputMethods.Length)
            {
                // DisplayMember and ValueMember are set before DataSource, so the binding uses
                // them from the moment the list is attached.
                this.ddlbOutputMethod.DisplayMember = DISPLAY_MEMBER;
                this.ddlbOutputMethod.ValueMember = VALUE_MEMBER;
                this.ddlbOutputMethod.DataSource = outputMethods;
            }

            // 記録周期リスト初期化
            KeyValuePair<RecordConfig.RecordCycle, string>[] recordCycles = RecordConfig.GetRecordCycleList();
            if (0 < recordCycles.Length)
            {
                // Same binding pattern as the output-method list, keyed by the record-cycle enum.
                this.ddlbRecordCycle.DisplayMember = DISPLAY_MEMBER;
                this.ddlbRecordCycle.ValueMember = VALUE_MEMBER;
                this.ddlbRecordCycle.DataSource = recordCycles;
            }

            // チャートの時間範囲リスト初期化
            KeyValuePair<ChartConfig.TimeRange, string>[] timeRanges = ChartConfig.GetTimeRangeList();
            if (0 < timeRanges.Length)
            {
                // Same binding pattern, keyed by the chart time-range enum.
                this.ddlbTimeRange.DisplayMember = DISPLAY_MEMBER;
                this.ddlbTimeRange.ValueMember = VALUE_MEMBER;
                this.ddlbTimeRange.DataSource = timeRanges;
            }

            // チャートの最大表示点数リスト初期化
            KeyValuePair<ChartConfig.MaximumPoints, string>[] maximumPoints = ChartConfig.GetMaximumPointsList();
            if (0 < maximumPoints.Length)
            {
                // Bound even though the control is hidden, so its SelectedValue still carries the
                // stored value.
                this.ddlbMaximumPoints.DisplayMember = DISPLAY_MEMBER;
                this.ddlbMaximumPoints.ValueMember = VALUE_MEMBER;
                this.ddlbMaximumPoints.DataSource = maximumPoints;
            }

            //
            // 一般設定の値をコントロールへと設定する。
            //
            SetDisplayValues();

            //
            // 各チェックボックスの値に基づいてコントロールを有効/無効にする。
            //
            this.EnableControls(true);
        }

        /// <summary>
        /// ブラウザの起動を要求された場合の処理
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            // The using block disposes the dialog once it closes.
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                // 説明
                dialog.Description = Resources.CONFIG_MESSAGE_SELECT_FOLDER;

                // 初期フォルダ
                dialog.SelectedPath = txtOutputFolder.Text;

                // [新しいフォルダの作成] ボタンの表示
                dialog.ShowNewFolderButton = true;

                // Passing this makes the settings form the owner, so the browser stays modal over
                // it.
                DialogResult result = dialog.ShowDialog(this);

                // The folder text is replaced only on OK; cancelling the browser leaves the
                // current path untouched.
                if (result == DialogResult.OK)
                {
                    txtOutputFolder.Text = dialog.SelectedPath;
                }
            }
        }

        /// <summary>
        /// 自動記録のチェックボックスのチェック状態が
        /// 変更された場合の処理
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void chkAutomaticLogging_Click(object sender, EventArgs e)
        {
            // チェック状態により有効無効を切り替え
            this.EnableControls(true);
        }

        /// <summary>
        /// 表示対象の値のラジオボタンや
        /// その値に加えて適用する補正値のチェックボックスの
        /// チェック状態が変更された場合の処理
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void correctionItem_Click(object sender, EventArgs e)
        {
            // 補正値適用区分の状態を変更する。
            this.UpdateCheckMark();

            // チェック状態により有効無効を切り替え
            this.EnableControls(true);
        }

        /// <summary>
        /// チャートの瞬時値の目盛間隔を最小値に設定する。
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void numInstMinimum_LostFocus(object sender, EventArgs e)
        {
            // Math.Abs makes the result the same even if min and max are still inverted before
            // Validation swaps them; for example, max 10 and min 0 give |10 - 0| / 20 = 0.5, and
            // equal values give a floor of 0.
            double interval = Math.Abs(
                                (   this.numInstMaximum.Value
                                  - this.numInstMinimum.Value) / MAXIMUM_DIVISION);

            // Only the floor changes, replacing the designer minimum of 0.01; the interval's
            // current Value is not touched here.
            this.numInstInterval.MinValue = interval;
        }

        /// <summary>
        /// チャートの瞬時値の目盛間隔を最小値に設定する。
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void numInstMaximum_LostFocus(object sender, EventArgs e)
        {
            // Same formula as the minimum handler, so leaving either box gives the same floor.
            double interval = Math.Abs(
                                (   this.numInstMaximum.Value
                                  - this.numInstMinimum.Value) / MAXIMUM_DIVISION);

            this.numInstInterval.MinValue = interval;
        }

        /// <summary>
        /// チャートの積算値の目盛間隔を最小値に設定する。
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void numTotalMinimum_LostFocus(object sender, EventArgs e)
        {
            // Example for the totalizing scale: min 0 and max 10 give a floor of 0.5.
            double interval = Math.Abs(
                                (   this.numTotalMaximum.Value
                                  - this.numTotalMinimum.Value) / MAXIMUM_DIVISION);

            this.numTotalInterval.MinValue = interval;
        }

        /// <summary>
        /// チャートの積算値の目盛間隔を最小値に設定する。
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void numTotalMaximum_LostFocus(object sender, EventArgs e)
        {
            // Mirrors the totalizing minimum handler.
            double interval = Math.Abs(
                                (   this.numTotalMaximum.Value
                                  - this.numTotalMinimum.Value) / MAXIMUM_DIVISION);

            this.numTotalInterval.MinValue = interval;
        }

        /// <summary>
        /// チャートの温度の目盛間隔を最小値に設定する。
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void numTempMinimum_LostFocus(object sender, EventArgs e)
        {
            // Example for the temperature scale: min -100 and max 100 give 200 / 20 = 10.
            double interval = Math.Abs(
                                (   this.numTempMaximum.Value
                                  - this.numTempMinimum.Value) / MAXIMUM_DIVISION);

            this.numTempInterval.MinValue = interval;
        }

        /// <summary>
        /// チャートの温度の目盛間隔を最小値に設定する。
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void numTempMaximum_LostFocus(object sender, EventArgs e)
        {
            // Mirrors the temperature minimum handler.
            double interval = Math.Abs(
                                (   this.numTempMaximum.Value
                                  - this.numTempMinimum.Value) / MAXIMUM_DIVISION);

            this.numTempInterval.MinValue = interval;
        }

        /// <summary>
        /// チャートの圧力の目盛間隔を最小値に設定する。
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void numPressMinimum_LostFocus(object sender, EventArgs e)
        {
            // Example for the pressure scale: min -1000 and max 1000 give 2000 / 20 = 100.
            double interval = Math.Abs(
                                (   this.numPressMaximum.Value
                                  - this.numPressMinimum.Value) / MAXIMUM_DIVISION);

            this.numPressInterval.MinValue = interval;
        }

        /// <summary>
        /// チャートの圧力の目盛間隔を最小値に設定する。
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void numPressMaximum_LostFocus(object sender, EventArgs e)
        {
            // Mirrors the pressure minimum handler.
            double interval = Math.Abs(
                                (   this.numPressMaximum.Value
                                  - this.numPressMinimum.Value) / MAXIMUM_DIVISION);

            this.numPressInterval.MinValue = interval;
        }

        /// <summary>
        /// チャートの最大値や最小値の自動設定を行うかどうか
        /// のチェック状態が変更された場合の処理
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void chkAutomaticRange_Click(object sender, EventArgs e)
        {
            // チェック状態により有効無効を切り替え
            this.EnableControls(true);
        }

        /// <summary>
        /// OKが押された場合の処理
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // 入力値が正常かどうかをチェックする。
            if (this.Validation())
            {
                // 入力値を一般設定に登録する。
                this.GetDisplayValues();
            }
            else
            {
                // 画面を閉じさせない場合は
                // DialogResult.Noneをセットしておく
                this.DialogResult = DialogResult.None;
            }
        }
        #endregion Events

        #region Methods

        /// <summary>
        /// 基本フォントの初期化を行う。
        /// </summary>
        /// <param name="name">名前</param>
        /// <param name="size">サイズ</param>
        private void SetBaseFont(string name, float size)
        {
            // Child controls that do not set their own font inherit this one, and the form's
            // AutoScaleMode.Font scales the layout against it; the constructor calls this right
            // after InitializeComponent.
            this.Font = new Font(name, size);
        }

        /// <summary>
        /// 有効/無効を切り替える。
        /// </summary>
        /// <param name="enabled">有効ならtrue</param>
        private void EnableControls(bool enabled)
        {
            // Each result combines the argument with the live checkbox state; every call shown
            // passes true, so in practice the checkboxes alone decide.
            this.lblNumberOfRecords.Enabled = enabled && this.chkAutomaticLogging.Checked;
            this.numNumberOfRecords.Enabled = enabled && this.chkAutomaticLogging.Checked;
            // The correction group and its checkboxes are all disabled whenever actual flow is
            // selected instead of corrected flow.
            this.grpCorrectionItems.Enabled = enabled && this.rbCorrectionFlow.Checked;
            this.chkTemperature.Enabled = enabled && this.rbCorrectionFlow.Checked;
            this.chkPressure.Enabled = enabled && this.rbCorrectionFlow.Checked;
            // Atmospheric correction also needs pressure correction checked, which matches the
            // clearing rule in UpdateCheckMark.
            this.chkAtmospheric.Enabled = enabled && this.rbCorrectionFlow.Checked && this.chkPressure.Checked;

            // Automatic range disables only the min and max fields; the interval fields stay
            // editable.
            this.lblInstMinimum.Enabled = enabled && ! this.chkAutomaticRange.Checked;
            this.lblInstMaximum.Enabled = enabled && ! this.chkAutomaticRange.Checked;
            this.numInstMinimum.Enabled = enabled && ! this.chkAutomaticRange.Checked;
            this.numInstMaximum.Enabled = enabled && ! this.chkAutomaticRange.Checked;

            this.lblTotalMinimum.Enabled = enabled && ! this.chkAutomaticRange.Checked;
            this.lblTotalMaximum.Enabled = enabled && ! this.chkAutomaticRange.Checked;
            this.numTotalMinimum.Enabled = enabled && ! this.chkAutomaticRange.Checked;
            this.numTotalMaximum.Enabled = enabled && ! this.chkAutomaticRange.Checked;

            this.lblTempMinimum.Enabled = enabled && ! this.chkAutomaticRange.Checked;
            this.lblTempMaximum.Enabled = enabled && ! this.chkAutomaticRange.Checked;
            this.numTempMinimum.Enabled = enabled && ! this.chkAutomaticRange.Checked;
            this.numTempMaximum.Enabled = enabled && ! this.chkAutomaticRange.Checked;

            this.lblPressMinimum.Enabled = enabled && ! this.chkAutomaticRange.Checked;
            this.lblPressMaximum.Enabled = enabled && ! this.chkAutomaticRange.Checked;
            this.numPressMinimum.Enabled = enabled && ! this.chkAutomaticRange.Checked;
            this.numPressMaximum.Enabled = enabled && ! this.chkAutomaticRange.Checked;
        }

        /// <summary>
        /// <para>表示対象の値のラジオボタンや</para>
        /// <para>その値に加えて適用する補正値のチェックボックスの</para>
        /// チェック状態を実流量のとき補正値がオンにならないように更新する。
        /// </summary>
        private void UpdateCheckMark()
        {
            // Runs before EnableControls in correctionItem_Click, so the enabled states are
            // computed from the checkbox values already cleared here.
            if (this.rbActualFlow.Checked)
            {
                // 実流量の場合の処理
                this.chkTemperature.Checked = false;
                this.chkPressure.Checked = false;
                this.chkAtmospheric.Checked = false;
            }

            // A separate check, so atmospheric is cleared whenever pressure is off, in corrected
            // mode as well.
            if (!this.chkPressure.Checked)
            {
                this.chkAtmospheric.Checked = false;
            }
        }

        /// <summary>
        /// 入力値が正常かどうかをチェックする。
        /// </summary>
        /// <returns>正常ならtrue</returns>
        private bool Validation()
        {
            // チャートの最小値と最大値の関係を修正する。
            if (this.numInstMinimum.Value > this.numInstMaximum.Value)
            {
                // Swaps an inverted pair rather than rejecting it; for example, min 50 and max 10
                // become min 10 and max 50. The swap stays in the controls even if a later check
                // returns false.
                double temp = this.numInstMinimum.Value;

                this.numInstMinimum.Value = this.numInstMaximum.Value;
                this.numInstMaximum.Value = temp;
            }

            // Same swap for the totalizing scale.
            if (this.numTotalMinimum.Value > this.numTotalMaximum.Value)
            {
                double temp = this.numTotalMinimum.Value;

                this.numTotalMinimum.Value = this.numTotalMaximum.Value;
                this.numTotalMaximum.Value = temp;
            }

            // Same swap for the temperature scale.
            if (this.numTempMinimum.Value > this.numTempMaximum.Value)
            {
                double temp = this.numTempMinimum.Value;

                this.numTempMinimum.Value = this.numTempMaximum.Value;
                this.numTempMaximum.Value = temp;
            }

            // Same swap for the pressure scale.
            if (this.numPressMinimum.Value > this.numPressMaximum.Value)
            {
                double temp = this.numPressMinimum.Value;

                this.numPressMinimum.Value = this.numPressMaximum.Value;
                this.numPressMaximum.Value = temp;
            }

            // 正当な文字がつかわれているかどうか
            if (!RecordConfig.ValidationPath(this.txtOutputFolder.Text))
            {
                // 記録対象タブを表示する。
                this.tabMain.SelectedTab = this.tpRecord;
                // Focus goes to the read-only path box so the user can see which value was
                // rejected.
                this.txtOutputFolder.Focus();

                StringBuilder sb = new StringBuilder();
                // 違法な文字が使われています。
                sb.Append(Resources.CONFIG_ERROR_INVALID_CHAR);
                // The message is the error text, a line break, the characters
                // Path.GetInvalidPathChars reports, then a closing phrase.
                sb.Append(Environment.NewLine);

                // パスに使用できない文字
                sb.Append(Path.GetInvalidPathChars());
                sb.Append(Resources.CONFIG_ERROR_CAN_NOT_BE_USED);

                MessageBox.Show(
                              sb.ToString()
                            , this.Text
                            , MessageBoxButtons.OK
                            , MessageBoxIcon.Exclamation);

                // Checks stop at the first failure, in this order: path characters, folder
                // existence, file-name characters, book-name characters. Only one message is shown
                // per OK press.
                return false;
            }

            // Directory.Exists returns false for an empty string, so an empty path also fails
            // here.
            if (!Directory.Exists(this.txtOutputFolder.Text))
            {
                // 記録対象タブを表示する。
                this.tabMain.SelectedTab = this.tpRecord;
                // Focus goes to Browse instead of the text box, because the box can't be edited
                // directly.
                this.btnBrowse.Focus();

                StringBuilder sb = new StringBuilder();
                // 存在しないフォルダが設定されています。
                sb.Append(Resources.CONFIG_ERROR_NONEXISTENT_FOLDER);

                MessageBox.Show(
                              sb.ToString()
                            , this.Text
                            , MessageBoxButtons.OK
                            , MessageBoxIcon.Exclamation);

                return false;
            }

            // 正当な文字がつかわれているかどうか
            if (!RecordConfig.ValidationFilename(this.txtBaseFilename.Text))
            {
                // 記録対象タブを表示する。
                this.tabMain.SelectedTab = this.tpRecord;
                // Selecting the whole name lets the user type over it at once.
                this.txtBaseFilename.Focus();
                this.txtBaseFilename.SelectAll();

                StringBuilder sb = new StringBuilder();
                // 違法な文字が使われています。
                sb.Append(Resources.CONFIG_ERROR_INVALID_CHAR);

                MessageBox.Show(
                              sb.ToString()
                            , this.Text
                            , MessageBoxButtons.OK
                            , MessageBoxIcon.Exclamation);

                return false;
            }

            // 正当な文字がつかわれているかどうか
            if (!RecordConfig.ValidationBookname(this.txtBaseFilename.Text))
            {
                // 記録対象タブを表示する。
                this.tabMain.SelectedTab = this.tpRecord;
                // The same base-name text is checked a second time against workbook-name rules,
                // and this message lists the characters those rules forbid.
                this.txtBaseFilename.Focus();
                this.txtBaseFilename.SelectAll();

                StringBuilder sb = new StringBuilder();
                // 違法な文字が使われています。
                sb.Append(Resources.CONFIG_ERROR_INVALID_CHAR);
                sb.Append(Environment.NewLine);

                // Excelのブック名に使用できない文字
                sb.Append(XLApplication.INVALID_BOOK_NAME_CHARS);
                sb.Append(Resources.CONFIG_ERROR_CAN_NOT_BE_USED);

                MessageBox.Show(
                              sb.ToString()
                            , this.Text
                            , MessageBoxButtons.OK
                            , MessageBoxIcon.Exclamation);

                return false;
            }

            // Reached only when all four checks pass; btnOk_Click then copies the control values
            // into General.
            return true;
        }

        /// <summary>
        /// コントロールから一般設定へ値を取得する。
        /// </summary>
        private void GetDisplayValues()
        {
            // General is set in the constructor and is null only if that never ran; the guard
            // skips the copy in that case.
            if (this.General != null)
            {
                //  記録項目
                this.General.Record.OutputMethodId = (RecordConfig.OutputMethod)this.ddlbOutputMethod.SelectedValue;
                this.General.Record.OutputFolder = this.txtOutputFolder.Text;
                this.General.Record.BaseFilename = this.txtBaseFilename.Text;
                // The cast works because the list is bound with ValueMember Key, so SelectedValue
                // holds the enum key.
                this.General.Record.RecordCycleId = (RecordConfig.RecordCycle)this.ddlbRecordCycle.SelectedValue;
                this.General.Record.AutoLogging = this.chkAutomaticLogging.Checked;
                // The cast drops any fraction; the designer limits this box to 0–65535, which is
                // the full ushort range.
                this.General.Record.NumberOfRecords = (ushort)this.numNumberOfRecords.Value;
                //  補正値表示切替
                this.General.Switch.EnableActualFlow = this.rbActualFlow.Checked;
                this.General.Switch.EnableTemperatureCorrection = this.chkTemperature.Checked;
                this.General.Switch.EnablePressureCorrection = this.chkPressure.Checked;
                this.General.Switch.EnableAtmosphericPressureCorrection = this.chkAtmospheric.Checked;
                // Only rbMassFlowRate is stored; volumetric flow is taken as the opposite.
                this.General.Switch.EnableMassFlow = this.rbMassFlowRate.Checked;
                this.General.Switch.EnableCorrectionChart = this.chkReflectedTrend.Checked;
                //  チャート
                this.General.Chart.InstMinimum = this.numInstMinimum.Value;
                this.General.Chart.InstMaximum = this.numInstMaximum.Value;
                this.General.Chart.InstInterval = this.numInstInterval.Value;
                this.General.Chart.TotalMinimum = this.numTotalMinimum.Value;
                this.General.Chart.TotalMaximum = this.numTotalMaximum.Value;
                this.General.Chart.TotalInterval = this.numTotalInterval.Value;
                this.General.Chart.TempMinimum = this.numTempMinimum.Value;
                this.General.Chart.TempMaximum = this.numTempMaximum.Value;
                this.General.Chart.TempInterval = this.numTempInterval.Value;
                this.General.Chart.PressMinimum = this.numPressMinimum.Value;
                this.General.Chart.PressMaximum = this.numPressMaximum.Value;
                this.General.Chart.PressInterval = this.numPressInterval.Value;
                // AutoRange is read from a hidden checkbox, so it keeps whatever value was loaded.
                this.General.Chart.AutoRange = this.chkAutomaticRange.Checked;
                this.General.Chart.TimeRangeId = (ChartConfig.TimeRange)this.ddlbTimeRange.SelectedValue;
                // Read from the hidden list, so the loaded value round-trips unchanged.
                this.General.Chart.MaximumPointId = (ChartConfig.MaximumPoints)this.ddlbMaximumPoints.SelectedValue;
                //  システム
                this.General.System.NumberOfChannels = (byte)this.numNumberOfChannels.Value;
                // The designer limits these boxes to 10–10000 and 1–10000, both within ushort.
                this.General.System.MonitoringCycleTime = (ushort)this.numMonitoringCycleTime.Value;
                this.General.System.RotationCycle = (ushort)this.numRotationDividing.Value;
                //  基本フォント部分
                //    基本フォント
                //    フォントサイズ
                string name = (string)this.ddlbBaseFontName.SelectedValue;
                // With no selection, or an empty name, the font name loaded in SetDisplayValues is
                // kept; for example, a loaded name that isn't in the list stays in effect.
                if (name == null)
                {
                    this.General.System.FontName = this._previous_fontname;
                }
                else if (name.Length <= 0)
                {
                    this.General.System.FontName = this._previous_fontname;
                }
                else
                {
                    this.General.System.FontName = name;
                }

                // Values from the box's 1–100 range, shown with one decimal, fit a float.
                this.General.System.FontSize = (float)this.numBaseFontSize.Value;
            }
        }

        /// <summary>
        /// 一般設定からコントロールへ値を表示する。
        /// </summary>
        private void SetDisplayValues()
        {
            // Called from Load after the lists are bound, so each SelectedValue assignment can
            // find its matching enum key.
            if (this.General != null)
            {
                //  記録項目
                this.ddlbOutputMethod.SelectedValue = this.General.Record.OutputMethodId;
                this.txtOutputFolder.Text = this.General.Record.OutputFolder;
                this.txtBaseFilename.Text = this.General.Record.BaseFilename;
                this.ddlbRecordCycle.SelectedValue = this.General.Record.RecordCycleId;
                this.chkAutomaticLogging.Checked = this.General.Record.AutoLogging;
                this.numNumberOfRecords.Value = this.General.Record.NumberOfRecords;
                //  補正値表示切替
                this.rbCorrectionFlow.Checked = ! this.General.Switch.EnableActualFlow;
                this.rbActualFlow.Checked = this.General.Switch.EnableActualFlow;
                this.chkTemperature.Checked = this.General.Switch.EnableTemperatureCorrection;
                this.chkPressure.Checked = this.General.Switch.EnablePressureCorrection;
                // Stored flags are loaded as they are; EnableControls, which Load runs next, then
                // disables the boxes that don't apply.
                this.chkAtmospheric.Checked = this.General.Switch.EnableAtmosphericPressureCorrection;
                this.rbVolumetricFlowRate.Checked = ! this.General.Switch.EnableMassFlow;
                this.rbMassFlowRate.Checked = this.General.Switch.EnableMassFlow;
                this.chkReflectedTrend.Checked = this.General.Switch.EnableCorrectionChart;
                //  チャート
                this.numInstMinimum.Value = this.General.Chart.InstMinimum;
                this.numInstMaximum.Value = this.General.Chart.InstMaximum;
                this.numInstInterval.Value = this.General.Chart.InstInterval;
                this.numTotalMinimum.Value = this.General.Chart.TotalMinimum;
                this.numTotalMaximum.Value = this.General.Chart.TotalMaximum;
                this.numTotalInterval.Value = this.General.Chart.TotalInterval;
                this.numTempMinimum.Value = this.General.Chart.TempMinimum;
                this.numTempMaximum.Value = this.General.Chart.TempMaximum;
                this.numTempInterval.Value = this.General.Chart.TempInterval;
                this.numPressMinimum.Value = this.General.Chart.PressMinimum;
                this.numPressMaximum.Value = this.General.Chart.PressMaximum;
                this.numPressInterval.Value = this.General.Chart.PressInterval;
                // Loaded before EnableControls runs, so the min and max fields start out disabled
                // when automatic range is stored as on.
                this.chkAutomaticRange.Checked = this.General.Chart.AutoRange;
                this.ddlbTimeRange.SelectedValue = this.General.Chart.TimeRangeId;
                this.ddlbMaximumPoints.SelectedValue = this.General.Chart.MaximumPointId;
                //  システム
                this.numNumberOfChannels.Value = this.General.System.NumberOfChannels;
                // The loaded value must fall in the designer's 10–10000 range for this box.
                this.numMonitoringCycleTime.Value = this.General.System.MonitoringCycleTime;
                this.numRotationDividing.Value = this.General.System.RotationCycle;
                //  基本フォント部分
                //    基本フォント
                //    フォントサイズ
                this.ddlbBaseFontName.SelectedValue = this.General.System.FontName;
                this.numBaseFontSize.Value = this.General.System.FontSize;
                // Kept as the fallback GetDisplayValues uses when no font name is selected.
                this._previous_fontname = this.General.System.FontName;
            }
        }

        #endregion Methods
    }
}
