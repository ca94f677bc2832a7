/*
 * Reads and writes Shift_JIS CSV files as lists of objects, mapping each public string property
 * that carries CsvColumnAttribute to the column at its FieldOrder. Read and Write both get that
 * column list from GetColumns and move values in and out of the properties by reflection. Read
 * also stamps the line number and source path on objects that implement the numbering or file
 * interfaces.
 */
using Bravevio.Core.Csv.Entities;
using Bravevio.Core.Csv.Linq;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

namespace Bravevio.Core.Csv
{
    /// <summary>
    /// CSVファイルの読み書き
    /// </summary>
    public static class CsvSupport
    {
        /// <summary>
        /// ファイルの文字コード
        /// </summary>
        private static Encoding FileEncoding => Encoding.GetEncoding("Shift_JIS");

        /// <summary>
        /// ファイルの各行を読み込む
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <returns>行</returns>
        public static IEnumerable<string> ReadRaw(string filePath) =>
            File.ReadAllLines(filePath, FileEncoding);

        /// <summary>
        /// ファイルの各行を<typeparamref name="T"/>として読み込む
        /// </summary>
        /// <typeparam name="T">行の型</typeparam>
        /// <param name="filePath">ファイルパス</param>
        /// <returns>読み込んだ行</returns>
        public static IEnumerable<T> Read<T>(string filePath)
            where T : class, new()
        {
            var columns = GetColumns(typeof(T));
            var result = new List<T>();
            var lineNumber = 0;
            foreach (var line in ReadRaw(filePath))
            {
                // The line is counted before the blank-line check, so numbers follow the file even
                // when empty lines are skipped: with a blank second line, the third line still
                // gets LineNumber 3.
                lineNumber++;
                if (string.IsNullOrEmpty(line))
                {
                    continue;
                }

                var values = line.Split(',');
                var item = new T();
                foreach (var column in columns)
                {
                    // FieldOrder is 1-based, so FieldOrder 3 takes values[2]; a line with fewer
                    // fields yields an empty string instead of an index error.
                    var value = (values.ElementAtOrDefault(column.Key.FieldOrder - 1) ?? string.Empty).TrimDoubleQuotation();
                    column.Value.SetValue(item, value);
                }

                if (item is ICsvLineNumberingEntity numbering)
                {
                    numbering.LineNumber = lineNumber;
                }

                if (item is IDescriptedCsvEntity described)
                {
                    described.Filepath = filePath;
                }

                result.Add(item);
            }

            return result;
        }

        /// <summary>
        /// 各行をファイルに書き込む
        /// </summary>
        /// <typeparam name="T">行の型</typeparam>
        /// <param name="filePath">ファイルパス</param>
        /// <param name="items">書き込む行</param>
        public static void Write<T>(string filePath, IEnumerable<T> items)
        {
            var columns = GetColumns(typeof(T));
            // No header row or quoting is added, and values are joined in FieldOrder order with
            // null properties written as empty fields; the query runs lazily inside WriteAllLines.
            var lines = items.Select(item => string.Join(",", columns.Select(column => column.Value.GetValue(item))));
            File.WriteAllLines(filePath, lines, FileEncoding);
        }

        /// <summary>
        /// 列属性を持つ文字列プロパティを列順に取得する
        /// </summary>
        private static List<KeyValuePair<CsvColumnAttribute, PropertyInfo>> GetColumns(System.Type type) =>
            type.GetProperties(BindingFlags.Instance | BindingFlags.Public)
            .Where(property => property.PropertyType == typeof(string))
            .Select(property => new KeyValuePair<CsvColumnAttribute, PropertyInfo>(property.GetCustomAttribute<CsvColumnAttribute>(), property))
            .Where(column => column.Key != null)
            .OrderBy(column => column.Key.FieldOrder)
            .ToList();
    }
}
