/*
 * Writes one-line debug traces, each prefixed with the time, the process and thread ids, and the
 * call-site file name and line taken from a CallerInfo. The format-string overload and the
 * exception overload both reduce their input to a plain message and pass it to the first overload.
 * Every method is Conditional on DEBUG, so builds without that symbol drop the calls and their
 * argument expressions entirely.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;

namespace Bravevio.Core
{
    /// <summary>
    /// デバッグ出力
    /// </summary>
    public static class DebugLog
    {
        /// <summary>
        /// デバッグ出力を行う
        /// </summary>
        /// <param name="callerInfo"></param>
        /// <param name="message"></param>
        [Conditional("DEBUG")]
        public static void Print(
            CallerInfo callerInfo,
            string message)
        {
            var sb = new StringBuilder();
            // A null callerInfo does not throw. Each null-conditional field formats as empty,
            // giving for example "[] thread:() source:() message:hi".
            sb.Append(FormattableString.Invariant($"[{callerInfo?.InfoTime:HH:mm:ss.fff}] "));
            sb.Append(FormattableString.Invariant($"thread:{callerInfo?.ProcessId}({callerInfo?.ManagedThreadId}) "));
            sb.Append(FormattableString.Invariant($"source:{Path.GetFileName(callerInfo?.FilePath)}({callerInfo?.LineNumber}) "));
            sb.Append(FormattableString.Invariant($"message:{message}"));
            Debug.WriteLine(sb.ToString());
        }

        /// <summary>
        /// デバッグ出力を行う
        /// </summary>
        /// <param name="callerInfo"></param>
        /// <param name="format"></param>
        /// <param name="args"></param>
        [Conditional("DEBUG")]
        public static void Print(
            CallerInfo callerInfo,
            string format,
            params object[] args)
        {
            // The format is applied with invariant culture, so numbers and dates in args format
            // the same whatever the machine's culture.
            Print(callerInfo, string.Format(CultureInfo.InvariantCulture, format, args));
        }

        /// <summary>
        /// 例外を出力する
        /// </summary>
        /// <param name="callerInfo"></param>
        /// <param name="ex"></param>
        [Conditional("DEBUG")]
        public static void Print(
            CallerInfo callerInfo,
            Exception ex)
        {
            // A null exception yields empty Message and StackTrace values. The stack trace starts
            // on a new line, so this trace spans several lines.
            var message = FormattableString.Invariant($"Message={ex?.Message}{Environment.NewLine}StackTrace={ex?.StackTrace}");
            Print(callerInfo, message);
        }
    }
}
