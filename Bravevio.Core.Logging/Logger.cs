/*
 * Provides one process-wide logger that writes in the background: the static Write methods build
 * LogEntry records and queue them under a lock, and a one-shot 100 ms timer drains the queue to a
 * dated log file and, when configured, a dated debug file. Initialize sets the file names and
 * directories and starts the timer; entries queued earlier wait in the queue until then. On each
 * change of day the streams are closed, an optional periodic callback runs and old files are
 * pruned. Terminate stops new entries; the timer keeps draining until the queue is empty, then
 * closes the streams and detaches itself.
 */
namespace Bravevio.Core.Logging
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Timers;

    /// <summary>
    /// 各アプリケーションで使用するログ出力機能を提供します。
    /// </summary>
    public class Logger
    {
        /// <summary>
        /// 定周期処理を行うタイマー間隔
        /// </summary>
        private const int TimerInterval = 100;

        /// <summary>
        /// 出力バッファのレコード数の制限
        /// </summary>
        private const int QueueMaxLength = 10000;

        /// <summary>
        /// ログインスタンス
        /// </summary>
        private static readonly Logger _instance = new Logger();

        /// <summary>
        /// ログ定周期処理
        /// </summary>
        private readonly Timer _outputTimer = new Timer();

        /// <summary>
        /// ログ出力バッファ
        /// </summary>
        private readonly IList<LogEntry> _outputQueue = new List<LogEntry>();

        /// <summary>
        /// ロックオブジェクト
        /// </summary>
        private readonly object _thisLock = new object();

        /// <summary>
        /// ログファイル名
        /// </summary>
        private string _logFileNameFormat;

        /// <summary>
        /// ログディレクトリパス
        /// </summary>
        private string _logDirectoryPath;

        /// <summary>
        /// ログファイルログ保存日数
        /// </summary>
        private int? _logFileRetentionPeriodOfDay;

        /// <summary>
        /// デバッグログファイル名
        /// </summary>
        private string _debugFileNameFormat;

        /// <summary>
        /// デバッグログディレクトリパス
        /// </summary>
        private string _debugDirectoryPath;

        /// <summary>
        /// デバッグログデバッグログ保存日数
        /// </summary>
        private int? _debugFileRetentionPeriodOfDay;

        /// <summary>
        /// ログ出力ストリーム
        /// </summary>
        private StreamWriter _logStream;

        /// <summary>
        /// デバッグログ出力ストリーム
        /// </summary>
        private StreamWriter _debugStream;

        /// <summary>
        /// 前回書込み日付
        /// </summary>
        private DateTime? _previousWriteDate;

        /// <summary>
        /// ログ機能初期化完了フラグ
        /// </summary>
        private bool _isEnable;

        /// <summary>
        /// ログ機能終了フラグ
        /// </summary>
        private bool _isTerminate;

        /// <summary>
        /// 定周期処理
        /// </summary>
        private Action<string> _actionToPeriodic;

        /// <summary>
        /// 定周期処理周期
        /// </summary>
        private int? _actionCycle;

        /// <summary>
        /// 前回定周期処理日付
        /// </summary>
        private DateTime? _previousActionDate;

        /// <summary>
        /// ユーザID
        /// </summary>
        private string _userId;

        /// <summary>
        /// ユーザ名
        /// </summary>
        private string _userName;

        /// <summary>
        /// Initializes a new instance of the <see cref="Logger"/> class.
        /// </summary>
        private Logger()
        {
            // With AutoReset off the timer fires once per Start, and timer_Elapsed restarts it in
            // its finally block, so ticks never overlap and a slow write only delays the next
            // tick.
            _outputTimer.AutoReset = false;
            // The timer stays stopped until Initialize starts it.
            _outputTimer.Enabled = false;
            _outputTimer.Interval = TimerInterval;
        }

        /// <summary>
        /// プロパティ: ログ機能が有効か
        /// </summary>
        public static bool IsEnable
        {
            get
            {
                // True from Initialize until the timer has drained the queue after Terminate, so
                // it can still be true shortly after Terminate returns.
                return Instance._isEnable;
            }
        }

        /// <summary>
        /// プロパティ: ログ機能インスタンス
        /// </summary>
        private static Logger Instance
        {
            get
            {
                return _instance;
            }
        }

        /// <summary>
        /// ログ機能の初期化を行います。
        /// </summary>
        /// <param name="logFileNameFormat">ログファイル名 (.NET フレームワークの複合書式)</param>
        /// <param name="logDirectoryPath">ログディレクトリパス</param>
        /// <param name="logFileRetentionPeriodOfDay">ログ保存日数</param>
        public static void Initialize(string logFileNameFormat, string logDirectoryPath, int? logFileRetentionPeriodOfDay)
        {
            // Debug settings are passed as null, which the full overload ignores, so debug
            // settings from an earlier call stay in place.
            Initialize(logFileNameFormat, logDirectoryPath, logFileRetentionPeriodOfDay, null, null, null);
        }

        /// <summary>
        /// ログ機能の初期化を行います。
        /// </summary>
        /// <param name="logFileNameFormat">ログファイル名 (.NET フレームワークの複合書式)</param>
        /// <param name="logDirectoryPath">ログディレクトリパス</param>
        /// <param name="logFileRetentionPeriodOfDay">ログ保存日数</param>
        /// <param name="debugFileNameFormat">デバッグログファイル名 (.NET フレームワークの複合書式)</param>
        /// <param name="debugDirectoryPath">デバッグログディレクトリパス</param>
        /// <param name="debugFileRetentionPeriodOfDay">デバッグログ保存日数</param>
        public static void Initialize(string logFileNameFormat, string logDirectoryPath, int? logFileRetentionPeriodOfDay, string debugFileNameFormat, string debugDirectoryPath, int? debugFileRetentionPeriodOfDay)
        {
            Logger instance = Instance;

            lock (instance._thisLock)
            {
                // With no name given, one file per day is used: the format is applied to each
                // entry's InfoTime.
                instance._logFileNameFormat = !string.IsNullOrEmpty(logFileNameFormat) ? logFileNameFormat : "{0:yyyyMMdd}.log";
                string inlogDirectoryPath = !string.IsNullOrEmpty(logDirectoryPath) ? logDirectoryPath : string.Empty;
                instance._logDirectoryPath = Support.ResolveFilePath(inlogDirectoryPath);
                instance._logFileRetentionPeriodOfDay = logFileRetentionPeriodOfDay;
                // CreateDirectory is not wrapped in a try, so an unusable path throws out of
                // Initialize before the timer starts, and on a first call the logger stays
                // disabled.
                if (!Directory.Exists(instance._logDirectoryPath))
                {
                    Directory.CreateDirectory(instance._logDirectoryPath);
                }

                // Debug settings are taken only when both name and directory are given; otherwise
                // earlier debug settings remain, and if none were ever set, Debug entries are
                // written nowhere.
                if (!string.IsNullOrEmpty(debugFileNameFormat) && !string.IsNullOrEmpty(debugDirectoryPath))
                {
                    instance._debugFileNameFormat = !string.IsNullOrEmpty(debugFileNameFormat) ? debugFileNameFormat : "debug_" + instance._logFileNameFormat;
                    string indebugDirectoryPath = !string.IsNullOrEmpty(debugDirectoryPath) ? debugDirectoryPath : instance._logDirectoryPath;
                    instance._debugDirectoryPath = Support.ResolveFilePath(indebugDirectoryPath);
                    instance._debugFileRetentionPeriodOfDay = debugFileRetentionPeriodOfDay;
                    if (!Directory.Exists(instance._debugDirectoryPath))
                    {
                        Directory.CreateDirectory(instance._debugDirectoryPath);
                    }
                }

                // The handler is attached and the timer started only when the logger is not
                // already running. A repeated call just replaces the settings, so the handler is
                // never attached twice.
                if (!instance._isEnable)
                {
                    instance.SetupEventHandlers();
                    instance._outputTimer.Start();
                }

                // Clearing the flag lets an Initialize made after Terminate, but before the drain
                // finished, keep the logger running with its existing timer.
                instance._isTerminate = false;
                instance._isEnable = true;
            }
        }

        /// <summary>
        /// ログ機能を終了します。
        /// </summary>
        public static void Terminate()
        {
            // Only a flag is set, and without the lock. Later entries are dropped by LogEnqueue,
            // and the timer thread does the shutdown once the queue is empty, so queued entries
            // may still be unwritten when this returns.
            Instance._isTerminate = true;
        }

        /// <summary>
        /// 追加情報ログを出力する
        /// </summary>
        /// <param name="callerInfo">呼出情報</param>
        /// <param name="format">情報文字列</param>
        /// <param name="args">文字列挿入値: formatに挿入値を埋め込む文字列形式があるとき</param>
        public static void WriteInformation(CallerInfo callerInfo, string format, params object[] args)
        {
            Logger instance = Instance;
            // The user id and name are read outside the lock when the entry is queued, so the
            // entry keeps the user that was current at that moment.
            instance.LogEnqueue(new LogEntry(LogLevelKind.Information, callerInfo, instance._userId, instance._userName, format, args));
        }

        /// <summary>
        /// 警告ログを出力する
        /// </summary>
        /// <param name="callerInfo">呼出情報</param>
        /// <param name="format">情報文字列</param>
        /// <param name="args">文字列挿入値: formatに挿入値を埋め込む文字列形式があるとき</param>
        public static void WriteWarning(CallerInfo callerInfo, string format, params object[] args)
        {
            Logger instance = Instance;
            instance.LogEnqueue(new LogEntry(LogLevelKind.Warning, callerInfo, instance._userId, instance._userName, format, args));
        }

        /// <summary>
        /// エラーログを出力する
        /// </summary>
        /// <param name="callerInfo">呼出情報</param>
        /// <param name="format">情報文字列</param>
        /// <param name="args">文字列挿入値: formatに挿入値を埋め込む文字列形式があるとき</param>
        public static void WriteError(CallerInfo callerInfo, string format, params object[] args)
        {
            Logger instance = Instance;
            instance.LogEnqueue(new LogEntry(LogLevelKind.Error, callerInfo, instance._userId, instance._userName, format, args));
        }

        /// <summary>
        /// エラーログを出力する
        /// </summary>
        /// <param name="callerInfo">呼出情報</param>
        /// <param name="ex">例外クラス</param>
        public static void WriteError(CallerInfo callerInfo, Exception ex)
        {
            Logger instance = Instance;
            // An exception-only entry has no message field in either layout.
            instance.LogEnqueue(new LogEntry(LogLevelKind.Error, callerInfo, instance._userId, instance._userName, ex));
        }

        /// <summary>
        /// エラーログを出力する
        /// </summary>
        /// <param name="callerInfo">呼出情報</param>
        /// <param name="ex">例外クラス</param>
        /// <param name="format">情報文字列</param>
        /// <param name="args">文字列挿入値</param>
        public static void WriteError(CallerInfo callerInfo, Exception ex, string format, params object[] args)
        {
            Logger instance = Instance;
            instance.LogEnqueue(new LogEntry(LogLevelKind.Error, callerInfo, instance._userId, instance._userName, ex, format, args));
        }

        /// <summary>
        /// デバッグログを出力する
        /// </summary>
        /// <param name="callerInfo">呼出情報</param>
        /// <param name="format">情報文字列</param>
        /// <param name="args">文字列挿入値: formatに挿入値を埋め込む文字列形式があるとき</param>
        public static void WriteDebug(CallerInfo callerInfo, string format, params object[] args)
        {
            Logger instance = Instance;
            // Debug entries go only to the debug file, because WriteLogFile sends only
            // Information, Warning and Error to the main log.
            instance.LogEnqueue(new LogEntry(LogLevelKind.Debug, callerInfo, instance._userId, instance._userName, format, args));
        }

        /// <summary>
        /// ログユーザを設定する
        /// </summary>
        /// <param name="userId">ユーザID</param>
        /// <param name="userName">ユーザ名</param>
        public static void SetUser(string userId, string userName)
        {
            Logger instance = Instance;
            lock (instance._thisLock)
            {
                instance._userId = userId;
                // Both values are changed under one lock so the timer never sees a new id with an
                // old name; entries already queued keep their old user.
                instance._userName = userName;
            }
        }

        /// <summary>
        /// 定周期で実行する処理を設定する
        /// </summary>
        /// <param name="actionToPeriodic">設定処理</param>
        /// <param name="actionCycle">設定処理を実行する周期（秒）</param>
        public static void SetActionToPeriodic(Action<string> actionToPeriodic, int? actionCycle)
        {
            Logger instance = Instance;
            lock (instance._thisLock)
            {
                // The cycle is in seconds; a null cycle disables the callback even when an action
                // is set.
                instance._actionToPeriodic = actionToPeriodic;
                instance._actionCycle = actionCycle;
            }
        }

        /// <summary>
        /// ログ保存日数を過ぎたファイルを削除する
        /// </summary>
        /// <param name="logFileNameFormat">ログファイルフォーマット</param>
        /// <param name="logDirectoryPath">ログファイルディレクトリ</param>
        /// <param name="logFileRetentionPeriodOfDay">ログ保存日数</param>
        private static void DeleteLogFile(string logFileNameFormat, string logDirectoryPath, int logFileRetentionPeriodOfDay)
        {
            // The name format is split at its first '{', ':' and '}'. Text before the brace is a
            // fixed prefix, text after the closing brace is a fixed suffix, and text between the
            // colon and the closing brace is the date format. For "{0:yyyyMMdd}.log" that gives
            // prefix "", suffix ".log", search pattern "*.log" and date format "yyyyMMdd".
            int formatPrefixStartPos = logFileNameFormat.IndexOf("{", StringComparison.InvariantCulture);
            int formatSplitterStartPos = logFileNameFormat.IndexOf(":", StringComparison.InvariantCulture);
            int formatSuffixStartPos = logFileNameFormat.IndexOf("}", StringComparison.InvariantCulture);

            // A format without a colon inside its braces, such as "{0}.log", fails this test, and
            // nothing is deleted.
            if (formatPrefixStartPos >= 0 && formatPrefixStartPos < formatSplitterStartPos && formatSplitterStartPos < formatSuffixStartPos)
            {
                try
                {
                    string fileNamePrefix = logFileNameFormat.Substring(0, formatPrefixStartPos);
                    string fileNameSuffix = logFileNameFormat.Substring(formatSuffixStartPos + 1);

                    string searchPath = FormattableString.Invariant($"{fileNamePrefix}*{fileNameSuffix}");
                    string dateFormat = logFileNameFormat.Substring(formatSplitterStartPos + 1, formatSuffixStartPos - formatSplitterStartPos - 1);

                    // Files dated today are excluded and the rest are sorted newest first; Skip
                    // keeps that many of the newest. For example, retention 7 with ten older dated
                    // files deletes the three oldest, and retention 0 deletes every dated file
                    // except today's.
                    foreach (var file in Directory.GetFiles(logDirectoryPath, searchPath, SearchOption.TopDirectoryOnly).Select(item => new { Path = item, FileName = Path.GetFileName(item) }).Select(
                                                item =>
                        {
                            // Every occurrence of the prefix and suffix is removed, not only at
                            // the ends, and the rest must match the date format exactly; names
                            // that do not parse get no date and are never deleted.
                            string dateText = !string.IsNullOrEmpty(fileNamePrefix) ? item.FileName.Replace(fileNamePrefix, string.Empty) : item.FileName;

                            // A null format provider makes TryParseExact use the current culture.
                            if (DateTime.TryParseExact(!string.IsNullOrEmpty(fileNameSuffix) ? dateText.Replace(fileNameSuffix, string.Empty) : dateText, dateFormat, null, DateTimeStyles.None, out DateTime fileDate))
                            {
                                return new { item.Path, Date = (DateTime?)fileDate };
                            }
                            else
                            {
                                return new { item.Path, Date = (DateTime?)null };
                            }
                        }).Where(item => item.Date.HasValue && item.Date.Value.Date != DateTime.Now.Date).OrderByDescending(item => item.Date).Skip(logFileRetentionPeriodOfDay).ToList())
                    {
                        // A delete that throws jumps to the empty catch and ends the loop, so
                        // files later in the list remain until the next pruning.
                        File.Delete(file.Path);
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// 出力バッファにログ情報を追加する
        /// </summary>
        /// <param name="entry">ログ情報</param>
        private void LogEnqueue(LogEntry entry)
        {
            // Any exception is swallowed, so a logging call never throws into its caller.
            try
            {
                lock (_thisLock)
                {
#pragma warning disable CA1508 // 存在しないことがわかっている条件を回避する
                    // After Terminate, or once 10000 entries are waiting, new entries are dropped
                    // with no sign to the caller.
                    if (!_isTerminate && _outputQueue.Count < QueueMaxLength)
#pragma warning restore CA1508 // 存在しないことがわかっている条件を回避する
                    {
                        _outputQueue.Add(entry);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// ログファイルにログを書き込む
        /// </summary>
        /// <param name="writeItems">書き込みログ情報リスト</param>
        private void WriteLogFile(IEnumerable<LogEntry> writeItems)
        {
            // These flags make the flush at the end run once per batch instead of once per line.
            bool writeToLogStreamFlag = false;
            bool writeToDebugStreamFlag = false;

            foreach (var item in writeItems)
            {
                string logMessage;
                string debugMessage;
                try
                {
                    // Both strings are built before any stream is touched, so an entry that cannot
                    // be formatted is skipped before it can close streams or move the write date.
                    logMessage = item.ToLogMessage();
                    debugMessage = item.ToDebugMessage();
                }
                catch (Exception)
                {
                    // An entry that cannot be formatted (more placeholders than arguments, no
                    // caller info) is left out, so it holds back neither later entries nor Terminate.
                    continue;
                }

                // Until an entry has been written, _previousWriteDate is null and Equals with a
                // null box is false, so the first written entry after start also takes this
                // branch. Entries written to neither file leave the date unchanged.
                if (!Equals(item.InfoTime.Date, _previousWriteDate?.Date))
                {
                    // ログファイルとデバッグファイルを日付で区切るためストリームを閉じる。
                    _logStream?.Close();
                    // Closing here means the next Information, Warning or Error entry opens a file
                    // named from the new date.
                    _logStream?.Dispose();
                    _logStream = null;
                    _debugStream?.Close();
                    _debugStream?.Dispose();
                    _debugStream = null;

                    // 定周期処理を実施
                    ActionToPeriodic(true);

                    // 古い日付のファイルを削除
                    if (_logFileRetentionPeriodOfDay.HasValue)
                    {
                        // Pruning runs only on a change of day or on the first write, not on every
                        // tick.
                        DeleteLogFile(_logFileNameFormat, _logDirectoryPath, _logFileRetentionPeriodOfDay.Value);
                    }

                    if (!string.IsNullOrEmpty(_debugFileNameFormat) && !string.IsNullOrEmpty(_debugDirectoryPath) && _debugFileRetentionPeriodOfDay.HasValue)
                    {
                        DeleteLogFile(_debugFileNameFormat, _debugDirectoryPath, _debugFileRetentionPeriodOfDay.Value);
                    }
                }

                if (item.LogLevel == LogLevelKind.Information || item.LogLevel == LogLevelKind.Warning || item.LogLevel == LogLevelKind.Error)
                {
                    // ログを出力します
                    string logFilePath = Path.Combine(_logDirectoryPath, string.Format(CultureInfo.InvariantCulture, _logFileNameFormat, item.InfoTime));
                    // The path is used only when the stream is null. Once open, the stream stays
                    // on that file until the date changes, so a name format finer than a day does
                    // not switch files during the day.
                    if (_logStream == null)
                    {
                        // Opens the file in append mode with Shift_JIS encoding, so a restart on
                        // the same day adds to the existing file.
                        _logStream = new StreamWriter(logFilePath, true, Encoding.GetEncoding("shift_jis"));
                    }

                    _logStream.WriteLine(logMessage);
                    // The write date is recorded after each write, so the next entry's day check
                    // compares against the last entry actually written.
                    _previousWriteDate = item.InfoTime;
                    writeToLogStreamFlag = true;
                }

                // Every level except None goes to the debug file, so it also holds Information,
                // Warning and Error records in the debug layout.
                if (!string.IsNullOrEmpty(_debugFileNameFormat) && !string.IsNullOrEmpty(_debugDirectoryPath) && item.LogLevel != LogLevelKind.None)
                {
                    // デバッグログを出力します
                    string debugFilePath = Path.Combine(_debugDirectoryPath, string.Format(CultureInfo.InvariantCulture, _debugFileNameFormat, item.InfoTime));
                    if (_debugStream == null)
                    {
                        _debugStream = new StreamWriter(debugFilePath, true, Encoding.GetEncoding("shift_jis"));
                    }

                    _debugStream.WriteLine(debugMessage);
                    _previousWriteDate = item.InfoTime;
                    writeToDebugStreamFlag = true;
                }
            }

            // 瞬間的な大量アクセスに耐えられるようストリームはフラッシュ状態にする。
            if (writeToLogStreamFlag)
            {
                // Streams stay open between ticks; flushing once per batch puts each batch on disk
                // without reopening the file.
                _logStream?.Flush();
            }

            if (writeToDebugStreamFlag)
            {
                _debugStream?.Flush();
            }
        }

        /// <summary>
        /// 定周期ログ処理
        /// </summary>
        /// <param name="isAlways">常時実行指定（ログファイル切り替え時強制実行）</param>
        private void ActionToPeriodic(bool isAlways)
        {
            // Nothing runs until an entry has been written, because the callback's path is built
            // from the date of the last write.
            if (_actionToPeriodic != null && _actionCycle.HasValue && _previousWriteDate.HasValue)
            {
                bool actionFlag = isAlways;

                if (_previousActionDate.HasValue)
                {
                    // With a cycle of 60, the first tick more than 60 seconds after the last run
                    // fires; ticks are about 100 ms apart, so the real gap is a little over the
                    // cycle.
                    if (_previousActionDate.Value.AddSeconds(_actionCycle.Value) < DateTime.Now)
                    {
                        actionFlag = true;
                    }
                }
                else
                {
                    actionFlag = true;
                }

                if (actionFlag)
                {
                    try
                    {
                        // The path always uses the main log's format and directory and the last
                        // write date. When called from the day-change branch that date is still
                        // the previous day, so the callback gets the file that was just closed.
                        string logFilePath = Path.Combine(_logDirectoryPath, string.Format(CultureInfo.InvariantCulture, _logFileNameFormat, _previousWriteDate.Value.Date));
                        _actionToPeriodic(logFilePath);
                    }
                    catch (Exception)
                    {
                    }

                    // The time is set even when the callback threw, so a failing callback is
                    // retried only after a full cycle.
                    _previousActionDate = DateTime.Now;
                }
            }
        }

        /// <summary>
        /// イベントハンドラーを設定する
        /// </summary>
        private void SetupEventHandlers()
        {
            // The handler is attached from Initialize and removed only at the end of shutdown,
            // which keeps exactly one attachment while the logger runs.
            _outputTimer.Elapsed += timer_Elapsed;
        }

        /// <summary>
        /// イベントハンドラーを解放する
        /// </summary>
        private void ReleaseEventHandlers()
        {
            _outputTimer.Elapsed -= timer_Elapsed;
        }

        /// <summary>
        /// タイマーイベント処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントパラメータ</param>
        [SuppressMessage("Design", "CA1031:一般的な例外の種類はキャッチしません", Justification = "Nothing")]
        private void timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                lock (_thisLock)
                {
                    // The queue is copied, written and then cleared under the lock, so callers that
                    // queue entries wait while disk writes happen. A write that throws (a locked
                    // file, a full disk) leaves the entries queued for the next tick; an entry that
                    // cannot be formatted is left out of the write and cleared with its batch.
                    if (_outputQueue.Any())
                    {
                        List<LogEntry> list = new List<LogEntry>();
                        list.AddRange(_outputQueue);

                        WriteLogFile(list);
                        _outputQueue.Clear();
                    }

                    // This runs on every tick, even with an empty queue, so the callback keeps its
                    // cycle during quiet periods.
                    ActionToPeriodic(false);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                lock (_thisLock)
                {
                    // While the logger is running the timer is always restarted; after Terminate
                    // it restarts only while entries remain.
                    if (!_isTerminate)
                    {
                        _outputTimer.Start();
                    }
                    else
                    {
                        if (_outputQueue.Any())
                        {
                            // Entries still queued after Terminate, for example after a write that
                            // threw, keep the timer running until a later tick writes them.
                            _outputTimer.Start();
                        }
                        else
                        {
                            // 出力ストリームを破棄する
                            _logStream?.Close();
                            _logStream?.Dispose();
                            _logStream = null;
                            _debugStream?.Close();
                            _debugStream?.Dispose();
                            _debugStream = null;

                            // 定周期処理を実施
                            ActionToPeriodic(true);

                            // Removing the handler and clearing _isEnable lets a later Initialize
                            // attach it again and start the timer; no restart happens here, so the
                            // ticks stop.
                            ReleaseEventHandlers();
                            _isEnable = false;
                        }
                    }
                }
            }
        }
    }
}
