/*
 * Drives the main CSV window through the MainWindow driver and checks what a user would see. Each
 * test builds a fresh window inside Ui.Run and drops a sample CSV picked from the data folder by
 * its name prefix, or a small Shift-JIS file it writes itself. It then selects categories and
 * calls the designer's handlers by name. Assertions read grids, labels, private fields, the
 * clipboard, plot models, and the message texts the driver collects while closing message boxes.
 * Dialogs that block the caller are scripted ahead of the click with WhenShown.
 */
using Bravevio.CsvViewer.Forms.Contents.HistParamInput;
using Bravevio.CsvViewer.Forms.Contents.Histogram;
using OxyPlot;
using OxyPlot.Series;
using OxyPlot.WindowsForms;
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace Bravevio.Tests
{
    public class MainWindowTests
    {
        /// <summary>
        /// The using block disposes the window even when an assertion throws, which stops the
        /// driver's timers and closes the form before the next test.
        /// </summary>
        private static void WithWindow(Action<MainWindow> job) => Ui.Run(() =>
        {
            using (var window = new MainWindow())
            {
                job(window);
            }
        });

        /// <summary>
        /// The order matters: the drop fills the category lists, selection needs those items, and
        /// the search handler reads the selection.
        /// </summary>
        private static void Search(MainWindow window, string prefix, params string[] categories)
        {
            window.Drop(MainWindow.Sample(prefix));
            window.ChooseCategories(categories);
            window.Click("buttonSearch_Click");
        }

        /// <summary>Writes a Shift-JIS file of its own folder, which the caller deletes.</summary>
        private static string WriteFile(string name, params string[] lines)
        {
            // Each file gets its own GUID folder, so the file name, which the window uses to
            // recognise the file type, can be chosen freely. Callers remove the folder through
            // Path.GetDirectoryName.
            var path = Path.Combine(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "bravevio-" + Guid.NewGuid().ToString("N"))).FullName, name);
            File.WriteAllLines(path, lines, Encoding.GetEncoding("Shift_JIS"));
            return path;
        }

        /// <summary>
        /// Single throws if the header is missing or repeated, so a changed layout fails the test
        /// at once.
        /// </summary>
        private static int Column(DataGridView grid, string header) =>
            grid.Columns.Cast<DataGridViewColumn>().Single(column => column.HeaderText == header).Index;

        /// <summary>The first two headers of the result grid, then of the totals grid.</summary>
        private static string[] FirstHeaders(MainWindow window) =>
            new[] { window.Results, window.Totals }.SelectMany(grid => grid.Columns.Cast<DataGridViewColumn>().Take(2).Select(column => column.HeaderText)).ToArray();

        /// <summary>
        /// Reads the private plot model of the form's graph dialog, so a graph or histogram must
        /// have been drawn first.
        /// </summary>
        private static PlotModel GraphModel(MainWindow window) =>
            (PlotModel)MainWindow.Field(window.Form.graphDialog, "_pModel");

        /// <summary>
        /// Each sample's name prefix, the type shown in the info label, and the number of
        /// categories offered; only the box-spec file has three.
        /// </summary>
        [Theory]
        [InlineData("日中", "日中", 2)]
        [InlineData("生産", "生産", 2)]
        [InlineData("紙着", "紙着", 2)]
        [InlineData("在庫主材", "在庫主材", 2)]
        [InlineData("在庫副資材", "在庫副資材", 2)]
        [InlineData("在庫半製品", "在庫半製品", 2)]
        [InlineData("在庫部品", "在庫部品", 2)]
        [InlineData("在庫治具", "在庫治具", 2)]
        [InlineData("箱仕様", "箱仕様", 3)]
        public void DroppedFileIsRecognisedByItsPrefix(string prefix, string type, int categories) => WithWindow(window =>
        {
            var path = MainWindow.Sample(prefix);
            window.Drop(path);

            Assert.Empty(window.Messages);
            Assert.Equal($"対象のファイル：{type} , 入力データ情報：{Path.GetFileName(path)}", window.Get<Label>("lblInputInfo").Text);
            Assert.Equal(Path.GetFileName(path), window.Get<TabPage>("tabSearch").Text);
            // The window shows its categories either in a plain list or in a checked list,
            // whichever is visible for the file type.
            var list = window.Get<ListBox>("lbCondition1").Visible ? window.Get<ListBox>("lbCondition1").Items : window.Get<CheckedListBox>("clbCondition1").Items;
            Assert.Equal(categories, list.Count);
        });

        [Fact]
        public void DropReportsFilesItCannotRead() => WithWindow(window =>
        {
            // Three bad files are built: one with an unknown name, one with a known prefix but too
            // few columns, and one that is not a .csv.
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "bravevio-drop-" + Guid.NewGuid().ToString("N"))).FullName;
            var unknown = Path.Combine(folder, "other.csv");
            var narrow = Path.Combine(folder, "日中_narrow.csv");
            var text = Path.Combine(folder, "日中.txt");
            File.WriteAllText(unknown, "a,b,c\r\n1,2,3\r\n", Encoding.GetEncoding("Shift_JIS"));
            File.WriteAllText(narrow, "作業番号,点検日,直\r\nD1,2024/04/01,A\r\n", Encoding.GetEncoding("Shift_JIS"));
            File.WriteAllText(text, "x", Encoding.ASCII);

            window.Drop(unknown);
            window.Drop(narrow);
            window.Drop(text);
            // Two files dropped at once are also refused.
            window.Drop(MainWindow.Sample("日中"), MainWindow.Sample("生産"));

            // The joined texts go into the failure message, so a wrong count shows what was
            // actually reported.
            Assert.True(window.Messages.Count == 4, string.Join("|", window.Messages));
            // The unknown name and the narrow file both give the same first message.
            Assert.StartsWith("全体のCSVファイル件数が1件を下回ったため", window.Messages[0]);
            Assert.StartsWith("全体のCSVファイル件数が1件を下回ったため", window.Messages[1]);
            Assert.StartsWith("以下のCSVファイル", window.Messages[2]);
            Assert.StartsWith("指定されたファイル名を持つファイルが複数存在したため", window.Messages[3]);
            // After only failed drops the label still holds its prompt text.
            Assert.Equal("対象ファイルをドラッグ＆ドロップしてください", window.Get<Label>("lblInputInfo").Text);
            Directory.Delete(folder, true);
        });

        [Fact]
        public void DailyCheckSearchFillsResultsAndTotals() => WithWindow(window =>
        {
            // Searching before any file is loaded must give exactly one message. Single also
            // proves that the valid search after it adds none.
            window.Click("buttonSearch_Click");
            Search(window, "日中", "設備A");

            Assert.Equal("検索条件が不適切のため、検索処理が出来ません。", window.Messages.Single());
            Assert.Equal(6, window.Results.Rows.Count);
            Assert.Equal("[6件]", window.Get<ToolStripStatusLabel>("tssl_dataCounter").Text);
            // The second column joins the check date and shift, as in "2024/04/02 A".
            Assert.Equal(new[] { "D003", "2024/04/02 A", "15.8" }, MainWindow.Row(window.Results.Rows[2]).Take(3));
            Assert.Equal(new[] { "作業番号", "点検日", "内容", "－" }, FirstHeaders(window));
            var temperature = Column(window.Totals, "温度");
            // The totals rows for temperature are mean, maximum and minimum. The six values 12.5,
            // 13.1, 15.8, 12.9, 14.2 and 11.7 sum to 80.2, and 80.2 / 6 ≈ 13.367, shown with three
            // decimals.
            Assert.Equal(new[] { "13.367", "15.8", "11.7" }, window.Totals.Rows.Cast<DataGridViewRow>().Select(row => row.Cells[temperature].Value.ToString()));
        });

        [Fact]
        public void DailyCheckRepeatedMeasurementFollowsItsOwnKey() => WithWindow(window =>
        {
            // The second measurement of D1 (round 2) gets its own row instead of replacing the
            // first. Rows come out as D1, D1, D10 even though D10 sits between them in the file.
            var path = WriteFile(
                "日中_repeat.csv",
                "作業番号,点検日,直,日付,回,カテゴリ,項目,下限,上限,入力値,結果",
                "D1,2024/04/01,A,2024/04/01,1,設備A,温度,10,15,12.5,OK",
                "D10,2024/04/01,B,2024/04/01,1,設備A,温度,10,15,13.1,OK",
                "D1,2024/04/01,A,2024/04/01,2,設備A,温度,10,15,14.0,OK");
            window.Drop(path);
            window.ChooseCategories("設備A");
            window.Click("buttonSearch_Click");

            Assert.Equal(new[] { "D1,2024/04/01 A,12.5", "D1,2024/04/01 A,14.0", "D10,2024/04/01 B,13.1" }, window.Results.Rows.Cast<DataGridViewRow>().Select(row => string.Join(",", MainWindow.Row(row).Take(3))));
            Directory.Delete(Path.GetDirectoryName(path), true);
        });

        [Fact]
        public void ProductionRecordKeyWithoutAppendInfoGetsItsOwnRow() => WithWindow(window =>
        {
            // Two lines identical except for an empty supplementary-info field must stay two rows.
            var path = WriteFile(
                "生産_append.csv",
                "作業番号,作業開始日,作業終了日,作業者,作業種別1,作業種別2,設備,ライン,カテゴリ,補足情報,項目,下限,上限,入力値,結果",
                "P001,2024/04/01 08:00,2024/04/01 17:00,山田,成形,通常,M1,L1,寸法,ロット1,長さ,99,101,100.2,OK",
                "P001,2024/04/01 08:00,2024/04/01 17:00,山田,成形,通常,M1,L1,寸法,,長さ,99,101,99.8,OK");
            window.Drop(path);
            window.ChooseCategories("寸法");
            window.Click("buttonSearch_Click");

            Assert.Empty(window.Messages);
            Assert.Equal(new[] { "P001", "P001" }, window.Results.Rows.Cast<DataGridViewRow>().Select(row => row.Cells[0].Value.ToString()));
            Directory.Delete(Path.GetDirectoryName(path), true);
        });

        [Fact]
        public void QuotedFieldsEndingInACommaLoad() => WithWindow(window =>
        {
            // The last field is quoted and ends in a comma inside the quotes; loading must neither
            // report an error nor split it.
            var path = WriteFile(
                "紙着_quoted.csv",
                "件名,区分,発行日,処理日,品名,ロットNo,タイプ,数量(個),費用(円),異常事由",
                "払出1,社内,2024/04/01,2024/04/02,部品A,L100,T1,10,5000,\"キズ,\"");
            window.Drop(path);

            Assert.Empty(window.Messages);
            Assert.Equal("紙着_quoted.csv", window.Get<TabPage>("tabSearch").Text);
            Directory.Delete(Path.GetDirectoryName(path), true);
        });

        [Fact]
        public void InventoryHostDataIsFilteredByItsColumns() => Ui.Run(() =>
        {
            // The same file is parsed by CsvManager and handed to a second window as hosted data.
            // The local function reads the distinct Type1 values of the private filter table, and
            // both windows must offer the same ones.
            var data = CsvViewer.CsvManager.GetCsvDataFromPath(MainWindow.Sample("在庫主材"));
            string[] Types(MainWindow window) => ((DataTable)MainWindow.Field(window.Form, "filterDT")).Rows.Cast<DataRow>().Select(row => row["Type1"].ToString()).Distinct().ToArray();
            using (var dropped = new MainWindow())
            using (var hosted = new MainWindow(data, "在庫主材_host"))
            {
                dropped.Drop(MainWindow.Sample("在庫主材"));
                Assert.Contains("ステータス", Types(dropped));
                Assert.Equal(Types(dropped), Types(hosted));
            }
        });

        [Fact]
        public void IssuedListCategoriesReachTheSecondList() => WithWindow(window =>
        {
            // For this file the second list holds the file's columns: 8 items for whichever
            // category is chosen.
            Search(window, "紙着", "社内");

            Assert.Equal(8, window.Get<CheckedListBox>("clbCondition2").Items.Count);
            Assert.Empty(window.Messages);
            Assert.Equal(new[] { "払出1", "払出3" }, window.Results.Rows.Cast<DataGridViewRow>().Select(row => row.Cells[0].Value.ToString()));
            Assert.Equal(new[] { "件名", "区分", "内容", "－" }, FirstHeaders(window));

            // the items are the file's columns and belong to every category
            Search(window, "紙着", "社外");
            Assert.Equal(8, window.Get<CheckedListBox>("clbCondition2").Items.Count);
            Assert.Equal(new[] { "払出2", "払出4" }, window.Results.Rows.Cast<DataGridViewRow>().Select(row => row.Cells[0].Value.ToString()));
            // Unchecking item 1 leaves the second list empty, with no message shown.
            window.Get<CheckedListBox>("clbCondition1").SetItemChecked(1, false);
            Application.DoEvents();
            Assert.Empty(window.Get<CheckedListBox>("clbCondition2").Items);
            Assert.Empty(window.Messages);
        });

        [Fact]
        public void FilterDropsUncheckedWorkTypesFromTheNextSearch() => WithWindow(window =>
        {
            Search(window, "生産", "寸法");
            Assert.Equal(5, window.Results.Rows.Count);

            // Registered before the click, because the modal filter dialog blocks the click until
            // the driver's timer runs this script. It unchecks the trial work type and confirms.
            window.WhenShown<FmWorkType>(dialog =>
            {
                var types = (CheckedListBox)MainWindow.Field(dialog, "clbWorkType2");
                var trial = types.Items.Cast<DataRowView>().ToList().FindIndex(row => row["Type2"].ToString() == "試作");
                types.SetItemChecked(trial, false);
                Application.DoEvents();
                MainWindow.Invoke(dialog, "buttonToOK_Click", null, EventArgs.Empty);
            });
            window.Click("buttonFilter_Click");
            window.Click("buttonSearch_Click");

            // The next search leaves out P002 and keeps the other four of the earlier five rows.
            Assert.Equal(new[] { "P001", "P003", "P004", "P005" }, window.Results.Rows.Cast<DataGridViewRow>().Select(row => row.Cells[0].Value.ToString()));

            window.Drop(MainWindow.Sample("日中"));
            Assert.Empty(window.Messages);
            // Loading a different file type after filtering gives no message and a fresh list of
            // two categories.
            Assert.Equal(2, window.Get<ListBox>("lbCondition1").Items.Count);
        });

        [Fact]
        public void SummaryTotalsInventoryAndPalletsPerValueAndStatus() => WithWindow(window =>
        {
            Search(window, "在庫主材", "単位：kg");
            var summary = window.Get<ComboBox>("cmbSummary");
            summary.SelectedItem = "銘柄";
            // Setting SelectedItem in code does not raise SelectionChangeCommitted in Windows
            // Forms, so the handler is called directly.
            window.Call("cmbSummary_SelectionChangeCommitted", summary, EventArgs.Empty);

            Assert.Equal(new[] { "銘柄", "合計数", "件数", "在庫：合計数", "在庫：件数", "引当：合計数", "引当：件数" }, window.Totals.Columns.Cast<DataGridViewColumn>().Select(column => column.HeaderText));
            // SS400 totals 200 over two rows, split by status into 120 in one row and 80 in the
            // other. S45C has only the first status, so its other status cells stay empty.
            Assert.Equal(new[] { "SS400", "200", "2", "120", "1", "80", "1" }, MainWindow.Row(window.Totals.Rows[0]));
            Assert.Equal(new[] { "S45C", "45.5", "1", "45.5", "1", "", "" }, MainWindow.Row(window.Totals.Rows[1]));

            Search(window, "箱仕様", "大", "小", "中");
            summary.SelectedItem = "パレット種別";
            window.Call("cmbSummary_SelectionChangeCommitted", summary, EventArgs.Empty);

            // Each row is a pallet type, its summed value and its row count, e.g. "大" sums to 18
            // over 2 rows.
            Assert.Equal(new[] { "大,18,2", "小,8,2", "中,6,1" }, window.Totals.Rows.Cast<DataGridViewRow>().Select(row => string.Join(",", MainWindow.Row(row))));
        });

        [Fact]
        public void GraphDrawsTheSelectedColumnAndFollowsTheSelection() => WithWindow(window =>
        {
            // The four graph clicks around the selection and mode changes must record exactly the
            // three messages below, in order; a graph is drawn by the end.
            Search(window, "日中", "設備A");
            window.Click("buttonGraph_Click");
            window.Results.Columns[0].Selected = true;
            window.Click("buttonGraph_Click");
            window.Get<RadioButton>("rdoModeRow").Checked = true;
            window.Click("buttonGraph_Click");
            window.Get<RadioButton>("rdoModeCol").Checked = true;
            window.Results.Columns[Column(window.Results, "温度")].Selected = true;
            window.Click("buttonGraph_Click");

            Assert.Equal(new[] { "グラフ対象が見つかりません。", "グラフの複数件選択は出来ません。", "サマリー下限値～上限値をクリアしていません。共通検索画面を表示します。" }, window.Messages);
            var line = Assert.IsType<LineSeries>(GraphModel(window).Series.Single());
            // The points are the six temperatures in result-row order.
            Assert.Equal(new[] { 12.5, 13.1, 15.8, 12.9, 14.2, 11.7 }, line.Points.Select(point => point.Y));

            // the graph copied as an image stays readable while the clipboard holds it
            MainWindow.Invoke(window.Form.graphDialog, "Copy_Click", window.Form.graphDialog, EventArgs.Empty);
            Assert.True(Clipboard.ContainsImage());

            window.Results.ClearSelection();
            window.Results.Columns[Column(window.Results, "圧力")].Selected = true;
            // With the graph open, a mouse-up on the grid redraws it for the newly selected
            // column; the pressure values peak at 1.6.
            window.Call("dgvSearchResult_MouseUp", window.Results, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            Assert.Equal(1.6, ((LineSeries)GraphModel(window).Series.Single()).Points.Max(point => point.Y));

            // a selected column does not stop the next search or drop
            window.Click("buttonSearch_Click");
            window.Results.Columns[Column(window.Results, "圧力")].Selected = true;
            Search(window, "日中", "設備A");
            // A column still selected while searching and dropping again adds no message and keeps
            // all six rows.
            Assert.Equal(3, window.Messages.Count);
            Assert.Equal(6, window.Results.Rows.Count);
        });

        [Fact]
        public void InventoryGraphIsAPieOfTheSummary() => WithWindow(window =>
        {
            Search(window, "在庫主材", "単位：kg");
            window.Click("buttonGraph_Click");
            // Before a summary column is chosen, the graph button only reports that nothing can be
            // summarised.
            Assert.Equal("サマリー対象項目が1件も選択できなかったため、サマリー用グラフは作成できません。", window.Messages.Single());

            var summary = window.Get<ComboBox>("cmbSummary");
            summary.SelectedItem = "銘柄";
            window.Call("cmbSummary_SelectionChangeCommitted", summary, EventArgs.Empty);
            window.Click("buttonGraph_Click");

            var pie = Assert.IsType<PieSeries>(GraphModel(window).Series.Single());
            // The slices carry the summary totals from above, 200 and 45.5.
            Assert.Equal(new[] { "SS400:200", "S45C:45.5" }, pie.Slices.Select(slice => $"{slice.Label}:{slice.Value}"));

            // the histogram button of inventory files draws the summary as bars
            window.Form.graphDialog.Close();
            window.Click("buttonHistogram_Click");
            var bars = GraphModel(window).Series.OfType<ColumnSeries>().ToList();
            Assert.NotEmpty(bars);
            Assert.Equal(new[] { 200d, 45.5 }, ((System.Collections.Generic.IEnumerable<ColumnItem>)bars.Single().ItemsSource).Select(item => item.Value));
        });

        [Fact]
        public void HistogramCountsValuesPerBinAfterItsChecks() => WithWindow(window =>
        {
            Search(window, "日中", "設備A");
            window.Results.Columns[Column(window.Results, "温度")].Selected = true;
            double[] counts = null;
            // The script makes the dialog reject its input five times before it accepts. The five
            // rejections are a non-numeric maximum on leaving the box, a minimum above the
            // maximum, a bin count of 1 on leaving, an empty bin count, and a bin count of 1 on
            // OK. The message texts are compared exactly as shown, placeholders included.
            window.WhenShown<FmHistParamInput>(dialog =>
            {
                var low = (TextBox)MainWindow.Field(dialog, "txtMIN");
                var high = (TextBox)MainWindow.Field(dialog, "txtMAX");
                var bins = (TextBox)MainWindow.Field(dialog, "txtDivCnt");
                high.Text = "abc";
                MainWindow.Invoke(dialog, "txtMAX_Leave", high, EventArgs.Empty);
                low.Text = "20";
                high.Text = "15.8";
                MainWindow.Invoke(dialog, "buttonToOK_Click", null, EventArgs.Empty);
                bins.Text = "1";
                MainWindow.Invoke(dialog, "txtDivCnt_Leave", bins, EventArgs.Empty);
                bins.Text = string.Empty;
                MainWindow.Invoke(dialog, "buttonToOK_Click", null, EventArgs.Empty);
                low.Text = "11.7";
                bins.Text = "1";
                MainWindow.Invoke(dialog, "buttonToOK_Click", null, EventArgs.Empty);
                // With range 11.7 to 15.8 and 10 bins, each bin is 0.41 wide.
                bins.Text = "10";
                MainWindow.Invoke(dialog, "buttonToOK_Click", null, EventArgs.Empty);
            });
            window.WhenShown<FmHistogram>(histogram =>
            {
                var view = (PlotView)MainWindow.Field(histogram, "pvHistogram");
                counts = ((System.Collections.Generic.IEnumerable<ColumnItem>)view.Model.Series.OfType<ColumnSeries>().Single().ItemsSource).Select(item => item.Value).ToArray();
                histogram.Close();
            });
            window.Click("buttonHistogram_Click");

            Assert.Equal(new[] { "[MAX]数値以外の{0}が入力されました。", "下限値＞上限値 範囲指定が正しくありません。", "[分割数]整数でない値が入力されました。", "{0}を選択してください。", "[分割数]整数でない値が入力されました。" }, window.Messages);
            // Binning the temperatures: 14.2 lies 2.5 above the low end, about 6.1 widths, so it
            // falls in bin 6. 15.8 at the top lands in the last bin, and each of the other four
            // values fills one of bins 0 to 3.
            Assert.Equal(new double[] { 1, 1, 1, 1, 0, 0, 1, 0, 0, 1 }, counts);
        });

        [Fact]
        public void HistogramUnderACommaDecimalCulture() => WithWindow(window =>
        {
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // Under a decimal-comma culture the default histogram must still work. The finally
            // block restores the thread's culture so later tests are unaffected.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                Search(window, "日中", "設備A");
                window.Results.Columns[Column(window.Results, "温度")].Selected = true;
                string[] labels = null;
                double[] counts = null;
                window.WhenShown<FmHistParamInput>(dialog => MainWindow.Invoke(dialog, "buttonToOK_Click", null, EventArgs.Empty));
                window.WhenShown<FmHistogram>(histogram =>
                {
                    var model = ((PlotView)MainWindow.Field(histogram, "pvHistogram")).Model;
                    labels = ((System.Collections.Generic.IEnumerable<string>)model.Axes.OfType<OxyPlot.Axes.CategoryAxis>().Single().ItemsSource).ToArray();
                    counts = ((System.Collections.Generic.IEnumerable<ColumnItem>)model.Series.OfType<ColumnSeries>().Single().ItemsSource).Select(item => item.Value).ToArray();
                    histogram.Close();
                });
                window.Click("buttonHistogram_Click");

                Assert.Empty(window.Messages);
                Assert.Equal(10, counts.Length);
                Assert.Equal(6, counts.Sum());
                // At least one category label carries the culture's decimal comma.
                Assert.Contains(labels, label => label.Contains(","));
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        });

        [Fact]
        public void CopyPutsTheGridOnTheClipboard() => WithWindow(window =>
        {
            Search(window, "日中", "設備A");
            var copy = window.Get<ToolStripMenuItem>("ToolStripMenuItem_SelectColumnCopy");
            // The copy handlers are called only after this private field is pointed at the results
            // grid.
            typeof(CsvViewer.Forms.Contents.Main.Fm_Main).GetField("RightClickDGV", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(window.Form, window.Results);

            window.Call("ToolStripMenuItem_SelectCopy_Click", copy, EventArgs.Empty);
            // With no column selected, the selection copy only reports that there is nothing to
            // copy.
            Assert.Equal("コピーするデータがありません。", window.Messages.Single());

            window.Call("ToolStripMenuItem_AllCopy_Click", copy, EventArgs.Empty);
            var all = Clipboard.GetText().Split(new[] { "\r\n" }, StringSplitOptions.None);
            // A full copy is tab-separated with CRLF line ends, every value in double quotes, and
            // the header line first.
            Assert.Equal("\"作業番号\"\t\"点検日\"\t\"温度\"\t\"圧力\"", all[0]);
            Assert.Equal("\"D001\"\t\"2024/04/01 A\"\t\"12.5\"\t\"1.2\"", all[1]);

            window.Results.Columns[Column(window.Results, "圧力")].Selected = true;
            window.Call("ToolStripMenuItem_SelectCopy_Click", copy, EventArgs.Empty);
            // A column copy puts the header and then one quoted value per line.
            Assert.StartsWith("\"圧力\"\r\n\"1.2\"\r\n\"1.4\"\r\n", Clipboard.GetText());

            // a cell without a value is copied as an empty field
            window.Results.Rows[0].Cells[Column(window.Results, "圧力")].Value = null;
            window.Call("ToolStripMenuItem_AllCopy_Click", copy, EventArgs.Empty);
            // A null cell becomes an empty quoted field in both kinds of copy.
            Assert.Equal("\"D001\"\t\"2024/04/01 A\"\t\"12.5\"\t\"\"", Clipboard.GetText().Split(new[] { "\r\n" }, StringSplitOptions.None)[1]);
            window.Call("ToolStripMenuItem_SelectCopy_Click", copy, EventArgs.Empty);
            Assert.StartsWith("\"圧力\"\r\n\"\"\r\n\"1.4\"\r\n", Clipboard.GetText());
        });

        [Fact]
        public void RowsAreColouredByStripeOrJudgement() => WithWindow(window =>
        {
            Search(window, "日中", "設備A");
            var temperature = Column(window.Results, "温度");
            // By default rows alternate between two background colours, starting with WhiteSmoke.
            Assert.Equal(Color.WhiteSmoke, window.Results.Rows[0].Cells[temperature].Style.BackColor);
            Assert.Equal(Color.White, window.Results.Rows[1].Cells[temperature].Style.BackColor);

            window.Get<RadioButton>("rdoBackColorJudge").Checked = true;
            Application.DoEvents();

            // In judgement mode the colours follow each row's result, and row 0 and row 2 differ.
            Assert.Equal(ColorTranslator.FromHtml("#c8e6c9"), window.Results.Rows[0].Cells[temperature].Style.BackColor);
            Assert.Equal(ColorTranslator.FromHtml("#ef9a9a"), window.Results.Rows[2].Cells[temperature].Style.BackColor);

            window.Get<RadioButton>("rdoModeRow").Checked = true;
            Application.DoEvents();
            // Row mode switches the grid to full-row selection.
            Assert.Equal(DataGridViewSelectionMode.FullRowSelect, window.Results.SelectionMode);
        });

        [Fact]
        public void CheckAllTogglesEveryCategoryOfACheckedList() => WithWindow(window =>
        {
            window.Drop(MainWindow.Sample("箱仕様"));
            var categories = window.Get<CheckedListBox>("clbCondition1");
            // The check-all handlers act on the private control stored in this field, here the
            // category list.
            typeof(CsvViewer.Forms.Contents.Main.Fm_Main).GetField("contextMenuSourceControl", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(window.Form, categories);

            window.Click("ToolStripMenuItem_AllCheckON_Click");
            Assert.Equal(3, categories.CheckedItems.Count);
            // Checking all three categories fills the second list with 4 items; unchecking all
            // empties both lists.
            Assert.Equal(4, window.Get<CheckedListBox>("clbCondition2").Items.Count);

            window.Click("ToolStripMenuItem_AllCheckOFF_Click");
            Assert.Empty(categories.CheckedItems);
            Assert.Empty(window.Get<CheckedListBox>("clbCondition2").Items);
        });
    }
}
