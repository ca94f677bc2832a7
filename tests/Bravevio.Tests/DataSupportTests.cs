/*
 * Tests DataSupport against files written in Shift_JIS into a temporary folder. It covers
 * key-value settings files mapped to properties by InfomationCsv, mixed CSV files split into four
 * row types by the key in their first column, file checks with their messages, and copying into a
 * folder named after a machine. xUnit builds a new instance for each test, so each test gets its
 * own folder, and Dispose deletes it with all its contents.
 */
using Bravevio.Core.Csv.Linq;
using Bravevio.Core.Data;
using Bravevio.Core.Data.Exceptions;
using System;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

namespace Bravevio.Tests
{
    public class DataSupportTests : IDisposable
    {
        private readonly string _folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "bravevio-" + Guid.NewGuid().ToString("N"))).FullName;

        public class Settings
        {
            /// <summary>
            /// The key sits in the first column of a settings line and the value in the second.
            /// </summary>
            [InfomationCsv("SERVER_NAME")]
            public string ServerName { get; set; } = "default";

            [InfomationCsv("PORT_NO")]
            public int? PortNo { get; set; }

            [InfomationCsv("RATE")]
            public decimal? Rate { get; set; }
        }

        public class Head
        {
            /// <summary>
            /// Field 1 holds the key that the reader splits rows by, so the mapped fields start at
            /// 2.
            /// </summary>
            [CsvColumn(FieldOrder = 2)]
            public string Name { get; set; }
        }

        public class Line
        {
            [CsvColumn(FieldOrder = 2)]
            public int? Count { get; set; }

            [CsvColumn(FieldOrder = 3)]
            public decimal? Price { get; set; }

            [CsvColumn(FieldOrder = 4)]
            public DateTime? Date { get; set; }
        }

        public void Dispose() => Directory.Delete(_folder, true);

        private string WriteFile(string name, params string[] lines)
        {
            var path = Path.Combine(_folder, name);
            File.WriteAllLines(path, lines, Encoding.GetEncoding("Shift_JIS"));
            return path;
        }

        [Fact]
        public void SettingsFileIsReadAndWrittenBack()
        {
            // The quoted port is expected to be unquoted and parsed, and the unknown key to be
            // ignored.
            var path = WriteFile("System.Inf", "SERVER_NAME,127.0.0.1", "PORT_NO,\"8080\"", "UNKNOWN,x");

            var settings = DataSupport.ReadInformationCsvItem<Settings>(path);
            Assert.Equal("127.0.0.1", settings.ServerName);
            Assert.Equal(8080, settings.PortNo);
            // RATE is absent from the file, so it stays null.
            Assert.Null(settings.Rate);

            settings.Rate = 1.5m;
            DataSupport.WriteInformationCsvItem(path, settings);
            // Writing back adds the new RATE value as a key,value line.
            Assert.Contains("RATE,1.5", File.ReadAllLines(path));
            var again = DataSupport.ReadInformationCsvItem<Settings>(path);
            Assert.Equal(("127.0.0.1", 8080, 1.5m), (again.ServerName, again.PortNo, again.Rate));

            var partial = DataSupport.ReadInformationCsvItem<Settings>(WriteFile("Part.Inf", "PORT_NO,1"));
            // Properties missing from the file keep their initializer values.
            Assert.Equal("default", partial.ServerName);
        }

        [Fact]
        public void MixedFileIsSplitByTheKeyColumn()
        {
            // Rows keyed H go to the first type and L to the second. X matches no key and is
            // dropped. The last L row has a non-numeric count and empty fields.
            var path = WriteFile("mixed.csv", "H,見出し", "L,3,1.25,2024/01/02", "X,ignored", "L,\"x\",,");

            var (heads, lines, thirds, fourths) = DataSupport.ReadCsvItems<Head, Line, Head, Head>(path, "H", "L", "T", "F");

            Assert.Equal("見出し", heads.Single().Name);
            Assert.Equal(2, lines.Count());
            Assert.Equal((3, 1.25m, new DateTime(2024, 1, 2)), (lines.First().Count.Value, lines.First().Price.Value, lines.First().Date.Value));
            // Text that cannot be parsed leaves the nullable property null rather than failing the
            // read.
            Assert.Null(lines.Last().Count);
            // No T or F rows exist, so both remaining sets are empty.
            Assert.Empty(thirds);
            Assert.Empty(fourths);
        }

        [Fact]
        public void FileChecksReportWhatIsWrong()
        {
            var existing = WriteFile("a.csv", "x");
            var missing = Path.Combine(_folder, "none.csv");

            DataSupport.CheckReadFile(existing);
            DataSupport.CheckWriteFile(existing);
            // Writing is allowed whether or not the file exists; creating is allowed only when it
            // does not exist.
            DataSupport.CheckWriteFile(missing);
            DataSupport.CheckCreateFile(missing);
            // A missing file is named in SupplementMessage, and an existing one in Message.
            Assert.Equal("none.csv が見つかりません。", Assert.Throws<DataManagerException>(() => DataSupport.CheckReadFile(missing)).SupplementMessage);
            Assert.Equal("a.csv は既に存在します。", Assert.Throws<DataManagerException>(() => DataSupport.CheckCreateFile(existing)).Message);
        }

        [Fact]
        public void FileIsCopiedIntoTheMachineFolder()
        {
            var source = WriteFile("report.csv", "1,2");
            var server = Directory.CreateDirectory(Path.Combine(_folder, "server")).FullName;

            // The folder is created under the server folder, and the NUL character in the machine
            // name does not appear in its name.
            DataSupport.CopyFileToMachineNameSharedFolder(source, server, "PC\0-01");
            // When the shared folder does not exist, nothing is copied and no folder is created.
            DataSupport.CopyFileToMachineNameSharedFolder(source, Path.Combine(_folder, "absent"), "PC");

            Assert.Equal("1,2", File.ReadAllText(Path.Combine(server, "PC-01", "report.csv"), Encoding.GetEncoding("Shift_JIS")).Trim());
            Assert.False(Directory.Exists(Path.Combine(_folder, "absent")));
        }
    }
}
