// Stand-in for the CSV viewer's web API server (not part of this code and not to be had): a
// small HttpListener service that answers the viewer's actions by computing from the tables under
// data/ (CSV files, UTF-8, header row first; a FILTER_ column only filters).
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

namespace Bravevio.WebApiStandIn
{
    /// <summary>
    /// Answers POST http://host:port/SERVICE/&lt;action&gt; with {"api_status":1,"err_msg":"","api_list":[…]}.
    /// </summary>
    public sealed class WebApiServer : IDisposable
    {
        /// <summary>Columns of the tables that only filter (FILTER_x matches the key x) and are not sent back.</summary>
        private const string KeyPrefix = "FILTER_";

        private readonly HttpListener _listener = new HttpListener();

        private readonly string _dataFolder;

        private readonly Thread _thread;

        public WebApiServer(int port, string dataFolder)
        {
            _dataFolder = dataFolder;
            _listener.Prefixes.Add(FormattableString.Invariant($"http://127.0.0.1:{port}/"));
            _listener.Start();
            _thread = new Thread(this.Serve) { IsBackground = true };
            _thread.Start();
        }

        public void Dispose()
        {
            _listener.Close();
        }

        private void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }

                string answer;
                try
                {
                    Dictionary<string, string> request;
                    using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                    {
                        request = JsonConvert.DeserializeObject<Dictionary<string, string>>(reader.ReadToEnd()) ?? new Dictionary<string, string>();
                    }

                    var action = context.Request.Url.Segments.Last().Trim('/');
                    answer = JsonConvert.SerializeObject(new { api_status = 1, err_msg = string.Empty, api_list = this.Answer(action, request) });
                }
                catch (Exception ex)
                {
                    answer = JsonConvert.SerializeObject(new { api_status = 0, err_msg = ex.Message, api_list = new object[0] });
                }

                var bytes = Encoding.UTF8.GetBytes(answer);
                context.Response.ContentType = "application/json";
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        private List<Dictionary<string, string>> Answer(string action, Dictionary<string, string> request)
        {
            if (action == "get_master_setting")
            {
                // the form's rows of one application, in display order
                var master = this.Read("master");
                var order = master.Index("HYJJN_NO");
                return Send(master, Filter(master, request).OrderBy(row => int.Parse(row[order], CultureInfo.InvariantCulture)), Answered(master));
            }

            if (request.TryGetValue("table_name", out var tableName))
            {
                // a combo: code, name (and the report kind where the table has one)
                var table = this.Read(tableName);
                var columns = new[] { request["value_column"], request["name_column"], "APPKN_SB_ID" }.Where(column => table.Index(column) >= 0).ToArray();
                return Send(table, Filter(table, request), columns).Distinct(new RowComparer()).ToList();
            }

            // the report data of the action named by the form
            var data = this.Read(action);
            var rows = Filter(data, request);
            if (request.TryGetValue("mode", out var mode) && mode == "SUM")
            {
                rows = SumDailyCheck(rows);
            }

            return Send(data, rows, Answered(data));
        }

        private static string[] Answered(Table table) =>
            table.Header.Where(column => !column.StartsWith(KeyPrefix, StringComparison.Ordinal)).ToArray();

        /// <summary>
        /// Keeps the rows that equal every request value whose key names a column (or FILTER_ column)
        /// of the table; keys ending in _FROM and _TO bound the column named by the rest as dates.
        /// </summary>
        private static List<string[]> Filter(Table table, Dictionary<string, string> request)
        {
            var rows = table.Rows.AsEnumerable();
            foreach (var pair in request.Where(pair => !string.IsNullOrEmpty(pair.Value)))
            {
                var key = pair.Key.ToUpperInvariant();
                var index = table.Index(key);
                if (index >= 0)
                {
                    rows = rows.Where(row => row[index] == pair.Value).ToList();
                }
                else if ((key.EndsWith("_FROM", StringComparison.Ordinal) || key.EndsWith("_TO", StringComparison.Ordinal)) && table.Index(key.Substring(0, key.LastIndexOf('_'))) is int dateIndex && dateIndex >= 0)
                {
                    var bound = ParseDate(pair.Value);
                    var isFrom = key.EndsWith("_FROM", StringComparison.Ordinal);
                    rows = rows.Where(row => isFrom ? ParseDate(row[dateIndex]) >= bound : ParseDate(row[dateIndex]) <= bound).ToList();
                }
            }

            return rows.ToList();
        }

        /// <summary>
        /// The summed daily-check layout: one row per date, shift, category and item, with the
        /// values added up and NG when any row was NG.
        /// </summary>
        private static List<string[]> SumDailyCheck(List<string[]> rows) =>
            rows.GroupBy(row => (Date: row[1].Split(' ')[0], Shift: row[2], Category: row[5], Item: row[6]))
            .Select(group =>
            {
                var sum = (string[])group.First().Clone();
                sum[0] = group.Key.Date + "-" + group.Key.Shift;
                sum[1] = group.Key.Date;
                sum[9] = group.Sum(row => decimal.TryParse(row[9], NumberStyles.Number, CultureInfo.InvariantCulture, out var value) ? value : 0m).ToString(CultureInfo.InvariantCulture);
                sum[10] = group.Any(row => row[10] == "NG") ? "NG" : "OK";
                return sum;
            })
            .ToList();

        private static DateTime ParseDate(string text) =>
            DateTime.TryParse(text.Split(' ')[0], CultureInfo.InvariantCulture, DateTimeStyles.None, out var date) ? date.Date : DateTime.MinValue;

        private Table Read(string name)
        {
            var path = Path.Combine(_dataFolder, Path.GetFileName(name) + ".csv");
            if (!File.Exists(path))
            {
                throw new InvalidOperationException("unknown action or table: " + name);
            }

            var lines = File.ReadAllLines(path, Encoding.UTF8).Where(line => line.Length > 0).Select(line => line.Split(',')).ToList();
            return new Table(lines[0], lines.Skip(1).ToList());
        }

        private static List<Dictionary<string, string>> Send(Table table, IEnumerable<string[]> rows, string[] columns) =>
            // Every value goes as a string, columns in the order asked for.
            rows.Select(row => columns.ToDictionary(column => column, column => row[table.Index(column)])).ToList();

        private sealed class Table
        {
            public Table(string[] header, List<string[]> rows)
            {
                this.Header = header;
                this.Rows = rows;
            }

            public string[] Header { get; }

            public List<string[]> Rows { get; }

            public int Index(string column)
            {
                var index = Array.FindIndex(this.Header, name => string.Equals(name, column, StringComparison.OrdinalIgnoreCase));
                return index >= 0 ? index : Array.FindIndex(this.Header, name => string.Equals(name, KeyPrefix + column, StringComparison.OrdinalIgnoreCase));
            }
        }

        private sealed class RowComparer : IEqualityComparer<Dictionary<string, string>>
        {
            public bool Equals(Dictionary<string, string> x, Dictionary<string, string> y) => x.Values.SequenceEqual(y.Values);

            public int GetHashCode(Dictionary<string, string> obj) => string.Join(",", obj.Values).GetHashCode();
        }
    }
}
