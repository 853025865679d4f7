/*
 * Writes timestamped log lines to a file from one background thread. StartProcess builds a file
 * name from the given path plus the start time, creates a queue and starts ThreadProcess.
 * AppendLogRequest queues messages from any thread, and the worker drains them in batches each
 * interval, appending them to the file. All state is static, so every instance shares one thread,
 * queue and file. StopProcess clears the continue flag and joins the thread; the thread then
 * writes what is still queued, deletes the oldest files beyond the limit and raises ThreadClosing.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Text;
using System.Threading;

namespace MELTAVO
{
	internal class WorkLog : IndependentThread
	{

		#region 定数定義
		/// <summary>
		/// Number of matching files OrganizeFile keeps; with 13 matches, the 3 that sort first are
		/// deleted.
		/// </summary>
		public const int FILE_LIMIT = 10;

		public const char ITEM_DLMT = '\t';
		private const string DATETIME_FMT = "yyyy/MM/dd HH:mm:ss.fff";
		/// <summary>
		/// Base name, key and extension; Path.GetExtension keeps the leading dot, so "app.log"
		/// yields "app." + key + ".log".
		/// </summary>
		private const string FILENAME_FMT = "{0}.{1}{2}";
		/// <summary>
		/// Fixed-width digits from year down, so the names sort in time order, which OrganizeFile
		/// depends on.
		/// </summary>
		private const string NAME_SUFFIX_FMT = "yyyyMMddHHmmss";

		/// <summary>
		/// Milliseconds between worker passes; StopProcess lowers it to MINIMUM_INTERVAL so the
		/// worker exits sooner.
		/// </summary>
		private const int PROCESS_INTERVAL = 500;
		private const int MINIMUM_INTERVAL = 10;
		#endregion
		#region メンバ変数
		private static bool _continue = false;
		private static bool _thread_ended = false;
		private static int _interval = PROCESS_INTERVAL;

		private static Thread _thread = null;
		private static ProcessState _state = ProcessState.None;
		private static ConcurrentQueue<LogMessage> _queue = null;

		/// <summary>
		/// Pending header; the worker swaps it out with Interlocked.Exchange and writes it at the
		/// top of the next batch.
		/// </summary>
		private static LogMessage _info = null;

		private class LogMessage	// ログメッセージ
		{
			/// <summary>
			/// 出力時間
			/// </summary>
			public DateTime TimeClock { get; set; }

			/// <summary>
			/// 主メッセージ
			/// </summary>
			public string Message { get; set; }

			/// <summary>
			/// 子メッセージ（オプション）
			/// </summary>
			public string[] Descriptions { get; set; }

			/// <summary>
			/// コンストラクタ
			/// </summary>
			public LogMessage() {
			}

			/// <summary>
			/// コンストラクタ
			/// </summary>
			public LogMessage(string message, string[] descriptions)
				: this() {
				// 現在時刻
				TimeClock = DateTime.Now;

				// メッセージ格納
				Message = message;

				// 説明格納
				Descriptions = descriptions;
			}

			/// <summary>
			/// コンストラクタ
			/// </summary>
			/// <param name="message">ログメッセージ</param>
			public LogMessage(string message) 
				: this(message, null) {
			}
		}
		#endregion
		#region イベントハンドラ定義
		/// <summary>
		/// ログ出力前に発生するイベント
		/// </summary>
		public static event EventHandler BeforeFirstOutput;

		/// <summary>
		/// Raised on the worker thread from its finally block, with a null sender.
		/// </summary>
		public static event EventHandler ThreadClosing;
		#endregion
		#region プロパティ定義
		/// <summary>
		/// 保存フォルダ
		/// </summary>
		public static string Folder { get; private set; }

		/// <summary>
		/// ベースファイル名
		/// </summary>
		public static string BaseName { get; private set; }

		/// <summary>
		/// キー名
		/// </summary>
		public static string KeyName { get; private set; }

		/// <summary>
		/// 拡張子
		/// </summary>
		public static string Extension { get; private set; }

		/// <summary>
		/// ログファイル名
		/// </summary>
		public static string FileName { get; private set; }

		/// <summary>
		/// 日付書式（静的変数にしただけのプロパティ定義）
		/// </summary>
		public static string DateFormat { get; set; }

		/// <summary>
		/// 出力メッセージ数
		/// </summary>
		public static uint Count { get; private set; }
		#endregion
		#region プロパティ定義（IndependentThread クラスのオーバーライド）
		/// <summary>
		/// 現在スレッド動作中かを示す値を取得するプロパティ
		/// </summary>
		public override bool IsAlive {
			get {
				// Stays true from StartProcess until StopProcess, even after the worker has ended
				// by itself; IsInternalStopped covers that case.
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
				// True only when the worker has finished its finally block and StopProcess has not
				// yet cleared _thread.
				return ((_thread != null) && (_thread.IsAlive == false) && _thread_ended);
			}
		}
		#endregion


		/// <summary>
		/// コンストラクタ
		/// </summary>
		public WorkLog()
			: base() {
			// 日付書式初期値
			DateFormat = DATETIME_FMT;
		}

		#region メソッド定義（IndependentThread クラスのオーバーライド）
		/// <summary>
		/// リソース後片付け
		/// </summary>
		public override void Dispose() {
			// スレッド動作中なら停止する
			if (IsAlive) {
				StopProcess();
			}
		}

		/// <summary>
		/// スレッド起動
		/// </summary>
		public void StartProcess(string filename) {
			// スレッド未起動状態のみ起動処理開始
			if (IsAlive == false) {
				// 保存フォルダ
				Folder = Path.GetDirectoryName(filename);

				// 拡張子
				Extension = Path.GetExtension(filename);

				// ベースファイル名
				BaseName = Path.GetFileNameWithoutExtension(filename);

				// キー名（現在日時から採用する）
				KeyName = DateTime.Now.ToString(NAME_SUFFIX_FMT);

				// 保存ファイル名（YYYYMMDDhhnnss）
				FileName = Path.Combine(Folder, string.Format(FILENAME_FMT, BaseName, KeyName, Extension));

				// 出力数
				Count = 0;

				// キュー作成
				_queue = new ConcurrentQueue<LogMessage>();

				// スレッド動作継続フラグ
				_continue = true;

				// スレッド内部で動作停止したフラグ
				_thread_ended = false;

				// 処理間隔デフォルト値
				_interval = PROCESS_INTERVAL;

				// スレッド起動
				_thread = new Thread(ThreadProcess);
				// Started after every field is set, because the worker reads FileName and _queue
				// at once.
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
		/// ファイル整理（上限数を超えた古いファイルを削除する）
		/// </summary>
		public static int OrganizeFile(string folder, string filter) {
			// 戻り値
			int numOfFile = 0;

			// ファイル一覧取得
			string[] names = Directory.GetFiles(folder, filter);
			// Zero or negative when the folder holds FILE_LIMIT files or fewer, so nothing is
			// deleted.
			int num = names.Length - FILE_LIMIT;
			if (num > 0) {
				// ソート
				Array.Sort(names);

				// 削除
				for (int i = 0;i < num;++i) {
					// The lowest-sorting names, which are the earliest keys, are removed first.
					File.Delete(names[i]);
					++numOfFile;
				}
			}

			// 戻す
			return numOfFile;
		}

		/// <summary>
		/// 情報設定（次のファイルに対して設定する；お膳立）
		/// </summary>
		public void EnterNextInformation(string caption, string[] informations) {
			// A second call before the next batch replaces the first, so only the latest header is
			// written.
			_info = new LogMessage(caption, informations);
		}

		/// <summary>
		/// ログ出力受け渡し（出力要求であって対象のステータスに依存する）
		/// </summary>
		public void AppendLogRequest(string message, string[] descriptions) {
			// キューが稼働中のみ（停止処理で解放されても投入先が変わらないよう一度だけ参照する）
			ConcurrentQueue<LogMessage> queue = _queue;
			// _queue is null before StartProcess and after StopProcess, so messages sent then are
			// dropped.
			if (queue != null) {
				queue.Enqueue(new LogMessage(message, descriptions));
			}
		}

		/// <summary>
		/// ログ出力受け渡し（出力要求であって対象のステータスに依存する）
		/// </summary>
		public void AppendLogRequest(string message) {
			AppendLogRequest(message, null);
		}
		#endregion
		#region ワーカスレッド
		/// <summary>
		/// スレッド処理
		/// </summary>
		/// <description>
		/// ステータスがわかるように変数に格納しているが、.IsAlive が ConcurrentQueue<T>.Count と同等な役割を果す（冗長気味？）
		/// </description>
		private static void ThreadProcess() {
			try {
				// ログ出力処理開始
				// ステータス設定
				_state = ProcessState.Preprocess;

				// 実行中
				// ステータス設定
				_state = ProcessState.Running;
				// After _continue is cleared the loop goes on until the queue is empty, so
				// messages already queued still reach the file.
				while (_continue || _queue.Count > 0) {
					// キューに投入されたメッセージを連続回収する（低速アクセス媒体を考慮）
					int num = _queue.Count;
					// The count is taken once; messages queued during the batch wait for the next
					// pass. The file is opened in append mode once per batch.
					if (num > 0) {
						// ファイルオープン
						using (StreamWriter sw = new StreamWriter(FileName, true)) {
							// 編集バッファ
							StringBuilder sb = new StringBuilder();

							// ファイル出力開始時イベント発生処理
							if (Count <= 0 && BeforeFirstOutput != null) {
								// Count is zero only before any message has been written, so this
								// fires once per run unless nothing is ever logged.
								BeforeFirstOutput(null, EventArgs.Empty);
							}

							// 出力予定情報がある場合は、最初に編集しておく（取り出すと同時に使用済みにする）
							LogMessage info = Interlocked.Exchange(ref _info, null);
							if (info != null) {
								// 編集
								EditLog(info, ref sb);
							}

							// キューに投入されたメッセージを出力する
							for (int i = 0;i < num;++i) {
								// キューから取り出し
								LogMessage log;
								// If this fails, the worker sleeps and that iteration ends without
								// taking a message.
								if (_queue.TryDequeue(out log)) {
									// 編集
									EditLog(log, ref sb);

									// 件数加算
									if (Count < uint.MaxValue) {
										// Count stops at uint.MaxValue instead of wrapping to
										// zero.
										++Count;
									}
								} else {
									// キュー空のときは何もしない（処理を進めないので次にループしたときに回収を再度試みる）
									Thread.Sleep(MINIMUM_INTERVAL);
								}
							}
							// The batch is written with one Write call; an exception ends the loop
							// and the thread through catch and finally.
							sw.Write(sb.ToString());
						}
					}

					// 処理間隔スリープ
					Thread.Sleep(_interval);
				}
			} catch (Exception) {
				// 書き込みに失敗したら停止する（finally で内部停止フラグを設定して知らせる）
			} finally {
				// ログ出力終了処理
				// ステータス設定
				_state = ProcessState.PostProcess;

				// ファイル編成する
				string filter = string.Format(FILENAME_FMT, BaseName, "*", Extension);
				// The filter becomes, for example, "app.*.log"; cleanup runs even after a write
				// failure.
				OrganizeFile(Folder, filter);

				// スレッド終了イベント発生処理
				if (ThreadClosing != null) {
					ThreadClosing(null, EventArgs.Empty);
				}

				// スレッド内部で動作停止したフラグ設定
				_thread_ended = true;
			}
		}

		/// <summary>
		/// ログ編集
		/// </summary>
		private static void EditLog(LogMessage log, ref StringBuilder sb) {
			// メッセージ
			sb.Append(log.TimeClock.ToString(DateFormat));
			// Each message is one line: timestamp, tab, message.
			sb.Append(ITEM_DLMT);
			sb.Append(log.Message);
			sb.Append(Environment.NewLine);

			// 送信した要求
			if (log.Descriptions != null) {
				// 配列の並びを反転（呼び出し元の配列は変えない）
				string[] descriptions = (string[])log.Descriptions.Clone();
				// Descriptions are written last to first: {"a","b"} gives the "b" line, then the
				// "a" line.
				Array.Reverse(descriptions);

				// 配列の内容
				foreach (string description in descriptions) {
					// The first column is empty, so each description line starts with a tab under
					// the message.
					sb.Append("");
					sb.Append(ITEM_DLMT);
					sb.Append(description);
					sb.Append(Environment.NewLine);
				}
			}
		}
		#endregion
	}
}
