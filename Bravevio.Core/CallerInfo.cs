/*
 * Captures where and in what process a call happened: the call-site file, line and member filled
 * in by the compiler, the time, the app domain name, the process and managed thread ids, the
 * machine name and its IPv4 addresses. Properties are set only inside New, because every setter is
 * private. DebugLog.Print reads an instance of this class to build the prefix of each trace line.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Runtime.CompilerServices;
using System.Threading;

namespace Bravevio.Core
{
    /// <summary>
    /// 呼び出し元関数情報
    /// </summary>
    public sealed class CallerInfo
    {
        /// <summary>
        /// 情報取得時刻
        /// </summary>
        public DateTime InfoTime { get; private set; }

        /// <summary>
        /// ファイル名
        /// </summary>
        public string FilePath { get; private set; }

        /// <summary>
        /// 行番号
        /// </summary>
        public int LineNumber { get; private set; }

        /// <summary>
        /// 関数名
        /// </summary>
        public string MemberName { get; private set; }

        /// <summary>
        /// アプリケーション名
        /// </summary>
        public string FriendlyName { get; private set; }

        /// <summary>
        /// プロセス番号
        /// </summary>
        public int ProcessId { get; private set; }

        /// <summary>
        /// スレッド番号
        /// </summary>
        public int ManagedThreadId { get; private set; }

        /// <summary>
        /// コンピュータ名
        /// </summary>
        public string MachineName { get; private set; }

        /// <summary>
        /// IPアドレスリスト
        /// </summary>
        public IList<string> HostAddresses { get; private set; } = new List<string>();

        /// <summary>
        /// インスタンスを構築する
        /// </summary>
        /// <param name="infoTime"></param>
        /// <param name="filePath"></param>
        /// <param name="lineNumber"></param>
        /// <param name="memberName"></param>
        /// <returns></returns>
        public static CallerInfo New(
            DateTime? infoTime = null,
            [CallerFilePath] string filePath = null,
            [CallerLineNumber] int lineNumber = 0,
            [CallerMemberName] string memberName = null)
        {
            // Leave filePath, lineNumber and memberName unset so that the compiler supplies the
            // calling site. Passing them explicitly overrides those values.
            var result = new CallerInfo();
            // A null infoTime falls back to the local clock at the moment of the call, not to UTC.
            result.InfoTime = infoTime ?? DateTime.Now;
            result.FilePath = filePath;
            result.LineNumber = lineNumber;
            result.MemberName = memberName;
            result.FriendlyName = AppDomain.CurrentDomain.FriendlyName;
            // The process and thread ids describe whichever thread calls New, so create the
            // instance on the thread whose activity is being recorded.
            result.ProcessId = Process.GetCurrentProcess().Id;
            result.ManagedThreadId = Thread.CurrentThread.ManagedThreadId;
            result.MachineName = Environment.MachineName;

            // Resolves the machine's own name through DNS on every call and keeps only
            // InterNetwork (IPv4) addresses as text, dropping IPv6. AddRange is the ICollection
            // extension from Extensions, and it appends into the list the property already
            // initialises.
            result.HostAddresses.AddRange(Dns.GetHostAddresses(result.MachineName).Where(item => item.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork).Select(item => item.ToString()));
            return result;
        }
    }
}
