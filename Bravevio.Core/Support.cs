/*
 * Collects parsing, string and path helpers plus a deep copy. Each ParseTo method puts a wrapper
 * over a nullable core: the core returns null for null, empty or unparsable text, and the wrapper
 * substitutes a default (0, decimal zero, or the caller's value). ParseToEnum checks a value
 * against the enum's defined members and logs failures through DebugLog. CutRightByByte truncates
 * by Shift_JIS byte count, ResolveFilePath anchors relative paths at the application base
 * directory, and DeepClone copies an object graph by a binary serialization round trip.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;

namespace Bravevio.Core
{
    /// <summary>
    /// 共通関数
    /// </summary>
    public static class Support
    {
        /// <summary>
        /// IntにParseする
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static int ParseToInt(
            string source) =>
            ParseToInt(source, 0);

        /// <summary>
        /// IntにParseする
        /// </summary>
        /// <param name="source"></param>
        /// <param name="defaultValue">デフォルトの値。</param>
        /// <returns></returns>
        public static int ParseToInt(
            string source,
            int defaultValue) =>
            ParseToNullableInt(source) ?? defaultValue;

        /// <summary>
        /// IntにParseする(失敗の場合nullを返す)
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static int? ParseToNullableInt(
            this string source)
        {
            if (string.IsNullOrEmpty(source))
            {
                return null;
            }

            // TryParse uses the current culture and the integer style, so "42" gives 42, while
            // "4.2", "abc" and "2147483648" (beyond the int range) all give null.
            if (int.TryParse(source, out int tmp))
            {
                return tmp;
            }

            return null;
        }

        /// <summary>
        /// DecimalにParseする
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static decimal ParseToDecimal(
            string source) =>
            ParseToDecimal(source, decimal.Zero);

        /// <summary>
        /// DecimalにParseする
        /// </summary>
        /// <param name="source"></param>
        /// <param name="defaultValue">デフォルトの値。</param>
        /// <returns></returns>
        public static decimal ParseToDecimal(
            string source,
            decimal defaultValue) =>
            ParseToNullableDecimal(source) ?? defaultValue;

        /// <summary>
        /// DecimalにParseする(失敗の場合nullを返す)
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static decimal? ParseToNullableDecimal(
            this string source)
        {
            if (string.IsNullOrEmpty(source))
            {
                return null;
            }

            // Parsing follows the current culture's decimal and group separators. Under a culture
            // with comma grouping and a point decimal, "1,234.5" gives 1234.5; other cultures may
            // read the same text differently or reject it.
            if (decimal.TryParse(source, out decimal tmp))
            {
                return tmp;
            }

            return null;
        }

        /// <summary>
        /// DateTimeにParseする
        /// </summary>
        /// <param name="source"></param>
        /// <param name="defaultValue">デフォルトの値。</param>
        /// <returns></returns>
        public static DateTime ParseToDateTime(
            string source,
            DateTime defaultValue) =>
            ParseToNullableDateTime(source) ?? defaultValue;

        /// <summary>
        /// DateTimeにParseする(失敗の場合nullを返す)
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static DateTime? ParseToNullableDateTime(
            this string source)
        {
            if (string.IsNullOrEmpty(source))
            {
                return null;
            }

            // The order of day, month and year also follows the current culture, and a string with
            // no time part parses to midnight.
            if (DateTime.TryParse(source, out DateTime tmp))
            {
                return tmp;
            }

            return null;
        }

        /// <summary>
        /// 列挙子に変換する
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="source"></param>
        /// <returns></returns>
        public static T ParseToEnum<T>(
            object source)
            where T : struct =>
            ParseToEnum(source, default(T));

        /// <summary>
        /// 列挙子に変換する
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="source"></param>
        /// <param name="defaultValue">デフォルトの値。</param>
        /// <returns></returns>
        public static T ParseToEnum<T>(
            object source,
            T defaultValue)
            where T : struct
        {
            // The default is kept unless source is non-null, matches a defined member, and
            // converts without throwing.
            var result = defaultValue;
            if (source != null)
            {
                try
                {
                    // IsDefined accepts the enum type itself or its underlying integral type. A
                    // combined flags value or any undefined number fails this check and leaves the
                    // default. A mismatched boxed type, such as a long for an int-based enum,
                    // makes the call throw, and the catch below absorbs that.
                    if (Enum.IsDefined(typeof(T), source))
                    {
                        result = (T)Enum.ToObject(typeof(T), source);
                    }
                }
                catch (Exception ex)
                {
                    // In builds without DEBUG this whole call is removed, including CallerInfo.New
                    // and its DNS lookup, so the exception is then swallowed silently.
                    DebugLog.Print(CallerInfo.New(), ex);
                }
            }

            return result;
        }

        /// <summary>
        /// バイトサイズで切り捨て
        /// </summary>
        /// <param name="source"></param>
        /// <param name="byteLength">文字のバイト長さ</param>
        /// <returns></returns>
        public static string CutRightByByte(
            string source,
            int byteLength)
        {
            // Length is measured in Shift_JIS bytes, where full-width characters take two bytes. A
            // null source is measured as empty.
            var enc = Encoding.GetEncoding("Shift_JIS");
            var workSource = source ?? string.Empty;
            if (enc.GetByteCount(workSource) <= byteLength)
            {
                // The original argument is returned, so a null source that fits comes back as
                // null, not as an empty string.
                return source;
            }

            var srcBytes = enc.GetBytes(workSource);
            // Decoding only the first byteLength bytes can split a two-byte character in half.
            var result = enc.GetString(srcBytes, 0, byteLength);

            // 全角文字が2バイト目に分割された
            if (result.EndsWith(" ", StringComparison.InvariantCulture)
                || result.EndsWith("・", StringComparison.InvariantCulture))
            {
                // When the truncated text ends with either of the two checked characters, it is
                // decoded again one byte shorter. A character of that kind that genuinely ends the
                // cut text is dropped as well.
                result = enc.GetString(srcBytes, 0, byteLength - 1);
            }

            return result;
        }

        /// <summary>
        /// ダブルクォーテーションを削除
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static string TrimDoubleQuotation(this string source)
        {
            const string DoubleQuotation = "\"";
            var work = source ?? string.Empty;
            var starts = work.StartsWith(DoubleQuotation, StringComparison.InvariantCulture);
            var ends = work.EndsWith(DoubleQuotation, StringComparison.InvariantCulture);
            // A lone quote both starts and ends the string, so the length check stops it from
            // being cut. A quoted abc becomes abc, two quotes become an empty string, and only one
            // outer pair is ever removed.
            if (starts && ends && work.Length >= 2)
            {
                return work.Substring(1, work.Length - 2);
            }

            // Input that is not quoted on both ends, including null, is returned as given.
            return source;
        }

        /// <summary>
        /// ファイルパスを解決する
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <returns>解決済みのパス</returns>
        public static string ResolveFilePath(
            string filePath)
        {
            // Rooted paths are only normalised. Relative paths resolve against the application
            // base directory, not the working directory, so data/a.csv under base /app becomes
            // /app/data/a.csv.
            if (Path.IsPathRooted(filePath))
            {
                return Path.GetFullPath(filePath);
            }

            // The base directory arrives with its trailing separators trimmed; Path.Combine
            // inserts one separator again, and GetFullPath resolves any dot segments.
            var path = Path.Combine(CurrentProcessDirectoryPath(), filePath);
            return Path.GetFullPath(path);
        }

        /// <summary>
        /// 現在のプロセスのパスを取得する
        /// </summary>
        /// <returns></returns>
        public static string CurrentProcessDirectoryPath() =>
            Path.GetFullPath(AppDomain.CurrentDomain.BaseDirectory).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);

        /// <summary>
        /// ディープコピーを行う。
        /// </summary>
        /// <typeparam name="T">オブジェクトの型。</typeparam>
        /// <param name="source">クローンされる<typeparamref name="T"/>オブジェクト</param>
        /// <returns><typeparamref name="T" /> の新しい完全なコピー。<br/>
        /// <paramref name="source"/> が<c>null</c>参照であった場合は<c>null</c>を返す。</returns>
        public static T DeepClone<T>(T source)
            where T : class
        {
            T result = null;
            if (source != null)
            {
                using (var ms = new MemoryStream())
                {
                    // The object and everything it references must be marked serializable,
                    // otherwise Serialize throws. The result is a separate object graph rebuilt
                    // from the bytes.
                    var bf = new BinaryFormatter();
                    bf.Serialize(ms, source);
                    // Rewinds the stream so that Deserialize reads from the first written byte
                    // instead of from the end.
                    ms.Seek(0, SeekOrigin.Begin);
                    result = (T)bf.Deserialize(ms);
                }
            }

            // A null source returns null without creating a stream.
            return result;
        }
    }
}
