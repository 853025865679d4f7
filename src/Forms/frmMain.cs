/*
 * Main window that creates the WorkCore, applies the configured font, title and main form
 * settings, and wires the menus. A timer drains the core's message queue on the UI thread. It
 * sends measured data to the per-channel views and the chart, record counts to the status bar, and
 * notices to the log and a message box. It then stops any store or monitor the core reports as
 * stopped. DisplayChannels rebuilds the channel views and the channel menu from the configuration,
 * keyed by channel numbers starting at 1. UpdateMenu runs after each state change so that menu
 * items follow the core's monitoring and storing state.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Forms;
using MELTAVO.Properties;

namespace MELTAVO.Forms
{
    /// <summary>
    /// Main window: shows each channel and drives the work core.
    /// </summary>
    public partial class frmMain : Form
    {
        #region "FIELD"
        private WorkCore _core = null;                                      //! Work core.
        private frmChart _chart = null;                                     //! Chart window(null while closed).
        /// <summary>
        /// Filled only by DisplayChannels, together with _conditions and for the same channel
        /// numbers. DisplayData skips channels that have no entry here.
        /// </summary>
        private Dictionary<byte, ChannelInfoFlow> _flows
                    = new Dictionary<byte, ChannelInfoFlow>();              //! Flow view of each channel.
        private Dictionary<byte, ChannelInfoCondition> _conditions
                    = new Dictionary<byte, ChannelInfoCondition>();         //! Condition view of each channel.
        /// <summary>
        /// Reset to 0 when monitoring starts, and replaced by the count carried in each
        /// StoredMessage.
        /// </summary>
        private int _stored_count = 0;                                      //! Number of records.
        #endregion
        #region "CONSTRUCTOR"
        /// <summary>
        /// Constructor.
        /// </summary>
        public frmMain()
        {
            InitializeComponent();

            // Work core(loads the configuration and starts the log).
            _core = new WorkCore(this);

            // The core is created first because the font, title and saved main form settings all
            // come from its configuration.
            var system = _core.Config.General.System;
            Font = new Font(system.FontName, system.FontSize);
            Text = string.Format("{0} {1} - {2}", _core.Product, _core.Version, _core.Edition);
            _core.Config.General.Display.MainForm.LoadTo(this);

            // Handlers are attached only after _core exists, because every one of them uses it.
            Load += frmMain_Load;
            FormClosing += frmMain_FormClosing;
            tmrMessage.Tick += tmrMessage_Tick;
            mnuFileExit.Click += (sender, e) => Close();
            mnuMonitoringStart.Click += mnuMonitoringStart_Click;
            mnuMonitoringStop.Click += mnuMonitoringStop_Click;
            // Recording start and stop only refresh the menu; the status bar count changes when a
            // StoredMessage arrives.
            mnuRecordingStart.Click += (sender, e) => { _core.StartStoring(); UpdateMenu(); };
            mnuRecordingStop.Click += (sender, e) => { _core.StopStoring(); UpdateMenu(); };
            mnuViewChart.Click += mnuViewChart_Click;
            mnuSettingsGeneral.Click += mnuSettingsGeneral_Click;
            mnuHelpContents.Click += mnuHelpContents_Click;
        }
        #endregion
        #region "FORM EVENT"
        // Load.
        private void frmMain_Load(object sender, EventArgs e)
        {
            // Channel views are built before the chart opens. The chart opens only if it was open
            // when the window last closed, as recorded in FormClosing.
            DisplayChannels();
            if (_core.Config.General.Display.DisplayChart) {
                OpenChart();
            }
            UpdateStatus();
            UpdateMenu();
            // The timer starts last, so its first tick finds the views and menu already built.
            tmrMessage.Start();
        }
        // Closing.
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The timer stops first so that no tick touches the core while it shuts down; the core
            // is disposed last.
            tmrMessage.Stop();
            _core.StopMonitoring();
            _core.Config.General.Display.MainForm.SaveFrom(this);
            // This must be read before _chart.Close(), because the chart's FormClosed handler sets
            // _chart to null.
            _core.Config.General.Display.DisplayChart = (_chart != null);
            if (_chart != null) {
                _chart.Close();
            }
            _core.StopProcess();
            _core.Dispose();
        }
        #endregion
        #region "MENU"
        // Start monitoring.
        private void mnuMonitoringStart_Click(object sender, EventArgs e)
        {
            var registered = false;
            // Channels are numbered from 1. Monitoring needs at least one channel whose device the
            // core reports as enabled.
            for (byte n = 1; n <= _core.Config.General.System.NumberOfChannels; n++) {
                registered |= _core.IsEnabledDevice(n);
            }
            if (!registered) {
                MessageBox.Show(Resources.MESSAGE_REGISTER_DEVICE, Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The count and the chart are reset before the core starts, so no data from an earlier
            // run is mixed in.
            _stored_count = 0;
            if (_chart != null) {
                _chart.Initialize(_core.Config);
            }
            _core.StartMonitoring();
            UpdateStatus();
            UpdateMenu();
        }
        // Stop monitoring.
        private void mnuMonitoringStop_Click(object sender, EventArgs e)
        {
            _core.StopMonitoring();
            UpdateMenu();
        }
        // Open or close the chart.
        private void mnuViewChart_Click(object sender, EventArgs e)
        {
            // This toggles the chart. Closing it clears _chart through the FormClosed handler
            // wired in OpenChart.
            if (_chart == null) {
                OpenChart();
            }
            else {
                _chart.Close();
            }
            UpdateMenu();
        }
        // General settings.
        private void mnuSettingsGeneral_Click(object sender, EventArgs e)
        {
            // On OK the returned settings replace the current ones and are saved. Cancel leaves
            // the configuration untouched. The status bar is refreshed because the output method
            // may have changed.
            using (var dialog = new frmGeneralSetting(_core.Config.General)) {
                if (dialog.ShowDialog(this) == DialogResult.OK) {
                    _core.Config.General = dialog.General;
                    _core.SaveConfig();
                    UpdateStatus();
                    UpdateMenu();
                }
            }
        }
        // Channel settings.
        private void mnuSettingsChannel_Click(object sender, EventArgs e)
        {
            // The menu item's Tag holds the byte channel number set in DisplayChannels.
            // GetChannelIndex maps that number to a position in Channels.
            var index = WorkConfig.GetChannelIndex((byte)((ToolStripItem)sender).Tag);
            // The dialog receives the system settings, this channel's settings and the ports
            // already in use across the configuration.
            using (var dialog = new frmChannelSetting(_core.Config.General.System, _core.Config.Channels[index], _core.Config.GetUsedPorts())) {
                if (dialog.ShowDialog(this) == DialogResult.OK) {
                    _core.Config.Channels[index] = dialog.Channel;
                    _core.SaveConfig();
                    // All groups and menu items are rebuilt, because a channel's name and device
                    // can change.
                    DisplayChannels();
                    UpdateMenu();
                }
            }
        }
        // Help.
        private void mnuHelpContents_Click(object sender, EventArgs e)
        {
            try {
                var file = _core.GetHelpFile();
                if (Environment.OSVersion.Platform == PlatformID.Unix) {
                    // Mono does not open documents by itself: hand the page to the desktop's opener.
                    Process.Start("xdg-open", "\"" + file + "\"");
                }
                else {
                    // Outside Unix, the file path is passed to Process.Start directly, so the
                    // system's association for that file type opens it.
                    Process.Start(file);
                }
            }
            catch (Exception ex) {
                // Any failure, whether finding the help file or starting the process, appears as
                // an error box and is not rethrown.
                MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #region "MESSAGE"
        // Drain the core messages, then follow the state of the core.
        private void tmrMessage_Tick(object sender, EventArgs e)
        {
            // Stopping the timer keeps ticks from re-entering while ShowNotice's modal message box
            // runs its own message loop; the timer restarts at the end.
            tmrMessage.Stop();
            // Each tick empties the whole queue. Messages of any other type are taken off the
            // queue and ignored.
            while (_core.MessageCount > 0) {
                var message = _core.GetCoreMessage();
                if (message is DataMessage) {
                    DisplayData((DataMessage)message);
                }
                else if (message is StoredMessage) {
                    _stored_count = ((StoredMessage)message).StoredCount;
                    UpdateStatus();
                }
                else if (message is NoticeMessage) {
                    if (((NoticeMessage)message).Place == WorkPlace.Store) {
                        _core.StopStoring();                                // A store error: recording can start again.
                    }
                    ShowNotice((NoticeMessage)message);
                }
            }
            // A store that reached the automatic record count is left to the monitor, which stops and releases it.
            var record = _core.Config.General.Record;
            // With AutoLogging on and NumberOfRecords 100, a stopped store is left alone here.
            // With AutoLogging off or NumberOfRecords 0, it is stopped here.
            if (_core.IsStoringStopped && !(record.AutoLogging && record.NumberOfRecords > 0)) {
                _core.StopStoring();
            }
            if (_core.IsMonitoringStopped) {
                _core.StopMonitoring();
            }
            // The menu is refreshed every tick, since the core's state may have changed without
            // any menu action.
            UpdateMenu();
            tmrMessage.Start();
        }
        // Show measured data.
        private void DisplayData(DataMessage data)
        {
            ChannelInfoFlow flow;
            // Data for a channel without a view is not shown in a group but still goes to the
            // chart.
            if (_flows.TryGetValue(data.ChannelNumber, out flow)) {
                var channel = _core.Config.Channels[WorkConfig.GetChannelIndex(data.ChannelNumber)];
                flow.DisplayData(data.Sampled, _core.Config.General.Switch);
                // The indexer is safe here because _conditions always holds the same keys as
                // _flows.
                _conditions[data.ChannelNumber].DisplayData(data.Sampled, data.Sensor, channel.Condition);
            }
            if (_chart != null) {
                _chart.Add(data);
            }
        }
        // Log and show a notice.
        private void ShowNotice(NoticeMessage notice)
        {
            // The notice is logged before the message box, which blocks until it is dismissed.
            _core.AppendLog(notice.Message, notice.Descriptions);

            // The box text is the message followed by each description on its own line.
            var text = new StringBuilder(notice.Message);
            foreach (var description in notice.Descriptions) {
                text.Append(Environment.NewLine);
                text.Append(description);
            }
            // Any state other than the four listed shows no icon.
            var icon = MessageBoxIcon.None;
            switch (notice.State) {
                case WorkState.Information: icon = MessageBoxIcon.Information; break;
                case WorkState.Question:    icon = MessageBoxIcon.Question;    break;
                case WorkState.Warning:     icon = MessageBoxIcon.Warning;     break;
                case WorkState.Error:       icon = MessageBoxIcon.Error;       break;
            }
            MessageBox.Show(this, text.ToString(), Text, MessageBoxButtons.OK, icon);
        }
        #endregion
        #region "DISPLAY"
        // One group per channel, and its item of the channel settings menu.
        private void DisplayChannels()
        {
            // Disposing a control removes it from its parent's collection, so index 0 is removed
            // repeatedly until the panel is empty.
            while (pnlChannels.Controls.Count > 0) {
                pnlChannels.Controls[0].Dispose();
            }
            mnuSettingsChannel.DropDownItems.Clear();
            _flows.Clear();
            _conditions.Clear();

            for (byte n = 1; n <= _core.Config.General.System.NumberOfChannels; n++) {
                var channel = _core.Config.Channels[WorkConfig.GetChannelIndex(n)];

                var flow = new ChannelInfoFlow();
                flow.DisplayChannel(channel);
                var condition = new ChannelInfoCondition();
                condition.EnabledSensor(_core.IsEnabledSensor(n));

                var group = new GroupBox();
                group.Text = channel.Name;
                group.Controls.Add(flow);
                group.Controls.Add(condition);
                // A channel without an enabled device gets a disabled group, but its views are
                // still registered and can receive data.
                group.Enabled = _core.IsEnabledDevice(n);
                // The flow view sits at (8, 20) and the condition view 8 pixels to its right. For
                // example, a flow 200 wide ends at 208, so the condition starts at 216; a
                // condition 150 wide ends at 366, giving a group 374 wide.
                EventHandler arrange = (sender, e) => {
                    flow.Location = new Point(8, 20);
                    condition.Location = new Point(flow.Right + 8, 20);
                    group.Size = new Size(condition.Right + 8, Math.Max(flow.Bottom, condition.Bottom) + 8);
                };
                flow.SizeChanged += arrange;
                condition.SizeChanged += arrange;
                // The layout is run once now, and runs again whenever either view changes size.
                arrange(null, EventArgs.Empty);
                pnlChannels.Controls.Add(group);
                _flows[n] = flow;
                _conditions[n] = condition;

                var item = new ToolStripMenuItem(string.Format("{0} {1}...", channel.KeyName, channel.Name));
                // Tag holds the channel number as a byte. It is unboxed as a byte in
                // mnuSettingsChannel_Click and UpdateMenu.
                item.Tag = n;
                item.Click += mnuSettingsChannel_Click;
                mnuSettingsChannel.DropDownItems.Add(item);
            }
        }
        // Open the chart.
        private void OpenChart()
        {
            // The chart is owned by this window. Clearing _chart on FormClosed is what lets the
            // menu toggle and FormClosing see that it is closed.
            _chart = new frmChart(_core.Config.General.System);
            _chart.Initialize(_core.Config);
            _chart.FormClosed += (sender, e) => { _chart = null; UpdateMenu(); };
            _chart.Show(this);
        }
        // Status bar: edition, output method and number of records.
        private void UpdateStatus()
        {
            // The label is set only when the configured method id matches an entry in the list;
            // otherwise it keeps its previous text.
            var method = _core.Config.General.Record.OutputMethodId;
            foreach (var item in RecordConfig.GetOutputMethodList()) {
                if (item.Key == method) {
                    sslOutputMethod.Text = string.Format("{0}: {1}", Resources.OUTPUT_METHOD, item.Value);
                }
            }
            sslEdition.Text = _core.Edition;
            sslStoredCount.Text = string.Format("{0}: {1}", Resources.NUMBER_OF_RECORDS, _stored_count);
        }
        // Menu follows the state of the core.
        private void UpdateMenu()
        {
            var monitoring = _core.IsMonitoring;
            mnuMonitoringStart.Enabled = !monitoring;
            mnuMonitoringStop.Enabled = monitoring;
            // Recording is possible only while monitoring, when not already storing, and when an
            // output method other than None is chosen.
            mnuRecordingStart.Enabled = monitoring && !_core.IsStoring
                                     && (_core.Config.General.Record.OutputMethodId != RecordConfig.OutputMethod.None);
            mnuRecordingStop.Enabled = _core.IsStoring;
            mnuViewChart.Checked = (_chart != null);
            // Settings are locked during monitoring, so the configuration cannot change under a
            // running core.
            mnuSettings.Enabled = !monitoring;
            foreach (ToolStripItem item in mnuSettingsChannel.DropDownItems) {
                // Channel 1's settings item is always enabled. The other channels are enabled only
                // when the core reports that the limit is released.
                item.Enabled = ((byte)item.Tag == 1) || _core.IsLimitReleased;
            }
        }
        #endregion
    }
}
