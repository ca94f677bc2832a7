/*
 * Static helpers that map CSV rows onto objects by reflection, check file access before use, and
 * copy files to a network share. Settings files are key/value rows. Reading builds a key
 * dictionary and fills each public property marked with InfomationCsvAttribute, and writing turns
 * the same properties back into rows with invariant formatting. ReadCsvItems reads raw lines,
 * picks one of four target types per line from the first field, then fills properties marked with
 * CsvColumnAttribute by their 1-based FieldOrder. Check and connection failures surface as
 * DataManagerException naming the file or server. CopyFileToMachineNameSharedFolder skips silently
 * when the server folder is unreachable, so a share needing credentials must first be connected
 * through SharedFolderConnection.
 */
using Bravevio.Core.Csv;
using Bravevio.Core.Csv.Linq;
using Bravevio.Core.Data.Exceptions;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Bravevio.Core.Data
{
    public static class DataSupport
    {

        /// <summary>
        /// 指定ファイルのCSV情報を読み込みます。
        /// </summary>
        /// <typeparam name="TItem">対象データ型</typeparam>
        /// <param name="filePath">ファイルパス</param>
        /// <returns>読み込んだ情報</returns>
        public static TItem ReadInformationCsvItem<TItem>(string filePath) where TItem : class, new()
        {
            // ToDictionary throws ArgumentException when a key appears on two rows or is null, so
            // each key in the settings file must be unique; no other validation of the file
            // happens here.
            var dic = CsvSupport.Read<InformationCsvItems>(filePath).ToDictionary(item => item.InformationKey, item => item.InformationValue);

            // Only public instance properties carrying InfomationCsvAttribute take part.
            // Properties without it keep the value that new TItem() gives them.
            var properties = typeof(TItem).GetProperties(BindingFlags.Instance | BindingFlags.Public)
                .Select(item => new { property = item, attribute = item.GetCustomAttributes(typeof(InfomationCsvAttribute), false).OfType<InfomationCsvAttribute>().FirstOrDefault() })
                .Where(item => item.attribute != null)
                .ToList();

            var _return = new TItem();
            foreach (var item in properties)
            {
                // A key absent from the file leaves the property untouched rather than clearing
                // it.
                if (!dic.TryGetValue(item.attribute.InformationKey, out var value)) continue;

                // Only string, int?, decimal? and DateTime? properties are filled; a marked
                // property of any other type, such as plain int, is skipped without error.
                if (item.property.PropertyType == typeof(string))
                {
                    item.property.SetValue(_return, value);
                }
                else if (item.property.PropertyType == typeof(int?))
                {
                    item.property.SetValue(_return, value.ParseToNullableInt());
                }
                else if (item.property.PropertyType == typeof(decimal?))
                {
                    item.property.SetValue(_return, value.ParseToNullableDecimal());
                }
                else if (item.property.PropertyType == typeof(DateTime?))
                {
                    item.property.SetValue(_return, value.ParseToNullableDateTime());
                }
            }

            return _return;
        }

        /// <summary>
        /// 指定ファイルにCSV情報を書き込みます。
        /// </summary>
        /// <typeparam name="TItem">対象データ型</typeparam>
        /// <param name="data">書き込む情報</param>
        /// <param name="filePath">書き込み先ファイルパス</param>
        public static void WriteInformationCsvItem<TItem>(string filePath, TItem data) where TItem : class, new()
        {
            // Builds one key/value row per marked property with the same attribute lookup as
            // ReadInformationCsvItem, so a written file reads back into the same type. ToList runs
            // the local function for every property before anything is written.
            var items = typeof(TItem).GetProperties(BindingFlags.Instance | BindingFlags.Public)
                .Select(item => new { property = item, attribute = item.GetCustomAttributes(typeof(InfomationCsvAttribute), false).OfType<InfomationCsvAttribute>().FirstOrDefault() })
                .Where(item => item.attribute != null)
                .Select(item => new InformationCsvItems() { InformationValue = getPropertyStringValue(item.property), InformationKey = item.attribute.InformationKey })
                .ToList();

            CsvSupport.Write(filePath, items);

            string getPropertyStringValue(PropertyInfo property)
            {
                var value = property.GetValue(data);
                // A null value is written as an empty string, which reads back as an empty string
                // for string properties.
                if (value == null) return string.Empty;

                // Invariant formatting keeps output independent of the machine culture: a decimal
                // 1.5 is written as "1.5", never "1,5".
                return FormattableString.Invariant($"{value}");
            }
        }

        /// <summary>
        /// 指定ファイルの各行を、先頭列の種別キーに応じた型として読み込みます。
        /// </summary>
        /// <typeparam name="TItem1">種別キー1のデータ型</typeparam>
        /// <typeparam name="TItem2">種別キー2のデータ型</typeparam>
        /// <typeparam name="TItem3">種別キー3のデータ型</typeparam>
        /// <typeparam name="TItem4">種別キー4のデータ型</typeparam>
        /// <param name="filePath">ファイルパス</param>
        /// <param name="key1">種別キー1</param>
        /// <param name="key2">種別キー2</param>
        /// <param name="key3">種別キー3</param>
        /// <param name="key4">種別キー4</param>
        /// <returns>種別ごとに読み込んだ情報</returns>
        public static (IEnumerable<TItem1>, IEnumerable<TItem2>, IEnumerable<TItem3>, IEnumerable<TItem4>) ReadCsvItems<TItem1, TItem2, TItem3, TItem4>(string filePath, string key1, string key2, string key3, string key4)
            where TItem1 : class, new()
            where TItem2 : class, new()
            where TItem3 : class, new()
            where TItem4 : class, new()
        {
            // Each type's marked properties are collected once up front, so the per-row loop does
            // only comparisons and assignments.
            var item1Properties = typeof(TItem1).GetProperties(BindingFlags.Instance | BindingFlags.Public)
                .Select(item => new { property = item, attribute = item.GetCustomAttributes(typeof(CsvColumnAttribute), false).OfType<CsvColumnAttribute>().FirstOrDefault() })
                .Where(item => item.attribute != null)
                .ToList();
            var item2Properties = typeof(TItem2).GetProperties(BindingFlags.Instance | BindingFlags.Public)
                .Select(item => new { property = item, attribute = item.GetCustomAttributes(typeof(CsvColumnAttribute), false).OfType<CsvColumnAttribute>().FirstOrDefault() })
                .Where(item => item.attribute != null)
                .ToList();
            var item3Properties = typeof(TItem3).GetProperties(BindingFlags.Instance | BindingFlags.Public)
                .Select(item => new { property = item, attribute = item.GetCustomAttributes(typeof(CsvColumnAttribute), false).OfType<CsvColumnAttribute>().FirstOrDefault() })
                .Where(item => item.attribute != null)
                .ToList();
            var item4Properties = typeof(TItem4).GetProperties(BindingFlags.Instance | BindingFlags.Public)
                .Select(item => new { property = item, attribute = item.GetCustomAttributes(typeof(CsvColumnAttribute), false).OfType<CsvColumnAttribute>().FirstOrDefault() })
                .Where(item => item.attribute != null)
                .ToList();

            var _return1 = new List<TItem1>();
            var _return2 = new List<TItem2>();
            var _return3 = new List<TItem3>();
            var _return4 = new List<TItem4>();

            // Rows are read raw and parsed here, not through CsvSupport.Read, because different
            // rows map to different types.
            var rows = CsvSupport.ReadRaw(filePath);

            foreach (var item in rows)
            {
                // Fields are split at every comma and double quotes are trimmed only afterwards,
                // so a value that itself contains a comma spans two fields.
                var columns = item.Split(',');

                // The first field, with surrounding double quotes trimmed, names the row's type.
                var typeValue = (columns.ElementAtOrDefault(0) ?? string.Empty).TrimDoubleQuotation();

                // properties starts as the TItem1 list and is replaced only in the other branches;
                // it is used only once data has been set.
                var properties = item1Properties;
                object data = null;
                // Keys are tested in order key1 to key4, so if two key arguments are equal the
                // earlier type takes every such row. The comparison is case-sensitive and
                // surrounding spaces count.
                if (string.Equals(typeValue, key1, StringComparison.InvariantCulture))
                {
                    var data1 = new TItem1();
                    // The object is added to its list before its properties are set; the list
                    // holds the same reference, so the filling below still shows in the result.
                    _return1.Add(data1);

                    data = data1;
                }
                else if (string.Equals(typeValue, key2, StringComparison.InvariantCulture))
                {
                    properties = item2Properties;

                    var data2 = new TItem2();
                    _return2.Add(data2);

                    data = data2;
                }
                else if (string.Equals(typeValue, key3, StringComparison.InvariantCulture))
                {
                    properties = item3Properties;

                    var data3 = new TItem3();
                    _return3.Add(data3);

                    data = data3;
                }
                else if (string.Equals(typeValue, key4, StringComparison.InvariantCulture))
                {
                    properties = item4Properties;

                    var data4 = new TItem4();
                    _return4.Add(data4);

                    data = data4;
                }

                // A row whose first field matches no key leaves data null and is skipped, so
                // unknown rows are dropped without error.
                if (data != null)
                {
                    foreach (var property in properties)
                    {
                        // FieldOrder is 1-based: FieldOrder = 3 reads columns[2]. A row shorter
                        // than that gives null from ElementAtOrDefault, which becomes an empty
                        // string.
                        var value = (columns.ElementAtOrDefault(property.attribute.FieldOrder - 1) ?? string.Empty).TrimDoubleQuotation();
                        // As in ReadInformationCsvItem, only four property types are set; others
                        // keep their defaults.
                        if (property.property.PropertyType == typeof(string))
                        {
                            property.property.SetValue(data, value);
                        }
                        else if (property.property.PropertyType == typeof(int?))
                        {
                            property.property.SetValue(data, value.ParseToNullableInt());
                        }
                        else if (property.property.PropertyType == typeof(decimal?))
                        {
                            property.property.SetValue(data, value.ParseToNullableDecimal());
                        }
                        else if (property.property.PropertyType == typeof(DateTime?))
                        {
                            property.property.SetValue(data, value.ParseToNullableDateTime());
                        }
                    }
                }
            }

            // Each list keeps its rows in file order; a type with no matching rows comes back as
            // an empty list, never null.
            return (_return1, _return2, _return3, _return4);
        }

        /// <summary>
        /// ファイルの読み込みチェックを行う
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        public static void CheckReadFile(string filePath)
        {
            // A missing file is an error here, unlike in CheckWriteFile.
            if (File.Exists(filePath))
            {
                //別プロセスで使われている場合は例外
                try
                {
                    // The stream is opened and closed only to probe access. FileShare.ReadWrite
                    // lets the probe succeed while others hold the file with sharing, so it fails
                    // mainly when another process denies reading or permissions forbid it.
                    using (new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    {
                    }
                }
                catch (Exception e)
                {
                    // Any failure is wrapped with only the file name in the message, and the
                    // original exception is kept as the inner exception.
                    throw new DataManagerException(FormattableString.Invariant($"{Path.GetFileName(filePath)} は読み込みできません。"), e);
                }
            }
            else
            {
                throw new DataManagerException(FormattableString.Invariant($"{Path.GetFileName(filePath)} が見つかりません。"));
            }
        }

        /// <summary>
        /// ファイルの書き込みチェックを行う
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        public static void CheckWriteFile(string filePath)
        {
            // A file that does not exist yet passes without error, so this check also suits files
            // about to be created.
            if (File.Exists(filePath))
            {
                //別プロセスで使われている場合は例外
                try
                {
                    // FileMode.Open with FileAccess.Write probes write access without truncating
                    // or changing the file.
                    using (new FileStream(filePath, FileMode.Open, FileAccess.Write, FileShare.ReadWrite))
                    {
                    }
                }
                catch (Exception e)
                {
                    throw new DataManagerException(FormattableString.Invariant($"{Path.GetFileName(filePath)} は書き込みできません。"), e);
                }

            }
        }

        /// <summary>
        /// ファイルの新規作成チェックを行う
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        public static void CheckCreateFile(string filePath)
        {
            // Throws only when the file already exists; it does not test whether the folder is
            // writable.
            if (File.Exists(filePath))
            {
                throw new DataManagerException(FormattableString.Invariant($"{Path.GetFileName(filePath)} は既に存在します。"));
            }
        }
        /// <summary>
        /// ネットワーク共有フォルダと接続する。
        /// </summary>
        /// <param name="ipAddress">ファイルサーバーのアドレス</param>
        /// <param name="userName">ユーザー名</param>
        /// <param name="password">パスワード</param>
        public static void SharedFolderConnection(string ipAddress, string userName, string password)
        {
            // The host becomes a UNC root by prefixing two backslashes. WNetSupport returns false
            // both when the native call fails and when that root is already reachable, and either
            // case ends in the exception below.
            if (!WNetSupport.SharedFolderConnection(FormattableString.Invariant($"\\\\{ipAddress}"), userName, password))
            {
                throw new DataManagerException(FormattableString.Invariant($"ファイルサーバー ({ipAddress}) との接続に失敗しました。"));
            }
        }

        /// <summary>
        /// サーバーの共有フォルダに、指定したファイルを保存する。
        /// </summary>
        /// <param name="filePath">対象ファイルのファイルパス</param>
        /// <param name="serverPath">サーバーのファイルの保存先パス</param>
        /// <param name="machineName">マシン名</param>
        public static void CopyFileToMachineNameSharedFolder(string filePath, string serverPath, string machineName)
        {
            // An empty path, a missing source file or an unreachable server folder makes the
            // method return without copying and without signalling.
            if (string.IsNullOrEmpty(filePath) == false && string.IsNullOrEmpty(serverPath) == false && File.Exists(filePath) && Directory.Exists(serverPath))
            {
                var invalidChars = Path.GetInvalidFileNameChars();

                // Characters not allowed in file names are removed, so "PC:01" becomes "PC01". A
                // null machineName makes Where throw ArgumentNullException. A name made only of
                // invalid characters becomes empty, and Path.Combine then places the file directly
                // in serverPath.
                var replaceMachineName = string.Concat(machineName.Where(item => invalidChars.Contains(item) == false));

                if (Directory.Exists(Path.Combine(serverPath, replaceMachineName)) == false)
                {
                    // CreateDirectory also creates any missing intermediate folders.
                    Directory.CreateDirectory(Path.Combine(serverPath, replaceMachineName));
                }

                var saveFileName = Path.GetFileName(filePath);

                // Only the source file name is kept, and an existing file of that name in the
                // machine folder is overwritten.
                File.Copy(filePath, Path.Combine(serverPath, replaceMachineName, saveFileName), true);
            }
        }
    }
}
