using CmnLib.Collections;
using System;
using System.Collections.Concurrent;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace MELTAVO
{
	/// <summary>
	/// Drives monitoring of all enabled channels on one worker thread: opens them, dispatches one
	/// cycle per MonitoringCycleTime, forwards results to _post and optionally to a WorkStore, then
	/// closes them. State is static and shared by all instances.
	/// </summary>
	internal class WorkMonitor : IndependentThread
	{

		#region 定数定義
		private const int PROCESS_INTERVAL = 20;
		private const int MINIMUM_INTERVAL = 10;

		private const int OPEN_PROCESS_TIMEOUT = 2000;

		private const int CLOSE_PROCESS_TIMEOUT = 2000;

		/// <summary>
		/// Upper bound on queue messages handled per loop pass, so a large backlog cannot delay
		/// dispatching the next cycle.
		/// </summary>
		private const int OPERATIONS_PER_CYCLE = 128;

		private const string LOG_FMT = "{0} - [{1}]";
		#endregion
		#region 静的クラス変数
		/// <summary>
		/// スレッド動作継続フラグ
		/// </summary>
		private static bool _continue = false;

		private static bool _thread_ended = false;

		private static int _stored_count = 0;

		private static int _interval = PROCESS_INTERVAL;

		private static Thread _thread = null;

		private static ProcessState _state = ProcessState.None;

		private static ConcurrentQueue<WorkCoreMessage> _post = null;

		private static ConcurrentQueue<WorkMonitorMessage> _queue = null;

		private static WorkConfig _config = null;

		private static WorkStore _store = null;

		private static WorkData _data = null;

		private static WorkLog _log = null;
		#endregion
		#region プロパティ定義（IndependentThread クラスのオーバーライド）
		/// <summary>
		/// 現在スレッド動作中かを示す値を取得するプロパティ
		/// </summary>
		public override bool IsAlive {
			get {
				// True from StartProcess until StopProcess, even after the worker has ended on its
				// own.
				return _thread != null;
			}
		}

		/// <summary>
		/// スレッドの状態を取得するプロパティ
		/// </summary>
		public override IndependentThread.ProcessState State {
			get {
				return _state;
			}
		}
		#endregion
		#region プロパティ定義（オリジナル）
		/// <summary>
		/// スレッド内部で動作停止したかを示す値を取得するプロパティ
		/// </summary>
		public bool IsInternalStopped {
			get {
				// True only when the worker ended by itself and StopProcess has not run yet, since
				// StopProcess clears _thread.
				return ((_thread != null) && (_thread.IsAlive == false) && _thread_ended);
			}
		}

		/// <summary>
		/// データ保存中かを示す値を取得するプロパティ
		/// </summary>
		public bool IsStoring {
			get {
				return (_store != null) && _store.IsAlive;
			}
		}

		/// <summary>
		/// データ保存スレッドが停止したが元のスレッドは継続中かを示す値を取得するプロパティ
		/// </summary>
		public bool IsStoringStopped {
			get {
				return (_store != null) && _store.IsInternalStopped;
			}
		}
		#endregion


		/// <summary>
		/// コンストラクタ
		/// </summary>
		public WorkMonitor(ConcurrentQueue<WorkCoreMessage> post, WorkLog log)
				: base() {
			// 親スレッドのポイント
			_post = post;

			// ログスレッドのポイント
			_log = log;

			// 測定データクラス初期化
			_data = new WorkData();
			// Each recorded item is forwarded to the store through RequestStoreChannelData.
			_data.SetRecordCallback(RequestStoreChannelData);
		}

		#region メソッド定義（IndependentThread クラスのオーバーライド）
		/// <summary>
		/// リソース後片付け
		/// </summary>
		public override void Dispose() {
			// 子スレッドのスレッド閉じる
			if (_store != null) {
				_store.Dispose();
			}

			// スレッド動作中なら停止する
			if (IsAlive) {
				StopProcess();
			}
		}

		/// <summary>
		/// スレッド起動
		/// </summary>
		public void StartProcess(WorkConfig config) {
			// スレッド未起動状態のみ起動処理開始
			if (IsAlive == false) {
				// キュー作成
				_queue = new ConcurrentQueue<WorkMonitorMessage>();

				// 設定情報保存
				_config = config;
				// ThreadProcess reads _config directly, so it must be set before the thread
				// starts.
				_data.Initialize(_config);

				// 保存件数
				_stored_count = 0;

				// スレッド動作継続フラグ
				_continue = true;

				// スレッド内部で動作停止したフラグ
				_thread_ended = false;

				// 処理間隔デフォルト値
				_interval = PROCESS_INTERVAL;

				// スレッド起動
				_thread = new Thread(ThreadProcess);
				_thread.Start();
			}
		}

		/// <summary>
		/// スレッド停止
		/// </summary>
		public override void StopProcess() {
			// スレッド動作中のみ終了処理を行う（ここで実行されていない場合は、自終了時にリソースを片付ける）
			if (IsAlive) {
				// スレッド動作継続フラグ解除
				_continue = false;

				// 処理間隔を最小値にして応答を早める
				_interval = MINIMUM_INTERVAL;

				// スレッド終了待ち
				_thread.Join();

				// スレッド解放
				_thread = null;

				// キュー解放
				_queue = null;

				// ステータスを .None に戻す（.PostProcess 状態を残さない）
				_state = ProcessState.None;
			}
		}
		#endregion
		#region メソッド定義（オリジナル）
		/// <summary>
		/// 保存開始
		/// </summary>
		public static bool StartStoring() {
			// 戻り値
			bool retVal = false;

			// 保存が開始していない場合のみ処理
			if (_store == null) {
				// 子スレッド起動
				try {
					// 記録データクラス最大件数初期化
					_data.InitializeAllRecordData(_config);

					// オブジェクト作成して開始する
					_stored_count = 0;
					// Returns true also when storing is already running. On failure the error is
					// logged and false is returned.
					_store = new WorkStore(_post, _log);
					_store.StartProcess(_config);
					retVal = true;
				} catch (Exception ex) {
					if (_log != null) {
						ExceptionInfo info = new ExceptionInfo(ex);
						string[] ss = info.GetStackInfo();
						_log.AppendLogRequest("[MON] Storing start failed.", ss);
					}
				}
			} else {
				// 表示目的なので変更しない
				retVal = true;
			}

			// 戻す
			return retVal;
		}

		/// <summary>
		/// 保存停止
		/// </summary>
		public static bool StopStoring() {
			// 戻り値
			bool retVal = false;

			// 保存が開始している場合のみ処理
			if (_store != null) {
				// 子スレッド停止してスレッドを解放する
				try {
					// If stopping throws, _store stays set and false is returned, so a later call
					// tries again.
					_store.StopProcess();
					_store.Dispose();
					_store = null;
					retVal = true;
				} catch (Exception ex) {
					if (_log != null) {
						ExceptionInfo info = new ExceptionInfo(ex);
						string[] ss = info.GetStackInfo();
						_log.AppendLogRequest("[MON] Storing stop failed.", ss);
					}
				}
			} else {
				// 表示目的なので変更しない
				retVal = true;
			}

			// 戻す
			return retVal;
		}

		/// <summary>
		/// すべてのチャンネルデータを取得する
		/// </summary>
		public ChannelData[] GetAllChannelData() {
			// 戻り値
			if (_data == null) {
				// An empty array rather than null when there is no data object.
				return new ChannelData[0];
			}

			// オブジェクト
			return _data.GetAllChannelData();
		}

		/// <summary>
		/// Callback from WorkData; does nothing unless a store exists. Standard temperature and
		/// pressure come from the channel's configured condition, not from the measurement.
		/// </summary>
		private static void RequestStoreChannelData(byte channel_number, uint index, IExtendData data) {
			// スレッドの時のみ
			if (_store != null) {
				// チャンネルデータ送信
				try {
					// チャンネル設定取得
					ChannelConfig channel = _config.Channels[WorkConfig.GetChannelIndex(channel_number)];

					// 標準状態（測定データではなく設定から取る）
					double std_temp = channel.Condition.GetStandardCelsiusTemperature();
					double std_press = channel.Condition.GetStandardPressure();

					// 保存要求
					StoreChannelDataMessage msg = new StoreChannelDataMessage(channel, 
						new StoreData(channel_number, index, data, std_temp, std_press));
					_store.Request(msg);
				} catch (Exception ex) {
					if (_log != null) {
						ExceptionInfo info = new ExceptionInfo(ex);
						string[] ss = info.GetStackInfo();
						_log.AppendLogRequest("[MON] Channeldata store request failed.", ss);
					}
				}
			}
		}

		private static void RequestStoreChannelClose(byte channel_number) {
			// スレッドの時のみ
			if (_store != null) {
				// チャンネルデータ送信
				try {
					StoreChannelCloseMessage msg = new StoreChannelCloseMessage(_config.Channels[WorkConfig.GetChannelIndex(channel_number)]);
					_store.Request(msg);
				} catch (Exception ex) {
					if (_log != null) {
						ExceptionInfo info = new ExceptionInfo(ex);
						string[] ss = info.GetStackInfo();
						_log.AppendLogRequest("[MON] Store channel close request failed.", ss);
					}
				}
			}
		}
		#endregion
		#region ワーカスレッド
		/// <summary>
		/// スレッド処理
		/// </summary>
		private static void ThreadProcess() {
			// 取りこぼし検査をする（予定動作継続時間を 10 % 超えた場合に通知する）
			int minimum_interval = (int)(_config.General.System.MonitoringCycleTime * 1.1);

			// タスク群
			Task[] tasks = null;

			// モニタリングのチャンネル
			HashList<byte, WorkMonitorChannel> channels = new HashList<byte, WorkMonitorChannel>();
			// Open state per enabled channel. An empty set counts as all opened and also as all
			// closed.
			HashList<byte, bool> channel_opened_flags = new HashList<byte, bool>();

			try {
				// モニタリング処理開始（数秒要する）
				// ステータス設定
				_state = ProcessState.Preprocess;

				// 記録保存開始
				if (_config.General.Record.AutoLogging && _config.General.Record.OutputMethodId != RecordConfig.OutputMethod.None) {
					StartStoring();
				}

				// モニタリングするチャンネル作成
				foreach (ChannelConfig ccfg in _config.Channels) {
					if (ccfg.IsEnabledDevice()) {
						channels.Add(ccfg.ChannelNumber, new WorkMonitorChannel(ccfg.ChannelNumber, _config, _queue, _log));
						channel_opened_flags.Add(ccfg.ChannelNumber, false);
					}
				}

				// 記録保存の出力モード変更された場合は出力パスの初期化が必要となる
				StoredMessage msg = new StoredMessage(0);
				_post.Enqueue(msg);

				// 接続する
				AsyncOpen(channels.ToArray(), OPEN_PROCESS_TIMEOUT);

				// 接続完了待ち
				bool completed = false;
				int elapsed = 0;
				// Polls every 10 ms for at most 2000 ms, about 200 passes. Ends early when every
				// enabled channel has reported open, or when a failed open cleared _continue.
				while (_continue && (completed == false && elapsed < OPEN_PROCESS_TIMEOUT)) {
					Thread.Sleep(MINIMUM_INTERVAL);
					elapsed += MINIMUM_INTERVAL;

					// メッセージ回収
					while (_queue.Count > 0) {
						// キューから取り出し
						WorkMonitorMessage message;
						if (_queue.TryDequeue(out message)) {
							if (message is OpenedChannelMessage) {
								if (message.State == true) {
									channel_opened_flags[message.ChannelNumber] = true;
								} else {
									// One failed channel aborts the whole start; the main loop is
									// then skipped and finally closes every channel.
									_continue = false;
									NoticeMessage abort = new NoticeMessage(WorkPlace.Monitor, WorkState.Error);
									abort.Message = Properties.Resources.MONITOR_ERROR_MESSAGE_OPEN;
									abort.SetDescriptions(message.Messages);
									_post.Enqueue(abort);
								}
							}
						} else {
							// キュー空のときは何もしない（処理を進めないので次にループしたときに回収を再度試みる）
							Thread.Sleep(MINIMUM_INTERVAL);
						}
					}

					// 接続を確認する
					completed = true;
					foreach (bool opened in channel_opened_flags) {
						if (opened == false) {
							completed = false;
							break;
						}
					}
				}

				// タイムアウトした場合は通知する
				if ((completed == false) && (elapsed >= OPEN_PROCESS_TIMEOUT)) {
					// Checking elapsed keeps an abort caused by a failed open from also being
					// reported as a timeout.
					_continue = false;
					NoticeMessage abort = new NoticeMessage(WorkPlace.Monitor, WorkState.Error);
					abort.Message = Properties.Resources.MONITOR_ERROR_MESSAGE_OPEN_TIMEOUT;
					_post.Enqueue(abort);
				}

				// モニタリング処理開始（主処理）
				// ステータス設定
				_state = ProcessState.Running;
				// _state is Running even when this block is skipped.
				if (_continue) {
					// 設定値が変わることは停止を意味するので制御変数は不要（_config を直接参照する）

					// カウンタ
					uint processCounter = 0;

					uint cycleCounter = 0;
					// Starts at uint.MaxValue so that cycle 0 differs and is dispatched at once.
					uint lastCycleCounter = uint.MaxValue;

					// 取得周期
					double span = _config.General.System.MonitoringCycleTime / 1000d;

					// 開始時刻記録
					DateTime start_time = DateTime.Now;

					// 計測処理時間未記録検査（booleanでも構わないけど将来を考えて）
					while (_continue || _queue.Count > 0) {
						// 現在時刻
						DateTime curr_time = DateTime.Now;

						// 経過時間
						TimeSpan elapsed_time = curr_time - start_time;

						// 現在のサイクル
						cycleCounter = (uint)(elapsed_time.TotalSeconds / span);

						// モニタリングしているか。以前に動作したサイクルは無視する
						if (_continue) {
							// キュー投入（第１引数の uint は特にまだ使用しない）
							if (cycleCounter != lastCycleCounter) {
								// The cycle index is elapsed time divided by the cycle length:
								// with 100 ms cycles, 0.35 s elapsed is cycle 3. Only the first
								// pass in a cycle dispatches; cycles missed during a slow pass are
								// skipped, not made up. The limit is the cycle time plus 10 %, so
								// 100 ms gives 110. tasks holds only the latest dispatch.
								tasks = AsyncCycleProcess(channels.ToArray(), processCounter, curr_time, elapsed_time, minimum_interval);
								lastCycleCounter = cycleCounter;
								++processCounter;
							}
						}

						// キュー内が最大 n ~ OPERATIONS_PER_CYCLE 件になるように、取りこぼしをしないようにする
						int num = _queue.Count;
						if (num > OPERATIONS_PER_CYCLE) {
							num = OPERATIONS_PER_CYCLE;
						}

						// 引き取り
						for (int i = 0;i < num;++i) {
							// キューから取り出し
							WorkMonitorMessage message;
							if (_queue.TryDequeue(out message)) {
								if (message is MeasuredChannelMessage) {
									if (message.State == true) { // 測定値あり
										// 測定結果報告
										DataMessage data = new DataMessage((MeasuredChannelMessage)message);
										_post.Enqueue(data);

										// 在庫クラスにコピーする
										_data[message.ChannelNumber].Stock.CopyFrom((MeasuredChannelMessage)message);

										// 記録クラスに保存する
										if (_store != null && _store.IsAlive) {
											_data[message.ChannelNumber].Record.Add((MeasuredChannelMessage)message);
											// With AutoLogging and a positive NumberOfRecords,
											// monitoring stops once the store reports that many
											// records; 0 means no limit.
											if (_config.General.Record.AutoLogging && _config.General.Record.NumberOfRecords > 0 && _stored_count >= _config.General.Record.NumberOfRecords) {
												// 規定数以上になったので自動的に測定停止する
												_continue = false;
											}
										}
									} else if (channels[message.ChannelNumber] != null && channels[message.ChannelNumber].IsOpened) {
										// A message without a value on an open channel is treated
										// as a channel failure: the store is told to close its
										// output, then the channel is closed and an error posted.
										if (_store != null && _store.IsAlive) {
											RequestStoreChannelClose(message.ChannelNumber);
										}
										channels[message.ChannelNumber].Close(CLOSE_PROCESS_TIMEOUT);
										NoticeMessage abort = new NoticeMessage(WorkPlace.Monitor, WorkState.Error);
										abort.Message = Properties.Resources.MONITOR_ERROR_MESSAGE_ABORT;
										abort.SetDescriptions(message.Messages);
										_post.Enqueue(abort);
									}
								} else if (message is ClosedChannelMessage) {
									// When the last open channel reports closed, monitoring ends
									// on its own.
									channel_opened_flags[message.ChannelNumber] = false;
									bool all_closed = true;
									foreach (bool closed_flag in channel_opened_flags) {
										if (closed_flag == true) {
											all_closed = false;
											break;
										}
									}
									if (all_closed) {
										_continue = false;
									}
								}
							} else {
								// キュー空のときは何もしない（処理を進めないので次にループしたときに回収を再度試みる）
								Thread.Sleep(MINIMUM_INTERVAL);
							}
						}

						// 記録保存数チェック
						{
							int count = GetStoredCount();
							// StoredMessage is posted only when the store's count grows.
							if (_stored_count < count) {
								_stored_count = count;

								// 保存数と送信する
								StoredMessage stored = new StoredMessage(count);
								_post.Enqueue(stored);
							}
						}

						// 処理間隔スリープ
						Thread.Sleep(_interval);
					}
				}
			} catch (Exception ex) {
				// トレースログ出力
				if (_log != null) {
					ExceptionInfo info = new ExceptionInfo(ex);
					string[] ss = info.GetStackInfo();
					_log.AppendLogRequest("[MON] Monitor thread exception.", ss);
				}

				// 通知メッセージ
				NoticeMessage abort = new NoticeMessage(WorkPlace.Monitor, WorkState.Error);
				abort.Message = Properties.Resources.MONITOR_ERROR_MESSAGE_EXCEPTION;
				abort.SetDescriptions(new string[] { ex.Message });
				_post.Enqueue(abort);
			} finally {
				// モニタリング処理終了（数秒要する）
				// ステータス設定
				_state = ProcessState.WaitForTasks;

				// スレッド終了を待つ
				if (tasks != null) {
					// The last dispatched cycle must finish before the channels are closed.
					Task.WaitAll(tasks);
				}

				// ステータス設定
				_state = ProcessState.PostProcess;

				// 切断する
				AsyncClose(channels.ToArray(), CLOSE_PROCESS_TIMEOUT);

				// 切断完了待ち
				bool completed = false;
				int elapsed = 0;
				// Same polling as for opening; after 2000 ms it gives up and the channels are
				// disposed regardless.
				while (completed == false && elapsed < CLOSE_PROCESS_TIMEOUT) {
					Thread.Sleep(MINIMUM_INTERVAL);
					elapsed += MINIMUM_INTERVAL;

					// メッセージ回収
					while (_queue.Count > 0) {
						// キューから取り出し
						WorkMonitorMessage message;
						if (_queue.TryDequeue(out message)) {
							if (message is ClosedChannelMessage) {
								channel_opened_flags[message.ChannelNumber] = false;
							}
						} else {
							// キュー空のときは何もしない（処理を進めないので次にループしたときに回収を再度試みる）
							Thread.Sleep(MINIMUM_INTERVAL);
						}
					}

					completed = true;
					foreach (bool opened in channel_opened_flags) {
						if (opened == true) {
							completed = false;
							break;
						}
					}
				}

				// モニタリング終了処理
				if (channels != null) {
					foreach (WorkMonitorChannel channel in channels) {
						if (channel != null) {
							channel.Dispose();
						}
					}
					channels = null;
				}

				// 記録保存を停止する
				if (_store != null) {
					// Storing is stopped only after the channels are closed and disposed.
					StopStoring();
				}

				// スレッド内部で動作停止したフラグ設定
				_thread_ended = true;
			}
		}

		/// <summary>
		/// 保存数を取得する
		/// </summary>
		private static int GetStoredCount() {
			// 戻り値
			int retVal = 0;

			// 記録スレッド
			if (_store != null) {
				// Zero when no store exists.
				retVal = _store.StoredCount;
			}

			// 戻す
			return retVal;
		}
		#endregion
		#region 非同期サブルーチン
		private static void AsyncOpen(WorkMonitorChannel[] channels, int limit) {
			// サイズの測定をやり直し
			int size = 0;
			foreach (WorkMonitorChannel channel in channels) {
				if (channel != null) {
					++size;
				}
			}

			// メソッド
			int c = 0;
			Task[] tasks = new Task[size];
			foreach (WorkMonitorChannel channel in channels) {
				if (channel != null) {
					// Tasks are started without waiting; results arrive later as messages on the
					// queue.
					tasks[c] = Task.Factory.StartNew(() => channel.Open(limit));
					++c;
				}
			}
		}

		private static void AsyncClose(WorkMonitorChannel[] channels, int limit) {
			// サイズの測定をやり直し
			int size = 0;
			foreach (WorkMonitorChannel channel in channels) {
				if (channel != null) {
					++size;
				}
			}

			// メソッド
			int c = 0;
			Task[] tasks = new Task[size];
			foreach (WorkMonitorChannel channel in channels) {
				if (channel != null) {
					tasks[c] = Task.Factory.StartNew(() => channel.Close(limit));
					++c;
				}
			}
		}

		private static Task[] AsyncCycleProcess(WorkMonitorChannel[] channels, uint index, DateTime time, TimeSpan elapsed, int limit) {
			// サイズの測定をやり直し
			int size = 0;
			foreach (WorkMonitorChannel channel in channels) {
				if (channel != null) {
					++size;
				}
			}

			// メソッド
			int c = 0;
			Task[] tasks = new Task[size];
			foreach (WorkMonitorChannel channel in channels) {
				if (channel != null) {
					// Each channel runs its cycle in its own task; the caller waits on these only
					// when shutting down.
					tasks[c] = Task.Factory.StartNew(() => channel.CycleProcess(index, time, elapsed, limit));
					++c;
				}
			}

			// 戻す
			return tasks;
		}
		#endregion
	}
}
