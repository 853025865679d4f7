/*
 * Runs a background thread that drains a queue of store requests and writes each channel's records
 * to one of two outputs, chosen by the record configuration. One output is a CSV file per channel,
 * the other is one Excel workbook with a sheet per channel. Callers start it with StartProcess,
 * feed it through Request and stop it with StopProcess, and errors come back as notices on the
 * post queue. All state is static, so every WorkStore instance shares one thread, one queue and
 * one counter. The thread ends by itself once no channel is left enabled, and StopProcess must
 * then run before a new start.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using System.Collections.Generic;
using System.Collections.Concurrent;
using CmnLib.Collections;

namespace MELTAVO
{
    internal class WorkStore : IndependentThread
    {
        /// <summary>
        /// Milliseconds the worker sleeps between batches while running normally.
        /// </summary>
        private const int PROCESS_INTERVAL = 200;
        /// <summary>
        /// Shorter sleep in milliseconds. It is used after a dequeue that yields nothing, and
        /// between batches once StopProcess lowers _interval to it so shutdown is noticed quickly.
        /// </summary>
        private const int MINIMUM_INTERVAL = 10;
        /// <summary>
        /// Timestamp format added to every output name; each file manager computes it once, so all
        /// files of one run share the same suffix.
        /// </summary>
        private const string NAME_SUFFIX_FMT = "yyyyMMddHHmmss";
        /// <summary>
        /// CSV name: base name, channel key in parentheses, an underscore, the 14-digit timestamp,
        /// then .csv; for example base "run" and key "A" give run(A)_ followed by the stamp and
        /// .csv.
        /// </summary>
        private const string CSV_FILENAME_FMT = "{0}({1})_{2}.csv";
        /// <summary>
        /// Workbook name without extension; Open adds .xls or .xlsx after checking the application
        /// version.
        /// </summary>
        private const string EXCEL_FILENAME_FMT = "{0}_{1}";
        /// <summary>
        /// Sheet name: channel key and channel name joined by a hyphen.
        /// </summary>
        private const string EXCEL_SHEETNAME_FMT = "{0}-{1}";
        /// <summary>
        /// Captions written into CSV timestamp lines when files are opened and closed.
        /// </summary>
        private const string START_WORD = "START";
        private const string STOP_WORD = "STOP";
        /// <summary>
        /// Loop flag read by the worker. It is cleared by StopProcess, by a failed open or store,
        /// and when no channel is left enabled.
        /// </summary>
        private static bool _continue = false;
        /// <summary>
        /// Set in the worker's finally block, so IsInternalStopped can tell a thread that returned
        /// by itself from one still working.
        /// </summary>
        private static bool _thread_ended = false;
        private static int _interval = PROCESS_INTERVAL;
        /// <summary>
        /// Smallest record count among enabled channels, updated after each stored record; it keeps
        /// its last value once no channel is enabled.
        /// </summary>
        private static int _stored_count = 0;
        /// <summary>
        /// Non-null from StartProcess until StopProcess, even after the worker has returned;
        /// IsAlive depends on this field, not on the thread's own state.
        /// </summary>
        private static Thread _thread = null;
        private static ProcessState _state = ProcessState.None;
        /// <summary>
        /// Outbound queue for error notices, supplied by the constructor.
        /// </summary>
        private static ConcurrentQueue<WorkCoreMessage> _post = null;
        /// <summary>
        /// Inbound requests; each StartProcess creates a new queue and StopProcess sets it to null,
        /// so requests made outside a run are dropped.
        /// </summary>
        private static ConcurrentQueue<WorkStoreMessage> _queue = null;
        private static WorkConfig _config = null;
        private static WorkLog _log = null;

        /// <summary>
        /// True while a thread object is held, including after the worker finished on its own, so
        /// it means "not yet stopped" rather than "running".
        /// </summary>
        public override bool IsAlive
        {
            get
            {
                return (_thread != null);
            }
        }

        public override ProcessState State
        {
            get
            {
                return _state;
            }
        }

        /// <summary>
        /// True only when the worker has returned by itself (all channels closed, an error or an
        /// exception) and StopProcess has not yet cleared _thread; a caller can poll this and then
        /// call StopProcess.
        /// </summary>
        public bool IsInternalStopped
        {
            get
            {
                return ((_thread != null) && (_thread.IsAlive == false) && (_thread_ended == true));
            }
        }

        public int StoredCount
        {
            get { return _stored_count; }
        }

        /// <summary>
        /// Only stores the shared queue and log, and no thread starts until StartProcess. Because
        /// the fields are static, a second instance replaces them for every instance.
        /// </summary>
        public WorkStore(ConcurrentQueue<WorkCoreMessage> post, WorkLog log)
        {
            _post = post;
            _log = log;
        }

        /// <summary>
        /// Stops the worker if a thread is held, so disposing waits for the thread to close its
        /// files.
        /// </summary>
        public override void Dispose()
        {
            if (this.IsAlive == true)
            {
                this.StopProcess();
            }
        }

        /// <summary>
        /// Ignored while a thread object is held, and that includes a worker that already ended by
        /// itself, so StopProcess must run first to start again. The queue is created before the
        /// thread starts, so Request works as soon as this returns.
        /// </summary>
        public void StartProcess(WorkConfig config)
        {
            if (this.IsAlive == false)
            {
                _queue = new ConcurrentQueue<WorkStoreMessage>();
                _config = config;
                _continue = true;
                _thread_ended = false;
                _interval = PROCESS_INTERVAL;
                _thread = new Thread(ThreadProcess);
                _thread.Start();
            }
        }

        /// <summary>
        /// Clears the loop flag and shortens the sleep, then blocks in Join until the worker has
        /// closed its files. Only then are the thread and queue released and the state reset to
        /// None. Requests still queued are discarded along with the queue.
        /// </summary>
        public override void StopProcess()
        {
            if (this.IsAlive == true)
            {
                _continue = false;
                _interval = MINIMUM_INTERVAL;
                _thread.Join();
                _thread = null;
                _queue = null;
                _state = ProcessState.None;
            }
        }

        /// <summary>
        /// Queues a request for the worker without waiting for the write; the request is silently
        /// dropped when no run is active.
        /// </summary>
        public void Request(WorkStoreMessage message)
        {
            if (_queue != null)
            {
                _queue.Enqueue(message);
            }
        }

        /// <summary>
        /// Worker body: builds the file manager for the configured output method and opens it. It
        /// then repeatedly handles one batch of queued requests and sleeps. A failed open posts a
        /// notice and skips the loop. The finally block closes and disposes the manager whenever
        /// one was built, so closing entries are written even after an exception.
        /// </summary>
        private static void ThreadProcess()
        {
            StoreFileManage manage = null;
            try
            {
                _state = ProcessState.Preprocess;
                _stored_count = 0;
                // Any output method other than Excel falls back to CSV.
                if (_config.General.Record.OutputMethodId == RecordConfig.OutputMethod.Excel)
                {
                    manage = new ExcelFileManage(_config);
                }
                else
                {
                    manage = new CsvFileManage(_config);
                }
                // The notice carries manage.Messages, which hold only this call's errors because
                // each manager operation clears them first. The state still passes through Running
                // before the finally block runs.
                if (manage.Open() == false)
                {
                    _continue = false;
                    NoticeMessage notice = new NoticeMessage(WorkPlace.Store, WorkState.Error);
                    notice.Message = Properties.Resources.STORE_ERROR_MESSAGE_OPEN;
                    notice.SetDescriptions(manage.Messages);
                    _post.Enqueue(notice);
                }
                _state = ProcessState.Running;
                while (_continue == true)
                {
                    // Only the requests present now are handled, so anything added during the
                    // batch waits for the next pass and a steady stream cannot keep the loop from
                    // checking its flag.
                    int count = _queue.Count;
                    for (int index = 0; index < count; ++index)
                    {
                        WorkStoreMessage message;
                        if (_queue.TryDequeue(out message) == true)
                        {
                            if (message is StoreChannelDataMessage)
                            {
                                StoreChannelDataMessage data_message = (StoreChannelDataMessage)message;
                                // A failed write ends the run after this batch. The messages
                                // already counted into the batch are still dequeued and handed to
                                // the manager.
                                if (manage.Store(data_message.Data) == false)
                                {
                                    _continue = false;
                                    NoticeMessage notice = new NoticeMessage(WorkPlace.Store, WorkState.Error);
                                    notice.Message = Properties.Resources.STORE_ERROR_MESSAGE_ABORT;
                                    notice.SetDescriptions(manage.Messages);
                                    _post.Enqueue(notice);
                                }
                                // This is the minimum count among enabled channels, and -1 means
                                // none is enabled, in which case the last published value is kept.
                                // Example: counts 5, 3 and 7 give 3; after the channel with 3 is
                                // closed, the result is 5.
                                int stored = manage.GetStoredCount();
                                if (stored >= 0)
                                {
                                    _stored_count = stored;
                                }
                                // A channel that reached its record limit, or for Excel the
                                // sheet's last usable row, is closed at once, which removes it
                                // from the alive count checked after the batch.
                                if (manage.IsLimit(data_message.ChannelNumber) == true)
                                {
                                    manage.Close(data_message.ChannelNumber);
                                }
                            }
                            else if (message is StoreChannelCloseMessage)
                            {
                                StoreChannelCloseMessage close_message = (StoreChannelCloseMessage)message;
                                manage.Close(close_message.ChannelNumber);
                            }
                        }
                        else
                        {
                            // When the queue yields nothing, this slot of the batch is spent on a
                            // short wait instead of a record.
                            Thread.Sleep(MINIMUM_INTERVAL);
                        }
                    }
                    // Once every channel is closed the run ends by itself without waiting for
                    // StopProcess, and IsInternalStopped then reports it.
                    if (manage.GetAliveChannelCount() < 1)
                    {
                        _continue = false;
                        break; 
                    }
                    // Sleeps PROCESS_INTERVAL normally, or MINIMUM_INTERVAL once StopProcess has
                    // asked the loop to end.
                    Thread.Sleep(_interval);
                }
            }
            catch (Exception e)
            {
                // Any exception, including one thrown while building or opening the manager, is
                // logged with its stack lines when a log exists and is also reported as an error
                // notice.
                if (_log != null)
                {
                    ExceptionInfo info = new ExceptionInfo(e);
                    string[] lines = info.GetStackInfo();
                    _log.AppendLogRequest("[STR] Store thread exception.", lines);
                }
                NoticeMessage message = new NoticeMessage(WorkPlace.Store, WorkState.Error);
                message.Message = Properties.Resources.STORE_ERROR_MESSAGE_EXCEPTION;
                message.SetDescriptions(new string[] { e.Message });
                _post.Enqueue(message);
            }
            finally
            {
                // PostProcess stays visible until StopProcess resets the state to None.
                _state = ProcessState.PostProcess;
                if (manage != null)
                {
                    // Close runs before Dispose so that closing entries are written and the
                    // workbook is saved while its objects still exist.
                    manage.Close();
                    manage.Dispose();
                }
                // Set last, so IsInternalStopped turns true only after the files are closed.
                _thread_ended = true;
            }
        }

        /// <summary>
        /// Per-channel output state shared by both formats: the enabled flag, how many records were
        /// written, the record limit and whether the first-record rows are still due.
        /// </summary>
        private abstract class FileOutput
        {
            public bool Enabled { get; set; }
            public int Count { get; private set; }
            public int Limit { get; private set; }
            /// <summary>
            /// A limit of zero or less means no limit. Otherwise this is true once Count reaches
            /// Limit; for example, Limit 100 is reached right after the 100th record.
            /// </summary>
            public bool IsLimit
            {
                get
                {
                    if (Limit <= 0)
                    {
                        return false;
                    }
                    else
                    {
                        return (Count >= Limit);
                    }
                }
            }
            /// <summary>
            /// True until the first record is stored; that first store writes header or unit rows
            /// before the data.
            /// </summary>
            public bool IsFirstStore { get; set; }
            public ChannelConfig Config { get; set; }

            public FileOutput(int limit, ChannelConfig config)
            {
                this.Enabled = true;
                this.Limit = limit;
                this.Count = 0;
                this.IsFirstStore = true;
                this.Config = config;
            }

            /// <summary>
            /// Called only after a record row was written, so Count is the number of data rows and
            /// excludes header and timestamp lines.
            /// </summary>
            public void CountUp()
            {
                ++this.Count;
            }
        }

        /// <summary>
        /// CSV state for one channel: the full path of its own file.
        /// </summary>
        private class CsvOutput : FileOutput
        {
            public string FileName { get; private set; }

            public CsvOutput(string filename, int limit, ChannelConfig config)
                : base(limit, config)
            {
                this.FileName = filename;
            }
        }

        /// <summary>
        /// Excel state for one channel: its sheet, the sheet name and the row where data starts.
        /// </summary>
        private class ExcelOutput : FileOutput
        {
            /// <summary>
            /// Row of the first data record; the record with index Count goes to row RowOffset +
            /// Count.
            /// </summary>
            public int RowOffset { get; set; }
            public string SheetName { get; private set; }
            public ComExcel.XLWorksheet Worksheet { get; set; }

            public ExcelOutput(string sheetname, int limit, ChannelConfig config)
                : base(limit, config)
            {
                this.SheetName = sheetname;
            }
        }

        /// <summary>
        /// Common contract for the two output formats, and the worker uses only these members. Each
        /// operation collects its error texts in a message list, which callers read after a false
        /// result.
        /// </summary>
        private abstract class StoreFileManage : IDisposable
        {
            /// <summary>
            /// Returns a copy, so the caller's array is not affected when the list is cleared
            /// later.
            /// </summary>
            public string[] Messages
            {
                get
                {
                    return _messages.ToArray();
                }
            }

            private List<string> _messages;

            public StoreFileManage()
            {
                _messages = new List<string>();
            }

            public abstract bool Open();
            public abstract bool Close();
            public abstract bool Close(byte channel_number);
            public abstract bool Store(StoreData data);
            public abstract bool IsLimit(byte channel_number);
            public abstract int GetAliveChannelCount();
            public abstract int GetStoredCount();

            public virtual void Dispose()
            {
                _messages.Clear();
            }

            /// <summary>
            /// Called at the start of public operations so Messages describes only the most recent
            /// one.
            /// </summary>
            protected void ClearMessage()
            {
                _messages.Clear();
            }

            public void AddMessage(string messages)
            {
                _messages.Add(messages);
            }
        }

        /// <summary>
        /// Writes one CSV file per enabled channel, opening the file in append mode for every write
        /// so each line is written out before the call returns. Each file holds a START timestamp
        /// line, then the header and unit lines before the first record, then one line per record,
        /// then a STOP line when the channel or the whole manager closes.
        /// </summary>
        private class CsvFileManage : StoreFileManage
        {
            /// <summary>
            /// Maps channel number to output; only channels whose device is enabled are added.
            /// </summary>
            private HashList<byte, CsvOutput> _channels;
            private Encoding _encode = Encoding.UTF8;

            /// <summary>
            /// All files of one run share the same timestamp suffix and the same record limit. No
            /// file is created here; the first write, made by Open, creates it.
            /// </summary>
            public CsvFileManage(WorkConfig config)
            {
                int limit = config.General.Record.NumberOfRecords;
                string basename = config.General.Record.BaseFilename;
                string suffix = DateTime.Now.ToString(NAME_SUFFIX_FMT);
                _channels = new HashList<byte, CsvOutput>();
                foreach (ChannelConfig channel in config.Channels)
                {
                    if (channel.IsEnabledDevice() == true)
                    {
                        string name = string.Format(CSV_FILENAME_FMT, basename, channel.KeyName, suffix);
                        string path = Path.Combine(config.General.Record.OutputFolder, name);
                        _channels.Add(channel.ChannelNumber, new CsvOutput(path, limit, channel));
                    }
                }
            }

            public override bool Open()
            {
                this.ClearMessage();
                // Open succeeds only if the START line was written for every enabled channel.
                return this.WriteTimeStamps(START_WORD);
            }

            public override bool Close()
            {
                this.ClearMessage();
                // Channels already closed through Close(byte) are disabled and skipped, so they do
                // not get a second STOP line.
                return this.WriteTimeStamps(STOP_WORD);
            }

            public override bool Close(byte channel_number)
            {
                this.ClearMessage();
                return this.CloseChannel(channel_number);
            }

            /// <summary>
            /// A channel number with no entry counts as not at its limit.
            /// </summary>
            public override bool IsLimit(byte channel_number)
            {
                bool result = false;
                CsvOutput output = _channels[channel_number];
                if (output != null)
                {
                    result = output.IsLimit;
                }
                return result;
            }

            /// <summary>
            /// Records for an unknown, disabled or full channel are skipped and still return true.
            /// False comes only from a write exception, and its text is left in Messages.
            /// </summary>
            public override bool Store(StoreData data)
            {
                bool result = false;
                this.ClearMessage();
                try
                {
                    CsvOutput output = _channels[data.ChannelNumber];
                    if ((output != null) && (output.Enabled == true) && (output.IsLimit == false))
                    {
                        // The second argument appends, so the START line written by Open stays at
                        // the top of the file.
                        using (StreamWriter w = new StreamWriter(output.FileName, true, _encode))
                        {
                            if (output.IsFirstStore == true)
                            {
                                w.WriteLine(StoreData.GetHeaderCsv());
                                w.WriteLine(data.GetUnitCsv());
                                output.IsFirstStore = false;
                            }
                            w.WriteLine(data.GetDataCsv());
                            output.CountUp();
                        }
                    }
                    result = true;
                }
                catch (Exception e)
                {
                    this.AddMessage(e.Message);
                    this.AddMessage(Properties.Resources.TEXT_ERROR_MESSAGE_WRITE);
                }
                return result;
            }

            /// <summary>
            /// Counts channels not yet disabled; the worker ends the run when this reaches zero.
            /// </summary>
            public override int GetAliveChannelCount()
            {
                int result = 0;
                foreach (CsvOutput output in _channels)
                {
                    if ((output != null) && (output.Enabled == true))
                    {
                        ++result;
                    }
                }
                return result;
            }

            /// <summary>
            /// Returns the smallest Count among enabled channels, or -1 when none is enabled.
            /// Starting from Int32.MaxValue lets the first enabled channel set the result and mark
            /// it found.
            /// </summary>
            public override int GetStoredCount()
            {
                bool found = false;
                int result = Int32.MaxValue;
                foreach (CsvOutput output in _channels)
                {
                    if ((output != null) && (output.Enabled == true))
                    {
                        if (result > output.Count)
                        {
                            result = output.Count;
                            found = true;
                        }
                    }
                }
                if (found != true)
                {
                    result = -1;
                }
                return result;
            }

            /// <summary>
            /// Writes STOP and disables the channel only when it is still enabled, so a repeated
            /// close has no effect. The result is true even when the STOP write fails, and that
            /// failure shows only in Messages.
            /// </summary>
            private bool CloseChannel(byte channel_number)
            {
                if ((_channels[channel_number] != null) && (_channels[channel_number].Enabled == true))
                {
                    this.WriteTimeStamp(_channels[channel_number], DateTime.Now, STOP_WORD);
                    _channels[channel_number].Enabled = false;
                }
                return true;
            }

            /// <summary>
            /// Uses one timestamp for all channels so their lines match. A failure on one file does
            /// not stop the others; the result is false if any write failed, and the messages from
            /// every failure accumulate.
            /// </summary>
            private bool WriteTimeStamps(string caption)
            {
                bool result = true;
                DateTime time = DateTime.Now;
                foreach (CsvOutput output in _channels)
                {
                    if ((output != null) && (output.Enabled == true))
                    {
                        if (this.WriteTimeStamp(output, time, caption) != true)
                        {
                            result = false;
                        }
                    }
                }
                return result;
            }

            /// <summary>
            /// Writes one line of four quoted fields: date, time of day, caption and channel name.
            /// The date and time use the current culture's short date and long time formats.
            /// </summary>
            private bool WriteTimeStamp(CsvOutput channel, DateTime time, string caption)
            {
                bool result = false;
                try
                {
                    string date = time.ToShortDateString();
                    string time_of_day = time.ToLongTimeString();
                    using (StreamWriter w = new StreamWriter(channel.FileName, true, _encode))
                    {
                        StringBuilder builder = new StringBuilder();
                        builder.Append('\"');
                        builder.Append(date);
                        builder.Append('\"');
                        builder.Append(',');
                        builder.Append('\"');
                        builder.Append(time_of_day);
                        builder.Append('\"');
                        builder.Append(',');
                        builder.Append('\"');
                        builder.Append(caption);
                        builder.Append('\"');
                        builder.Append(',');
                        builder.Append('\"');
                        builder.Append(channel.Config.Name);
                        builder.Append('\"');
                        w.WriteLine(builder.ToString());
                    }
                    result = true;
                }
                catch (Exception e)
                {
                    this.AddMessage(e.Message);
                    this.AddMessage(Properties.Resources.TEXT_ERROR_MESSAGE_WRITE);
                }
                return result;
            }
        }

        /// <summary>
        /// Writes all channels into one Excel workbook driven through automation, with one sheet
        /// per enabled channel laid out at fixed rows and columns. Open builds the workbook and
        /// saves it under its final name. Store fills one row per record and saves when
        /// SAVE_INTERVAL seconds have passed. Close saves, quits and releases the automation
        /// objects.
        /// </summary>
        private class ExcelFileManage : StoreFileManage
        {
            private const string EXT_NORMAL_WORKBOOK = ".xls";
            private const string EXT_XML_WORKBOOK = ".xlsx";
            /// <summary>
            /// Seconds that must pass since the last save before Store saves again.
            /// </summary>
            private const int SAVE_INTERVAL = 20;

            /// <summary>
            /// Format and access-mode arguments for SaveAs; Open picks the pair that matches the
            /// running application's version.
            /// </summary>
            private const int XL_WORKBOOK_NORMAL = -4143;
            private const int XL_OPEN_XML_WORKBOOK = 51;
            private const int XL_NO_CHANGE = 1;
            private const int XL_EXCLUSIVE = 3;
            /// <summary>
            /// Template argument passed to Workbooks.Add when the workbook is created.
            /// </summary>
            private const int XL_WBAT_WORKSHEET = -4167;
            /// <summary>
            /// Border edges and style values that WriteHeader uses to frame a range with thin
            /// continuous lines.
            /// </summary>
            private const int XL_EDGE_LEFT = 7;
            private const int XL_EDGE_TOP = 8;
            private const int XL_EDGE_BOTTOM = 9;
            private const int XL_EDGE_RIGHT = 10;
            private const int XL_CONTINUOUS = 1;
            private const int XL_COLOR_INDEX_AUTOMATIC = -4105;
            private const int XL_THIN = 2;

            /// <summary>
            /// Sheet layout: data from row 19, column headers on row 16 and units on row 17. The
            /// start and end timestamps sit on rows 9 and 11 at columns 11 and 12, with their
            /// labels in column 10.
            /// </summary>
            private const int HEADER_ROW_OFFSET = 19;
            private const int COLUMN_HEADER_ROW = 16;
            private const int UNIT_OFFSET_ROW = 17;
            private const int REQUEST_TIME_ROW = 9;
            private const int REQUEST_TIME_COL = 11;
            private const int SAVE_TIME_ROW = 11;
            private const int SAVE_TIME_COL = 11;
            private const int COMPLETE_TIME_LABEL = 10;
            /// <summary>
            /// Header block: the model and project lines are in column 2, followed by five
            /// condition rows (9 to 13) with label, value and unit in columns 2, 3 and 4. Rows 9
            /// and 11 also hold the timestamp cells, which sit further right.
            /// </summary>
            private const int HEADER_MODEL_ROW = 2;
            private const int HEADER_MODEL_COL = 2;
            private const int HEADER_PROJECT_ROW = 4;
            private const int HEADER_PROJECT_COL = 2;
            private const int HEADER_TEMPERATURE_ROW = 9;
            private const int HEADER_TEMPERATURE_LABEL = 2;
            private const int HEADER_TEMPERATURE_VALUE = 3;
            private const int HEADER_TEMPERATURE_UNIT = 4;
            private const int HEADER_PRESSURE_ROW = 10;
            private const int HEADER_PRESSURE_LABEL = 2;
            private const int HEADER_PRESSURE_VALUE = 3;
            private const int HEADER_PRESSURE_UNIT = 4;
            private const int HEADER_ATMOSPHERIC_ROW = 11;
            private const int HEADER_ATMOSPHERIC_LABEL = 2;
            private const int HEADER_ATMOSPHERIC_VALUE = 3;
            private const int HEADER_ATMOSPHERIC_UNIT = 4;
            private const int HEADER_STDPRESS_ROW = 12;
            private const int HEADER_STDPRESS_LABEL = 2;
            private const int HEADER_STDPRESS_VALUE = 3;
            private const int HEADER_STDPRESS_UNIT = 4;
            private const int HEADER_STDTEMP_ROW = 13;
            private const int HEADER_STDTEMP_LABEL = 2;
            private const int HEADER_STDTEMP_VALUE = 3;
            private const int HEADER_STDTEMP_UNIT = 4;

            public string FileName { get; private set; }

            /// <summary>
            /// Defaults for older versions; Open replaces them when it finds version 12 or later.
            /// </summary>
            private int _file_format = XL_WORKBOOK_NORMAL;
            private int _access_mode = XL_NO_CHANGE;
            /// <summary>
            /// Number of rows a sheet offers, read in Open; a data row must be below this number.
            /// </summary>
            private int _max_rows;

            private ComExcel.XLApplication _excel;
            private ComExcel.XLWorkbook _workbook;
            private HashList<byte, ExcelOutput> _channels;
            /// <summary>
            /// Time of the last save. SaveAs in Open sets it, so the first interval counts from the
            /// workbook's creation.
            /// </summary>
            private DateTime _save_time = DateTime.MinValue;

            /// <summary>
            /// The file name has no extension until Open chooses one.
            /// </summary>
            public ExcelFileManage(WorkConfig config)
            {
                int limit = config.General.Record.NumberOfRecords;
                string basename = config.General.Record.BaseFilename;
                string suffix = DateTime.Now.ToString(NAME_SUFFIX_FMT);
                this.FileName = Path.Combine(config.General.Record.OutputFolder, String.Format(EXCEL_FILENAME_FMT, basename, suffix));
                _channels = new HashList<byte, ExcelOutput>();
                foreach (ChannelConfig channel in config.Channels)
                {
                    if (channel.IsEnabledDevice() == true)
                    {
                        string name = String.Format(EXCEL_SHEETNAME_FMT, channel.KeyName, channel.Name);
                        _channels.Add(channel.ChannelNumber, new ExcelOutput(name, limit, channel));
                    }
                }
            }

            /// <summary>
            /// Releases the workbook and application wrappers if Close has not already done so;
            /// Close sets them to null after disposing them.
            /// </summary>
            public override void Dispose()
            {
                base.Dispose();
                if (_workbook != null)
                {
                    _workbook.Dispose();
                }
                if (_excel != null)
                {
                    _excel.Dispose();
                }
            }

            /// <summary>
            /// Starts the application and creates a workbook with one sheet per channel. It writes
            /// each sheet's header and saves under the final name. Any failure returns false, with
            /// the exception text and an open error in Messages.
            /// </summary>
            public override bool Open()
            {
                bool result = false;
                this.ClearMessage();
                try
                {
                    _excel = new ComExcel.XLApplication();
                    ComExcel.XLWorkbooks workbooks = _excel.Workbooks;
                    _workbook = workbooks.Add(XL_WBAT_WORKSHEET);
                    ComExcel.XLWorksheets worksheets = _workbook.Worksheets;
                    using (ComExcel.XLWorksheet master = worksheets[1])
                    {
                        // Copies the first sheet until there are as many sheets as channels; for
                        // example, three channels need two copies. With no channels the single
                        // template sheet stays.
                        while (worksheets.Count < _channels.Count)
                        {
                            master.CopyBefore(master);
                        }
                        using (ComExcel.XLRange rows = master.Rows())
                        {
                            // Read from the first sheet; every sheet of a workbook has the same
                            // row count.
                            _max_rows = rows.Count;
                        }
                    }
                    int index_sheet = 1;
                    // Sheets are assigned in the list's enumeration order, starting at index 1.
                    foreach (ExcelOutput channel in _channels)
                    {
                        channel.Worksheet = worksheets[index_sheet];
                        channel.Worksheet.Name = channel.SheetName;
                        channel.RowOffset = HEADER_ROW_OFFSET;
                        this.WriteHeader(channel);
                        ++index_sheet;
                    }
                    string ext = EXT_NORMAL_WORKBOOK;
                    double version;
                    // The version string is parsed with the invariant culture, so the decimal
                    // point reads the same on every locale. For example, "16.0" gives 16.0, which
                    // selects the XML format, the .xlsx extension and exclusive mode. A version
                    // that does not parse keeps the .xls defaults.
                    if ((Double.TryParse(_excel.Version, NumberStyles.Float, CultureInfo.InvariantCulture, out version) == true) && (version >= 12.0))
                    {
                        _file_format = XL_OPEN_XML_WORKBOOK;
                        _access_mode = XL_EXCLUSIVE;
                        ext = EXT_XML_WORKBOOK;
                    }
                    // Appends the extension unless the name already ends in it, comparing in lower
                    // case.
                    if (Path.GetExtension(this.FileName).ToLower() != ext)
                    {
                        this.FileName += ext;
                    }
                    // Turns off prompts so SaveAs does not stop on a dialog such as an overwrite
                    // question.
                    _excel.DisplayAlerts = false;
                    _excel.CutCopyMode = false;
                    this.SaveAs(this.FileName, _file_format, _access_mode);
                    result = true;
                }
                catch (Exception e)
                {
                    this.AddMessage(e.Message);
                    this.AddMessage(Properties.Resources.EXCEL_ERROR_MESSAGE_OPEN);
                }
                return result;
            }

            /// <summary>
            /// Selects the first sheet so the saved workbook opens on it, then saves, closes the
            /// workbook and quits the application. Whether or not that succeeds, the finally block
            /// disposes each sheet, the workbook and the application wrappers. It then runs the
            /// collector twice around waiting for finalizers, so wrappers still held elsewhere are
            /// released too.
            /// </summary>
            public override bool Close()
            {
                bool result = false;
                this.ClearMessage();
                try
                {
                    using (ComExcel.XLWorksheet top_sheet = _workbook.Worksheets[1])
                    {
                        top_sheet.Select();
                    }
                    this.Save();
                    _workbook.Close();
                    _excel.Quit();
                    result = true;
                }
                catch (Exception e)
                {
                    this.AddMessage(e.Message);
                    this.AddMessage(Properties.Resources.EXCEL_ERROR_MESSAGE_CLOSE);
                }
                finally
                {
                    foreach (ExcelOutput channel in _channels)
                    {
                        if ((channel.Worksheet != null) && (channel.Worksheet.IsDisposed != true))
                        {
                            channel.Worksheet.Dispose();
                        }
                        channel.Worksheet = null;
                    }
                    if (_workbook != null)
                    {
                        if (_workbook.IsDisposed != true)
                        {
                            _workbook.Dispose();
                        }
                        _workbook = null;
                    }
                    if (_excel != null)
                    {
                        if (_excel.IsDisposed != true)
                        {
                            _excel.Dispose();
                        }
                        _excel = null;
                    }
                    System.GC.Collect();
                    System.GC.WaitForPendingFinalizers();
                    System.GC.Collect();
                }
                return result;
            }

            /// <summary>
            /// Only disables the channel; its sheet stays in the workbook and is written out by a
            /// later save.
            /// </summary>
            public override bool Close(byte channel_number)
            {
                _channels[channel_number].Enabled = false;
                return true;
            }

            /// <summary>
            /// The channel is full when the record limit is reached or when the next row would not
            /// be below the sheet's row count. Example: with RowOffset 19 and 100 rows, Count 80
            /// gives row 99, which is still free, and Count 81 gives row 100, which is full.
            /// </summary>
            public override bool IsLimit(byte channel_number)
            {
                bool result = false;
                ExcelOutput output = _channels[channel_number];
                if (output != null)
                {
                    int row = output.RowOffset + output.Count;
                    result = output.IsLimit || !(row < _max_rows);
                }
                return result;
            }

            /// <summary>
            /// Writes one record as a row of cells starting at column 1. It then updates the end
            /// timestamp and saves if SAVE_INTERVAL seconds have passed since the last save.
            /// Skipped records (unknown, disabled or full channel) still return true.
            /// </summary>
            public override bool Store(StoreData data)
            {
                bool result = false;
                this.ClearMessage();   
                try
                {
                    ExcelOutput output = _channels[data.ChannelNumber];
                    if ((output != null) && (output.Enabled == true))
                    {
                        int row = output.RowOffset + output.Count;
                        if ((output.IsLimit == false) && (row < _max_rows))
                        {
                            // Before the first data row, the start timestamp and the unit row are
                            // written.
                            if (output.IsFirstStore == true)
                            {
                                this.WriteFirstData(output, data);
                                output.IsFirstStore = false;
                            }
                            string[] strings = data.GetDataStrings();
                            for (int index = 0; index < strings.Length; ++index)
                            {
                                using (ComExcel.XLRange cell = output.Worksheet.Cells(row, index + 1))
                                {
                                    cell.Value = strings[index];
                                }
                            }
                            output.CountUp();
                            // The end time on the sheet follows the completion time of the latest
                            // stored record.
                            this.WriteTimeStamp(output.Worksheet, SAVE_TIME_ROW, SAVE_TIME_COL, data.Identification.CompleteTime);
                            // Example: after a save at 0 s, records at 5 s and 19 s do not save,
                            // while one at 21 s does and restarts the interval.
                            if ((DateTime.Now - _save_time).TotalSeconds >= SAVE_INTERVAL)
                            {
                                this.Save();
                            }
                        }
                    }
                    result = true;
                }
                catch (Exception e)
                {
                    this.AddMessage(e.Message);
                    this.AddMessage(Properties.Resources.EXCEL_ERROR_MESSAGE_WRITE);
                }
                return result;
            }

            public override int GetAliveChannelCount()
            {
                int result = 0;
                foreach (ExcelOutput output in _channels)
                {
                    if ((output != null) && (output.Enabled == true))
                    {
                        ++result;
                    }
                }
                return result;
            }

            /// <summary>
            /// Same rule as the CSV version: the minimum Count of enabled channels, or -1 when none
            /// is enabled.
            /// </summary>
            public override int GetStoredCount()
            {
                bool found = false;
                int result = Int32.MaxValue;
                foreach (ExcelOutput output in _channels)
                {
                    if ((output != null) && (output.Enabled == true))
                    {
                        if (result > output.Count)
                        {
                            result = output.Count;
                            found = true;
                        }
                    }
               }
                if (found != true)
                {
                    result = -1;
                }
                return result;
            }

            /// <summary>
            /// Both save paths record the time, so the interval checked in Store counts from the
            /// latest save.
            /// </summary>
            private void SaveAs(string filename, int format, int mode)
            {
                _workbook.SaveAs(filename, format, mode);
                _save_time = DateTime.Now;
            }

            private void Save()
            {
                _workbook.Save();
                _save_time = DateTime.Now;
            }

            /// <summary>
            /// The start time goes to row 9, columns 11 and 12, and the units go to row 17, one per
            /// column.
            /// </summary>
            private void WriteFirstData(ExcelOutput channel, StoreData data)
            {
                this.WriteTimeStamp(channel.Worksheet, REQUEST_TIME_ROW, REQUEST_TIME_COL, data.Identification.RequestTime);
                string[] units = data.GetUnitStrings();
                for (int index = 0; index < units.Length; ++index)
                {
                    using (ComExcel.XLRange cell = channel.Worksheet.Cells(UNIT_OFFSET_ROW, index + 1))
                    {
                        cell.Value = units[index];
                    }
                }
            }

            /// <summary>
            /// Fills the fixed header block of a sheet: a thin frame around B4:I7, the model and
            /// product name, and the project title. It also writes the five correction conditions
            /// with their values and units, the start and end time labels, and the column headers
            /// on row 16.
            /// </summary>
            private void WriteHeader(ExcelOutput channel)
            {
                using (ComExcel.XLRange range = channel.Worksheet.Range("B4", "I7"))
                {
                    using (ComExcel.XLBorder border = range.Borders(XL_EDGE_LEFT))
                    {
                        border.LineStyle = XL_CONTINUOUS;
                        border.ColorIndex = XL_COLOR_INDEX_AUTOMATIC;
                        border.Weight = XL_THIN;
                    }
                    using (ComExcel.XLBorder border = range.Borders(XL_EDGE_TOP))
                    {
                        border.LineStyle = XL_CONTINUOUS;
                        border.ColorIndex = XL_COLOR_INDEX_AUTOMATIC;
                        border.Weight = XL_THIN;
                    }
                    using (ComExcel.XLBorder border = range.Borders(XL_EDGE_BOTTOM))
                    {
                        border.LineStyle = XL_CONTINUOUS;
                        border.ColorIndex = XL_COLOR_INDEX_AUTOMATIC;
                        border.Weight = XL_THIN;
                    }
                    using (ComExcel.XLBorder border = range.Borders(XL_EDGE_RIGHT))
                    {
                        border.LineStyle = XL_CONTINUOUS;
                        border.ColorIndex = XL_COLOR_INDEX_AUTOMATIC;
                        border.Weight = XL_THIN;
                    }
                }
                using (ComExcel.XLRange cells = channel.Worksheet.Cells(HEADER_MODEL_ROW, HEADER_MODEL_COL))
                {
                    string value = DeviceConfig.GetDisplayModel(channel.Config.Device.ModelId);
                    value += " ";
                    value += Properties.Resources.PRODUCT_NAME;
                    cells.Value = value;
                }
                using (ComExcel.XLRange cells = channel.Worksheet.Cells(HEADER_PROJECT_ROW, HEADER_PROJECT_COL))
                {
                    cells.Value = Properties.Resources.EXCEL_PROJECT_TITLE;
                }
                using (ComExcel.XLRange cells = channel.Worksheet.Cells(HEADER_TEMPERATURE_ROW, HEADER_TEMPERATURE_LABEL))
                {
                    cells.Value = Properties.Resources.EXCEL_INFO_TEMPERATURE;
                }
                using (ComExcel.XLRange cells = channel.Worksheet.Cells(HEADER_TEMPERATURE_ROW, HEADER_TEMPERATURE_VALUE))
                {
                    string value;
                    // The acquired temperature sources show a localized source name; any other id
                    // shows the configured value.
                    switch (channel.Config.Condition.TemperatureId)
                    {
                        case CorrectionConditionConfig.TempAcquisition.Sensor1:
                            value = Properties.Resources.ACQUISITION_TEMP_SENSOR_1;
                            break;
                        case CorrectionConditionConfig.TempAcquisition.Sensor2:
                            value = Properties.Resources.ACQUISITION_TEMP_SENSOR_2;
                            break;
                        case CorrectionConditionConfig.TempAcquisition.Average:
                            value = Properties.Resources.ACQUISITION_TEMP_AVERAGE;
                            break;
                        default:
                            value = channel.Config.Condition.TemperatureValue.ToString();
                            break;
                    }
                    cells.Value = value;
                }
                // The unit is written only when the id is None, so a source name is shown without
                // a unit.
                if (channel.Config.Condition.TemperatureId == CorrectionConditionConfig.TempAcquisition.None)
                {
                    using (ComExcel.XLRange cells = channel.Worksheet.Cells(HEADER_TEMPERATURE_ROW, HEADER_TEMPERATURE_UNIT))
                    {
                        cells.Value = MeasurementUnit.DISP_UNIT_C;
                    }
                }
                using (ComExcel.XLRange cells = channel.Worksheet.Cells(HEADER_PRESSURE_ROW, HEADER_PRESSURE_LABEL))
                {
                    cells.Value = Properties.Resources.EXCEL_INFO_PRESSURE;
                }
                using (ComExcel.XLRange cells = channel.Worksheet.Cells(HEADER_PRESSURE_ROW, HEADER_PRESSURE_VALUE))
                {
                    string value;
                    // Only Sensor shows a source name; every other id shows the configured
                    // pressure.
                    CorrectionConditionConfig.PressAcquisition id = channel.Config.Condition.PressureId;
                    if (id == CorrectionConditionConfig.PressAcquisition.Sensor)
                    {
                        value = Properties.Resources.ACQUISITION_PRESS_SENSOR;
                    }
                    else
                    {
                        value = channel.Config.Condition.PressureValue.ToString();
                    }
                    cells.Value = value;
                }
                // As with temperature, the kPa unit is written only when the id is None.
                if (channel.Config.Condition.PressureId == CorrectionConditionConfig.PressAcquisition.None)
                {
                    using (ComExcel.XLRange cells = channel.Worksheet.Cells(HEADER_PRESSURE_ROW, HEADER_PRESSURE_UNIT))
                    {
                        cells.Value = MeasurementUnit.DISP_UNIT_KPA;
                    }
                }
                using (ComExcel.XLRange cells = channel.Worksheet.Cells(HEADER_ATMOSPHERIC_ROW, HEADER_ATMOSPHERIC_LABEL))
                {
                    cells.Value = Properties.Resources.EXCEL_INFO_ATMOSPHERIC;
                }
                using (ComExcel.XLRange cells = channel.Worksheet.Cells(HEADER_ATMOSPHERIC_ROW, HEADER_ATMOSPHERIC_VALUE))
                {
                    string value;
                    // Sensor and Aux show source names; any other id shows the configured value.
                    switch (channel.Config.Condition.AtmosphericId)
                    {
                        case CorrectionConditionConfig.AtmAcquisition.Sensor:
                            value = Properties.Resources.ACQUISITION_ATM_SENSOR;
                            break;
                        case CorrectionConditionConfig.AtmAcquisition.Aux:
                            value = Properties.Resources.ACQUISITION_ATM_AUX;
                            break;
                        default:
                            value = channel.Config.Condition.AtmosphericValue.ToString();
                            break;
                    }
                    cells.Value = value;
                }
                if (channel.Config.Condition.AtmosphericId == CorrectionConditionConfig.AtmAcquisition.None)
                {
                    using (ComExcel.XLRange cells = channel.Worksheet.Cells(HEADER_ATMOSPHERIC_ROW, HEADER_ATMOSPHERIC_UNIT))
                    {
                        cells.Value = MeasurementUnit.DISP_UNIT_KPA;
                    }
                }
                using (ComExcel.XLRange cells = channel.Worksheet.Cells(HEADER_STDPRESS_ROW, HEADER_STDPRESS_LABEL))
                {
                    cells.Value = Properties.Resources.EXCEL_INFO_STD_PRESS;
                }
                using (ComExcel.XLRange cells = channel.Worksheet.Cells(HEADER_STDPRESS_ROW, HEADER_STDPRESS_VALUE))
                {
                    // Standard pressure and temperature come from the condition config and are
                    // written with their units in every case.
                    cells.Value = channel.Config.Condition.GetStandardPressure().ToString();
                }
                using (ComExcel.XLRange cells = channel.Worksheet.Cells(HEADER_STDPRESS_ROW, HEADER_STDPRESS_UNIT))
                {
                    cells.Value = MeasurementUnit.DISP_UNIT_KPA;
                }
                using (ComExcel.XLRange cells = channel.Worksheet.Cells(HEADER_STDTEMP_ROW, HEADER_STDTEMP_LABEL))
                {
                    cells.Value = Properties.Resources.EXCEL_INFO_STD_TEMP;
                }
                using (ComExcel.XLRange cells = channel.Worksheet.Cells(HEADER_STDTEMP_ROW, HEADER_STDTEMP_VALUE))
                {
                    cells.Value = channel.Config.Condition.GetStandardCelsiusTemperature().ToString();
                }
                using (ComExcel.XLRange cells = channel.Worksheet.Cells(HEADER_STDTEMP_ROW, HEADER_STDTEMP_UNIT))
                {
                    cells.Value = MeasurementUnit.DISP_UNIT_C;
                }
                using (ComExcel.XLRange cells = channel.Worksheet.Cells(REQUEST_TIME_ROW, COMPLETE_TIME_LABEL))
                {
                    cells.Value = Properties.Resources.EXCEL_INFO_START_TIME;
                }
                using (ComExcel.XLRange cells = channel.Worksheet.Cells(SAVE_TIME_ROW, COMPLETE_TIME_LABEL))
                {
                    cells.Value = Properties.Resources.EXCEL_INFO_END_TIME;
                }
                // One header per column on row 16, starting at column 1 as the data rows do.
                string[] headers = StoreData.GetHeaderStrings();
                for (int index = 0; index < headers.Length; ++index)
                {
                    using (ComExcel.XLRange cells = channel.Worksheet.Cells(COLUMN_HEADER_ROW, index + 1))
                    {
                        cells.Value = headers[index];
                    }
                }
            }

            /// <summary>
            /// Splits a time across two cells: the short date in col and the long time in col + 1,
            /// both formatted by the current culture.
            /// </summary>
            private void WriteTimeStamp(ComExcel.XLWorksheet worksheet, int row, int col, DateTime time)
            {
                string date = time.ToShortDateString();
                string time_of_day = time.ToLongTimeString();
                using (ComExcel.XLRange cell = worksheet.Cells(row, col))
                {
                    cell.Value = date;
                }
                using (ComExcel.XLRange cell = worksheet.Cells(row, col + 1))
                {
                    cell.Value = time_of_day;
                }
            }
        }
    }
}
