/*
 * Holds one log record (level, caller information, user id and name, an optional composite-format
 * message with its arguments, and an optional exception) and turns it into one comma-separated
 * text record when asked. ToLogMessage gives the layout for the main log file, and ToDebugMessage
 * gives a longer layout with process, thread and source location. Logger's WriteLogFile calls both
 * for each queued entry and writes whichever its file settings call for. Formatting waits until
 * those calls, so a bad format string fails on the timer thread, not at the logging call.
 */
namespace Bravevio.Core.Logging
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Text;

    /// <summary>
    /// ログデータクラス
    /// </summary>
    internal class LogEntry
    {
        /// <summary>
        /// 項目区切り文字
        /// </summary>
        private const string ItemDelimiter = ",";

        /// <summary>
        /// 呼出情報
        /// </summary>
        private readonly CallerInfo _callerInfo;

        /// <summary>
        /// 例外
        /// </summary>
        private readonly Exception _exception;

        /// <summary>
        /// 文字列テンプレート
        /// </summary>
        private readonly string _format;

        /// <summary>
        /// 文字列挿入値
        /// </summary>
        private readonly object[] _args;

        /// <summary>
        /// ユーザID
        /// </summary>
        private readonly string _userId;

        /// <summary>
        /// ユーザ名
        /// </summary>
        private readonly string _userName;

        /// <summary>
        /// Initializes a new instance of the <see cref="LogEntry"/> class.
        /// </summary>
        /// <param name="logLevel">ログレベル</param>
        /// <param name="callerInfo">呼出情報</param>
        /// <param name="userId">ユーザID</param>
        /// <param name="userName">ユーザ名</param>
        /// <param name="format">文字列</param>
        /// <param name="args">文字列挿入値</param>
        internal LogEntry(LogLevelKind logLevel, CallerInfo callerInfo, string userId, string userName, string format, params object[] args)
        {
            // The level is written by enum name in both layouts, and Logger reads it to decide
            // which file or files get the entry.
            LogLevel = logLevel;
            _callerInfo = callerInfo;
            _userId = userId;
            _userName = userName;
            _format = format;
            // Format and arguments are stored unformatted, and the argument array is kept by
            // reference, so string.Format reads the argument values when the entry is written, not
            // when it was logged.
            _args = args;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LogEntry"/> class.
        /// </summary>
        /// <param name="logLevel">ログレベル</param>
        /// <param name="callerInfo">呼出情報</param>
        /// <param name="userId">ユーザID</param>
        /// <param name="userName">ユーザ名</param>
        /// <param name="ex">例外</param>
        internal LogEntry(LogLevelKind logLevel, CallerInfo callerInfo, string userId, string userName, Exception ex)
        {
            LogLevel = logLevel;
            _callerInfo = callerInfo;
            _userId = userId;
            _userName = userName;
            // _format stays null, so both layouts leave out the message field and end with the
            // exception text.
            _exception = ex;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LogEntry"/> class.
        /// </summary>
        /// <param name="logLevel">ログレベル</param>
        /// <param name="callerInfo">呼出情報</param>
        /// <param name="userId">ユーザID</param>
        /// <param name="userName">ユーザ名</param>
        /// <param name="ex">例外</param>
        /// <param name="format">文字列</param>
        /// <param name="args">文字列挿入値</param>
        internal LogEntry(LogLevelKind logLevel, CallerInfo callerInfo, string userId, string userName, Exception ex, string format, params object[] args)
        {
            LogLevel = logLevel;
            _callerInfo = callerInfo;
            _userId = userId;
            _userName = userName;
            _exception = ex;
            _format = format;
            // With both set, the message field comes first and the exception message follows it as
            // its own field.
            _args = args;
        }

        /// <summary>
        /// プロパティ: ログレベル
        /// </summary>
        internal LogLevelKind LogLevel { get; private set; }

        /// <summary>
        /// プロパティ: 情報発生時間
        /// </summary>
        internal DateTime InfoTime
        {
            get
            {
                // The time comes from the caller information, not from when the entry is written;
                // Logger uses it to pick the dated file and to detect a change of day.
                return _callerInfo.InfoTime;
            }
        }

        /// <summary>
        /// ログ文字列を取得する
        /// </summary>
        /// <returns>ログ文字列</returns>
        internal string ToLogMessage()
        {
            // Field order here is time, machine name, host addresses, friendly name, level, user
            // id, user name, message, exception. Values are appended as they are with no quoting,
            // so a comma inside a value adds a field for a reader that splits on commas, and the
            // message field is absent when the format is empty.
            StringBuilder builder = new StringBuilder();

            // 情報発生日時出力

            builder.AppendFormat(CultureInfo.InvariantCulture, "{0:yyyy/MM/dd HH:mm:ss.fff}", _callerInfo.InfoTime);

            // 呼出情報出力

            if (_callerInfo != null)
            {
                builder.Append(ItemDelimiter);
                builder.AppendFormat(CultureInfo.InvariantCulture, "{0}", _callerInfo.MachineName);

                builder.Append(ItemDelimiter);
                // All addresses share one field, joined by '|': two addresses A and B give "A|B".
                builder.AppendFormat(CultureInfo.InvariantCulture, "{0}", string.Join("|", _callerInfo.HostAddresses));

                builder.Append(ItemDelimiter);
                builder.AppendFormat(CultureInfo.InvariantCulture, "{0}", _callerInfo.FriendlyName);
            }

            // ログレベル出力

            builder.Append(ItemDelimiter);
            // The enum is written by name, for example "Warning".
            builder.AppendFormat(CultureInfo.InvariantCulture, "{0}", LogLevel);

            // ユーザID出力

            builder.Append(ItemDelimiter);
            // A null user id, as before SetUser is called, gives an empty field because composite
            // formatting writes null as an empty string.
            builder.AppendFormat(CultureInfo.InvariantCulture, "{0}", _userId);

            // ユーザ名出力

            builder.Append(ItemDelimiter);
            builder.AppendFormat(CultureInfo.InvariantCulture, "{0}", _userName);

            // 文字列出力

            if (!string.IsNullOrEmpty(_format))
            {
                builder.Append(ItemDelimiter);
                // The text is always parsed as a composite format, even with no arguments, so
                // literal braces must be doubled: a message "{x}" throws FormatException, which
                // WriteLogFile catches before skipping the entry.
                builder.AppendFormat(CultureInfo.InvariantCulture, "{0}", string.Format(CultureInfo.InvariantCulture, _format, _args));
            }

            // 例外文字列出力

            if (_exception != null)
            {
                builder.Append(ItemDelimiter);
                builder.AppendFormat(CultureInfo.InvariantCulture, "{0}", _exception.Message);

                if (!string.IsNullOrEmpty(_exception.StackTrace))
                {
                    // The stack trace starts on a new line, so one record can span several lines;
                    // an exception that was never thrown has no stack trace and gives only its
                    // message.
                    builder.AppendFormat(CultureInfo.InvariantCulture, "{0}{1}", Environment.NewLine, _exception.StackTrace);
                }
            }

            return builder.ToString();
        }

        /// <summary>
        /// デバッグログ文字列を取得する
        /// </summary>
        /// <returns>ログ文字列</returns>
        internal string ToDebugMessage()
        {
            // Unlike ToLogMessage, the level comes second, the user id and name are left out, and
            // process id, thread id and source location are added.
            StringBuilder builder = new StringBuilder();

            // 情報発生日時出力

            builder.AppendFormat(CultureInfo.InvariantCulture, "{0:yyyy/MM/dd HH:mm:ss.fff}", _callerInfo.InfoTime);

            // ログレベル出力

            builder.Append(ItemDelimiter);
            builder.AppendFormat(CultureInfo.InvariantCulture, "{0}", LogLevel);

            // 呼出情報出力

            if (_callerInfo != null)
            {
                builder.Append(ItemDelimiter);
                builder.AppendFormat(CultureInfo.InvariantCulture, "{0}", _callerInfo.MachineName);

                builder.Append(ItemDelimiter);
                builder.AppendFormat(CultureInfo.InvariantCulture, "{0}", string.Join("|", _callerInfo.HostAddresses));

                builder.Append(ItemDelimiter);
                // A friendly name "App" with process id 1234 gives "App[1234]".
                builder.AppendFormat(CultureInfo.InvariantCulture, "{0}[{1}]", _callerInfo.FriendlyName, _callerInfo.ProcessId);

                builder.Append(ItemDelimiter);
                builder.AppendFormat(CultureInfo.InvariantCulture, "{0}", _callerInfo.ManagedThreadId);

                builder.Append(ItemDelimiter);
                builder.AppendFormat(CultureInfo.InvariantCulture, "{0}({1}){2}", Path.GetFileName(_callerInfo.FilePath), _callerInfo.LineNumber, _callerInfo.MemberName);
            }

            // 文字列出力

            if (!string.IsNullOrEmpty(_format))
            {
                builder.Append(ItemDelimiter);
                builder.AppendFormat(CultureInfo.InvariantCulture, "{0}", string.Format(CultureInfo.InvariantCulture, _format, _args));
            }

            // 例外文字列出力

            if (_exception != null)
            {
                builder.Append(ItemDelimiter);
                builder.AppendFormat(CultureInfo.InvariantCulture, "{0}", _exception.Message);

                if (!string.IsNullOrEmpty(_exception.StackTrace))
                {
                    builder.AppendFormat(CultureInfo.InvariantCulture, "{0}{1}", Environment.NewLine, _exception.StackTrace);
                }
            }

            return builder.ToString();
        }
    }
}
