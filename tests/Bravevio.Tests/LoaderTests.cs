/*
 * Each test writes a settings file and lets DataManager read it. It then picks combo items,
 * presses OK and records what the viewer form receives when it opens; the loader is shown again
 * after the viewer closes. One test extends a copy of the master data to check text inputs and
 * failed list loads. The last test reaches two private DataManager helpers by reflection. The
 * constructor starts a server on a free port, and Dispose stops it, deletes the settings file and
 * clears BootMode.
 */
using Bravevio.Core.Forms.Controls;
using Bravevio.CsvViewer.Data;
using Bravevio.CsvViewer.Forms.Contents.Loader;
using Bravevio.CsvViewer.Forms.Contents.Main;
using Bravevio.WebApiStandIn;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Bravevio.Tests
{
    /// <summary>
    /// The loader of the DB and FENNENEX modes against the web API stand-in.
    /// </summary>
    public class LoaderTests : IDisposable
    {
        private static readonly string StandInData = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "..", "stubs", "WebApi", "data"));

        private readonly WebApiServer _server;

        private readonly int _port;

        public LoaderTests()
        {
            // A free port for each test keeps the servers from clashing.
            _port = WebServiceTests.FreePort();
            _server = new WebApiServer(_port, StandInData);
        }

        public void Dispose()
        {
            _server.Dispose();
            // Removing the settings file and the boot mode leaves no state behind for the next
            // test.
            File.Delete(ViewerStartTests.SettingsPath);
            DataManager.BootMode = null;
        }

        private void Start(string mode, string application, int? port = null)
        {
            // Points the settings at the local server, using this test's server port unless
            // another port is given.
            ViewerStartTests.WriteSettings("SERVER_NAME,127.0.0.1", $"PORT_NO,{port ?? _port}", "SERVICE_NAME,csvviewer", "UPLOAD_SIZE,1048576", $"BOOT_MODE,{mode}", $"APPKN_ID,{application}");
            // Initialize is expected to return 1 with these settings.
            Assert.Equal(1, DataManager.Initialize());
        }

        /// <summary>
        /// Combos are ordered by their top edge, so row 0 is the uppermost combo in the panel.
        /// </summary>
        private static CustomComboBox Combo(Panel panel, int row) =>
            panel.Controls.OfType<CustomComboBox>().OrderBy(combo => combo.Top).ElementAt(row);

        private static void Choose(FormDriver<FmDBLoader> loader, CustomComboBox combo, string name)
        {
            // Items are read through a Name property by reflection, since their type is not fixed
            // here. The wait covers lists that fill in later.
            loader.WaitFor(() => combo.Items.Cast<object>().Any(item => (string)item.GetType().GetProperty("Name").GetValue(item) == name));
            // Selects the first item with that name, then waits until the form is enabled again
            // after the selection's work.
            combo.SelectedIndex = combo.Items.Cast<object>().ToList().FindIndex(item => (string)item.GetType().GetProperty("Name").GetValue(item) == name);
            loader.WaitFor(() => loader.Form.Enabled);
        }

        /// <summary>Chooses the report type, the line and presses OK; returns what the viewer got.</summary>
        private static (List<string[]> Rows, string Title, int Mode, int Found) Open(FormDriver<FmDBLoader> loader, string report)
        {
            var search = loader.Get<CustomPanel>("panelSearchParam");
            var parameters = loader.Get<CustomPanel>("panelParameterParent");
            // The report type is the first combo of the search panel, and the line is the first
            // combo of the parameter panel.
            Choose(loader, Combo(search, 0), report);
            Choose(loader, Combo(parameters, 0), "第1ライン");

            (List<string[]>, string, int, int) opened = default;
            // Registered before OK is pressed, so the handler runs when the viewer appears. It
            // checks the first condition in whichever list is visible, runs the viewer's search,
            // records the results and closes the viewer.
            loader.WhenShown<Fm_Main>(main =>
            {
                // the viewer's own search works on the fetched rows
                var categories = (CheckedListBox)MainWindow.Field(main, "clbCondition1");
                if (categories.Visible)
                {
                    categories.SetItemChecked(0, true);
                }
                else
                {
                    ((ListBox)MainWindow.Field(main, "lbCondition1")).SetSelected(0, true);
                }

                Application.DoEvents();
                MainWindow.Invoke(main, "buttonSearch_Click", main, EventArgs.Empty);
                // The number of rows in the search result grid after the search, reported as
                // Found.
                var found = ((DataGridView)MainWindow.Field(main, "dgvSearchResult")).Rows.Count;
                opened = (main.CSVFromDB, main.Controls.Find("tabSearch", true).Single().Text, main.FennenexSearchMode, found);
                main.Close();
            });
            // After OK, the handler above has filled opened, and the loader must be visible again.
            loader.Click("buttonToOK_Click");
            Assert.True(loader.Form.Visible);
            return opened;
        }

        [Fact]
        public void DbModeBuildsTheFormFromTheMasterAndOpensTheViewerOnTheData()
        {
            Start("DB", "CSV01");
            Ui.Run(() =>
            {
                using (var loader = new FormDriver<FmDBLoader>(new FmDBLoader()))
                {
                    var search = loader.Get<CustomPanel>("panelSearchParam");
                    var parameters = loader.Get<CustomPanel>("panelParameterParent");
                    Choose(loader, Combo(search, 0), "日常点検(生データ)");

                    // Selecting the report builds the parameter panel from the master, with five
                    // labels in order from the top.
                    Assert.Equal(new[] { "点検日(開始)", "点検日(終了)", "ライン", "設備", "作業番号" }, parameters.Controls.OfType<CustomLabel>().OrderBy(label => label.Top).Select(label => label.Text));
                    // Row 1 of the parameter panel is the equipment combo, which lists 4 items
                    // before any line is chosen.
                    var equipment = Combo(parameters, 1);
                    loader.WaitFor(() => equipment.Items.Count == 4);
                    // OK without a line reports the missing line and opens nothing.
                    loader.Click("buttonToOK_Click");
                    Assert.Equal("ラインが未選択です。", loader.Messages.Single());

                    Choose(loader, Combo(parameters, 0), "第1ライン");
                    // Choosing a line narrows the equipment list to 3 items.
                    loader.WaitFor(() => equipment.Items.Count == 3);

                    var raw = Open(loader, "日常点検(生データ)");
                    // Nine rows: a header row and eight data rows.
                    Assert.Equal(9, raw.Rows.Count);
                    // Header of the raw daily check; the empty strings are columns with no header
                    // text.
                    Assert.Equal(new[] { "作業番号", "点検日", "直", "", "", "カテゴリ", "項目", "", "", "入力値", "結果" }, raw.Rows[0]);
                    Assert.Equal(new[] { "W001", "2024/04/01", "A" }, raw.Rows[1].Take(3));
                    Assert.StartsWith("日中", raw.Title);
                    // The raw daily check runs the viewer in mode 0, production in mode 2 and the
                    // FENNENEX sum in mode 1.
                    Assert.Equal(0, raw.Mode);
                    Assert.Equal(4, raw.Found);

                    var production = Open(loader, "生産記録");
                    Assert.Equal(15, production.Rows[0].Length);
                    // First column of the production data rows; each work number appears twice.
                    Assert.Equal(new[] { "P001", "P001", "P002", "P002", "P004", "P004" }, production.Rows.Skip(1).Select(row => row[0]));
                    Assert.StartsWith("生産", production.Title);
                    Assert.Equal(2, production.Mode);
                    Assert.Equal(3, production.Found);
                }
            });
        }

        [Fact]
        public void FennenexModeOpensTheSummedDailyCheck()
        {
            Start("FENNENEX", "FNX01");
            Ui.Run(() =>
            {
                using (var loader = new FormDriver<FmDBLoader>(new FmDBLoader()))
                {
                    var summed = Open(loader, "日常点検(集計)");

                    // The summed header's second column ends in a space, matching what
                    // CreateCSVHeader gives for SUM mode in the last test.
                    Assert.Equal("日付 ", summed.Rows[0][1]);
                    Assert.Equal(1, summed.Mode);
                    Assert.Equal(3, summed.Found);
                    // Column 6 names the item, and columns 9 and 10 hold the value and the result.
                    // Column 0 holds values such as 2024/04/01-A.
                    var temperatures = summed.Rows.Skip(1).Where(row => row[6] == "温度").Select(row => $"{row[0]}:{row[9]}:{row[10]}");
                    Assert.Equal(new[] { "2024/04/01-A:12.5:OK", "2024/04/01-B:13.1:OK", "2024/04/02-A:29.8:NG" }, temperatures);
                }
            });
        }

        [Fact]
        public void SearchTextAndParametersReachTheQueryAndFailedListsAreReported()
        {
            var data = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "bravevio-master-" + Guid.NewGuid().ToString("N"))).FullName;
            foreach (var file in Directory.GetFiles(StandInData))
            {
                File.Copy(file, Path.Combine(data, Path.GetFileName(file)));
            }

            // a text box in the search panel, and a parameter combo first in its panel (both panels number from 1)
            File.AppendAllLines(Path.Combine(data, "master.csv"), new[]
            {
                "T01,41,1,,SEARCH,1,L41,41,SELECT,,,,get_combo,RPT_TYPE,report_types,RPT_NM,RPT_CD,200,4,0,0,0,,,0,0,0,帳票種別,",
                "T01,42,1,,SEARCH,0,L42,42,TEXT,,10,W002,,WORK_NO,,,,200,4,1,0,0,,,0,0,0,作業番号,",
                "T01,43,1,SBT1,IMAGE,0,L43,43,SELECT,,,L1,get_combo,LINE_CD,lines,LINE_NM,LINE_CD,200,4,0,0,0,,,0,0,0,ライン,",
                "T01,44,1,SBT1,IMAGE,0,L44,44,TEXT,PLUS,10,,,ROUND,,,,200,4,1,0,0,,,0,0,0,回,",
                "T01,45,1,SBT1,IMAGE,0,L45,45,SQL_SENTENCE1,,,,getDairyCheckCsv,,,,,200,4,0,0,0,,,0,0,0,帳票データ,",
            });
            // Adds the report type that the loader offers for application T01.
            File.AppendAllLines(Path.Combine(data, "report_types.csv"), new[] { "T1,日常点検(生データ),SBT1,T01" });
            var port = WebServiceTests.FreePort();
            // This test needs its own server on its own port, because it disposes the server
            // partway through.
            var server = new WebApiServer(port, data);
            Start("DB", "T01", port);
            Ui.Run(() =>
            {
                using (var loader = new FormDriver<FmDBLoader>(new FmDBLoader()))
                {
                    var search = loader.Get<CustomPanel>("panelSearchParam");
                    var parameters = loader.Get<CustomPanel>("panelParameterParent");
                    Choose(loader, Combo(search, 0), "日常点検(生データ)");
                    // Sends a character to the only text box in the parameter panel and reports
                    // whether it was refused.
                    bool Refused(char key)
                    {
                        var e = new KeyPressEventArgs(key);
                        MainWindow.Invoke(parameters.Controls.OfType<CustomTextBox>().Single(), "OnKeyPress", e);
                        return e.Handled;
                    }

                    // The box takes digits and refuses letters.
                    Assert.True(Refused('a'));
                    Assert.False(Refused('1'));

                    var raw = Open(loader, "日常点検(生データ)");
                    // The W002 default of the search text box reaches the query, so only W002 rows
                    // come back.
                    Assert.Equal(new[] { "W002", "W002" }, raw.Rows.Skip(1).Select(row => row[0]));
                    Assert.Empty(loader.Messages);

                    // with the server gone, the lists that fail are reported and the form stays usable
                    server.Dispose();
                    // Clearing and reselecting the report reloads its lists, which now fail
                    // because the server is gone.
                    Choose(loader, Combo(search, 0), string.Empty);
                    Choose(loader, Combo(search, 0), "日常点検(生データ)");
                    loader.WaitFor(() => loader.Messages.Any());
                    Assert.Equal("コンボボックス項目の取得に失敗しました", loader.Messages.First());
                    loader.Click("buttonToOK_Click");
                    // OK after the failure leaves the form enabled and adds at least one more
                    // message.
                    Assert.True(loader.Form.Enabled);
                    Assert.True(loader.Messages.Count >= 2, string.Join("|", loader.Messages));
                }
            });
            // Deletes the copied data once the loader is closed.
            Directory.Delete(data, true);
        }

        [Fact]
        public void MasterValuesAndHeadersFollowTheirRules()
        {
            // ParseEnum is private and generic, so it is bound to each enum type by reflection.
            var parse = typeof(DataManager).GetMethod("ParseEnum", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            object Parse<T>(string text, T fallback) => parse.MakeGenericMethod(typeof(T)).Invoke(null, new object[] { text, fallback });
            // Numeric text maps to the enum value, while text that is not a number, or empty text,
            // gives the fallback.
            Assert.Equal(HyjFlg.TextBoxOrComboBoxOrCalender, Parse("4", HyjFlg.Off));
            Assert.Equal(HyjFlg.Off, Parse("x", HyjFlg.Off));
            Assert.Equal(ApiTiming.SearchParam, Parse("1", ApiTiming.OnStart));
            Assert.Equal(ApiTiming.OnStart, Parse(string.Empty, ApiTiming.OnStart));

            // CreateCSVHeader takes the query parameters and the API name, and its second column
            // depends on the mode.
            var header = typeof(DataManager).GetMethod("CreateCSVHeader", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            string[] Header(string api, string mode) => (string[])header.Invoke(null, new object[] { new Dictionary<string, string> { { "mode", mode } }, api });
            Assert.Equal("日付 回", Header("getDairyCheckFennenex", "DATA")[1]);
            Assert.Equal("日付 ", Header("getDairyCheckFennenex", "SUM")[1]);
            Assert.Equal("点検日", Header("getDairyCheckCsv", "SUM")[1]);
            // An API with no known header gives null.
            Assert.Null(Header("unknown", "DATA"));
        }
    }
}
