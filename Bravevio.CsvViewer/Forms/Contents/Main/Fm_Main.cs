/*
 * Loads one CSV table and prepares it for searching by condition. The table comes either from rows
 * handed to the constructor or from a file dropped onto the form. LoadCSV picks the table kind
 * from the file name prefix, with a minimum header width for some kinds, and records it in Mode.
 * It then fills outputList or calls CreateHorizonList through that kind's Load method, after which
 * the load and drop handlers build the condition list, the inventory column map and the filter
 * table, in that order. Clicks on the two checked lists are handled once the click has settled,
 * through BeginInvoke, and copy their check states into conditionTable, which both lists share.
 */
using Bravevio.Core;
using Bravevio.Core.Logging;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Policy;
using System.Windows.Forms;
using Bravevio.CsvViewer.Data;
using Bravevio.CsvViewer.Forms.Contents.Graph;
using Bravevio.CsvViewer.Properties;
using Bravevio.Core.Data;
using Bravevio.Core.Forms.Controls;

namespace Bravevio.CsvViewer.Forms.Contents.Main
{
    public partial class Fm_Main : Bravevio.Core.Forms.Contents.FormBase
    {
        /// <summary>
        /// Values of FennenexSearchMode, set from the constructor's mode string.
        /// </summary>
        private const int data = 0;
        private const int sum = 1;
        private const int other = 2;

        /// <summary>
        /// Table kinds that LoadCSV can recognise, stored in Mode. Each one is passed to
        /// CreateColumnDictionary, and Zaiko through Zaiko_Jikougu also choose the column enum in
        /// CreateZaikoParams.
        /// </summary>
        private const int DairyCheck = 0;
        private const int ProductRecord = 1;
        private const int Issued = 2;
        private const int Zaiko = 3;
        private const int Zaiko_Fuku = 4;
        private const int Zaiko_Han = 5;
        private const int Zaiko_Buhin = 6;
        private const int Zaiko_Jikougu = 7;
        private const int Pallet = 8;

        /// <summary>
        /// Graph window, if one is open. A drop closes it and sets this to null, so values it holds
        /// do not carry over to the next file.
        /// </summary>
        public FmGraph graphDialog;
        private Control contextMenuSourceControl;
        /// <summary>
        /// Kind of the loaded table, one of the constants above. LoadCSV sets it before the kind's
        /// Load method runs, and CreateZaikoParams and the condition handlers read it. As an int
        /// field it starts at 0, which equals DairyCheck.
        /// </summary>
        private int Mode;
        /// <summary>
        /// Read once in Fm_Main_Load, where any value other than other hides the filter and narrow
        /// buttons.
        /// </summary>
        public int FennenexSearchMode;

        /// <summary>邏ｼ逅・・逅・凾髢薙ｒ貂ｬ螳壹＠縺ｾ縺・/// </summary>
        Stopwatch processingTimer = new Stopwatch();
        /// <summary>繧ｯ繧ｨ繝ｪ邨先棡繝｡繧､繝ｳ繧ｰ繝ｩ繝輔・繧､繧｢繧ｦ繝医・鬮倥＆・育｢ｺ隱咲畑・・/// </summary>
        double _ResultHeightPer;

        /// <summary>隧ｲ蠖薙く繝ｼ繝ｯ繝ｼ繝臥分蜿ｷ繧貞性繧繝ｪ繧ｹ繝・/// </summary>
        List<int> SelectingColumn = new List<int>();

        /// <summary>csv繝・・繧ｿ/// </summary>
        /// csvData[]  Header 壹・
        /// csvData[n] Data 0~nPosition 縺ｽ繧後◇繧後・陦・
        List<string[]> csvData = new List<string[]>();
        /// <summary>蜿悶↓驥崎､・☆繧句燕謠先擅莉ｶ繝ｪ繧ｹ繝医・謖・ｨ・(謖・ｨ呈ｷｱ蠎ｦ縺ｯ1蝗ｺ螳・</summary>
        public List<int> _sel1stCondition;

        /// <summary>繧ｫ繝・ざ繝ｪ菴懈・逕ｨ</summary>
        List<string> categorys = new List<string>();
        /// <summary>CatItem蛟､菴懈・逕ｨ</summary>
        List<CatItem> catItems = new List<CatItem>();

        /// <summary>讀懃ｴ｢邨先棡邯ｭ謖・/// </summary>
        /// in
        /// csvData 縺九ｉ蜿門ｾ歿
        /// 蜃ｺ蜉・
        /// 讀懃ｴ｢邨先棡隧ｲ蠖薙ｒ0
        List<List<string>> outputList = new List<List<string>>();

        /// <summary>讀懃ｴ｢邨先棡繝・・繧ｿ繝・・繝悶Ν</summary>
        /// in
        /// csvData 縺九ｉ蜿門ｾ歿
        /// 蜃ｺ蜉・
        /// 讀懃ｴ｢邨先棡隧ｲ蠖薙ｒ0
        DataTable searchDT = new DataTable();
        /// <summary>邂怜・邨先棡繝・・繧ｿ繝・・繝悶Ν</summary>
        /// in
        /// 讀懃ｴ｢邨先棡繝・〒繝悶Ν, 繝輔ぅ繝ｫ繧ｿ邨先棡繝・・繧ｿ繝・・繝悶Ν
        /// 蜃ｺ蜉・
        /// 邂怜・邨先棡隧ｲ蠖薙ｒ0
        DataTable CalcDT = new DataTable();

        /// <summary>謖・ｨ呎欠螳壻ｿ晄戟逕ｨ繝・・繧ｿ繝・・繝悶Ν</summary>
        /// in
        /// 1.csvData.CategoryList
        /// 2.csvData.ItemList
        /// 蜃ｺ蜉・
        /// CategoryList...讀懃ｴ｢蟇ｾ雎｡鬆・岼
        /// ItemList...檎ｵ先棡雋ｼ繧贋ｻ倥￠蟇ｾ雎｡鬆・岼
        /// IsVisible...譏ｾ遉ｺ蠖｢蠑・
        /// IsChecked...讀懃ｴ｢蜉ｹ譫懆ｨｭ螳・
        /// AndOr...AND/OR讀懃ｴ｢蜀・∽ｿ晄戟謖・ｨ呎欠螳・
        DataTable conditionTable = new DataTable();
        /// <summary>逕溷ｺ賛CV隧ｳ邏ｰ邨先棡譁ｹ閨・畑繝・・繝悶Ν</summary>
        DataTable filterDT = new DataTable();
        /// <summary>
        /// Graph kind, which starts as a line graph.
        /// </summary>
        private GraphType GraphMode = GraphType.Line;
        /// <summary>隱ｲ諠・ｱ驕ｩ蜷育┌/// </summary>
        private bool DisplayedMessage = false;
        /// <summary>隱ｲ諠・ｱ蜃ｸ隧ｳ邏ｰ陦ｨ遉ｺ/// </summary>
        private bool HistoClicked = false;

        private DataGridView RightClickDGV = new DataGridView();
        /// <summary>
        /// Rows passed to the constructor. When this list is non-null and not empty, LoadCSV
        /// assigns this same list to csvData instead of reading a file, and its first entry is then
        /// taken as the header.
        /// </summary>
        public List<string[]> CSVFromDB = new List<string[]>();
        /// <summary>
        /// Used both as the tab text and for classification: every Is... test checks its prefix, so
        /// it has to be set before those tests run.
        /// </summary>
        private string _FileName = "";
        /// <summary>
        /// Becomes _FileName when the data comes from CSVFromDB, so its prefix decides the table
        /// kind of those rows.
        /// </summary>
        private string CsvTitle = "";
        /// <summary>
        /// Maps header text to column index for the inventory kinds. It is null after other kinds,
        /// because CreateZaikoParams returns null for them.
        /// </summary>
        private Dictionary<string, int> ZaikoParams = new Dictionary<string, int>();

        private System.ComponentModel.IContainer components;
        private Panel panel1;
        private Panel panel6;
        private Panel panel7;
        private Panel panel44;
        private System.Windows.Forms.Timer timer_Now;
        private Panel panel2;
        private Panel panel4;
        private Panel panel3;
        private PictureBox pictureBox2;
        private PictureBox pictureBox1;
        private Label Lbl_Title;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel tssi_Now;
        private ToolStripStatusLabel tssl_dataCounter;
        private SplitContainer splitContainer1;
        private CustomPanel panelFirstOption;
        private CustomPanel panelButtonParent;
        private CustomPanel customPanel4;
        private CustomPanel panelSecondOption;
        private CustomPanel customPanel7;
        private CustomPanel panelAggreParent;
        private CustomPanel customPanel5;
        private CustomPanel panelResultParent;
        private CustomPanel customPanel2;
        private CustomButton buttonSearch;
        private CustomButton buttonFilter;
        private CustomButton buttonGraph;
        private CustomButton buttonHistogram;
        private CustomLabel customLabel3;
        private CustomCheckedListBox clbCondition2;
        private DataGridView dgvCalcResult;
        private DataGridView dgvSearchResult;
        private DataGridView dataGridView2;
        private CustomPanel panelSecondParent;
        private Splitter splitter1;
        private CustomPanel panelFirstParent;
        private CustomLabel lblCond2;
        private CustomLabel lblCond1;
        private CustomPanel customPanel3;
        private CustomButton buttonNarrow;
        private CustomLabel customLabel2;
        private CustomPanel panelGraphBtnParent;
        private CustomPanel customPanel6;
        private CustomCheckedListBox clbCondition1;
        private ContextMenuStrip cmsCondition;
        private ToolStripMenuItem 全チェックONToolStripMenuItem;
        private ToolStripMenuItem 全チェックOFFToolStripMenuItem;
        private TabControl tabConCSV;
        private TabPage tabSearch;
        private Splitter splitter3;
        private ContextMenuStrip cmsDGVCopy;
        private ToolStripMenuItem ToolStripMenuItem_SelectColumnCopy;
        private ToolStripMenuItem ToolStripMenuItem_AllCopy;
        private ToolStripMenuItem ToolStripMenuItem_SelectRowCopy;
        private Panel panel5;
        private CustomLabel lblInputInfo;
        private CustomListBox lbCondition1;
        private CustomPanel customPanel1;
        private RadioButton rdoBackColorStripe;
        private RadioButton rdoBackColorJudge;
        private CustomLabel customLabel1;
        private ImageList iml_csv;
        private CustomPanel customPanel8;
        private RadioButton rdoModeRow;
        private RadioButton rdoModeCol;
        private CustomLabel customLabel4;
        private CustomPanel customPanel10;
        private CustomPanel customPanel9;
        private CustomPanel panelSummary;
        private CustomComboBox cmbSummary;
        private CustomLabel customLabel5;

        /// <summary>
        /// With dbData null or empty, the form opens without data and waits for a dropped file. The
        /// mode match is exact and case-sensitive: "DATA" or "SUM", while anything else, including
        /// the empty default, gives other.
        /// </summary>
        public Fm_Main(List<string[]> dbData = null, string title = "", string mode = ""): base()
        {
            this.InitializeComponent();
            // Share of the graph area that the result panel fills, measured without the graph
            // button strip. Example: result panel 300, Panel2 800, button strip 200 gives 300 /
            // 600 = 0.5. The split is vertical, so Panel2 is as high as the container, whose height
            // is already laid out here, while Mono lays out Panel2 only once it is shown.
            _ResultHeightPer = panelResultParent.Height / (double)(this.splitContainer1.Height - panelGraphBtnParent.Height);
            this.WindowState = FormWindowState.Maximized;
            // Only stored here. Loading waits for Fm_Main_Load, after the layout ratio above has
            // been measured.
            CSVFromDB = dbData;
            CsvTitle = title;
            // For example, "data" in lower case does not match and falls to other, which keeps the
            // filter and narrow buttons visible.
            if (string.Equals(mode, "DATA"))
            {
                FennenexSearchMode = data;
            }
            else if (string.Equals(mode, "SUM"))
            {
                FennenexSearchMode = sum;
            }
            else
            {
                FennenexSearchMode = other;
            }
        }

        private void Fm_Main_Load(object sender, EventArgs e)
        {
            // The filter button starts disabled. The kind's Load method later decides it through
            // SetButtonFilterEnabled.
            this.buttonFilter.Enabled = false;
            // Created here rather than at declaration, so each load of the form starts with an
            // empty list.
            this._sel1stCondition = new List<int>();
            pictureBox1.AllowDrop = true;
            pictureBox2.AllowDrop = true;
            splitter1.AllowDrop = true;
            splitter3.AllowDrop = true;
            // The status labels get the form's own drag handlers, so a file dropped on them loads
            // the same way as one dropped on the form.
            tssl_dataCounter.AllowDrop = true;
            tssl_dataCounter.DragEnter += this.Fm_Main_DragEnter;
            tssl_dataCounter.DragDrop += this.Fm_Main_DragDrop;
            tssi_Now.AllowDrop = true;
            tssi_Now.DragEnter += this.Fm_Main_DragEnter;
            tssi_Now.DragDrop += this.Fm_Main_DragDrop;

            /// <summary> 讀懃ｴ｢UI蛻・ｊ譖ｿ縺・/// </summary>
            if (FennenexSearchMode != other)
            {
                // Outside other mode, the filter and narrow buttons are hidden and the strip
                // shrinks by 43. The option panels move right by the narrow button's width: with a
                // width of 100, a panel at X 20 moves to 120.
                buttonFilter.Visible = false;
                buttonNarrow.Visible = false;
                panelButtonParent.Height = panelButtonParent.Height - 43;
                int width = buttonNarrow.Width;
                customPanel1.Location = new Point(customPanel1.Location.X + width, customPanel1.Location.Y);
                customPanel8.Location = new Point(customPanel8.Location.X + width, customPanel8.Location.Y);
            }

            /// <summary> 蜃ｺ蜉帙ョ繝ｼ繧ｿ 縺后Γ繝｢繝ｪ 縺ｫ蜊贋ｻｶ隕匁侠/// </summary>
            PropertyInfo property = typeof(System.Windows.Forms.DataGridView).GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic);
            // DoubleBuffered is not public on DataGridView, so it is found with the NonPublic flag
            // and set by reflection on both result grids.
            property.SetValue(this.dgvSearchResult, true, null);
            property.SetValue(this.dgvCalcResult, true, null);
            /// <summary> 繧ｿ繝匁署遉ｺ逕ｨ/// </summary>
            tabConCSV.ImageList = this.iml_csv;
            // The search tab shows the first image of iml_csv.
            tabConCSV.TabPages[0].ImageIndex = 0;

            // Set up before any loading, so later Logger.WriteError calls have a file name format,
            // directory and retention period.
            Logger.Initialize(Settings.Default.LogFileNameFormat, Settings.Default.LogDirectoryPath, Settings.Default.LogFileRetentionPeriodOfDay);
            // Same order of steps as Fm_Main_DragDrop, without its reset, because the form starts
            // empty.
            if (CSVFromDB != null && CSVFromDB.Any())
            {
                // An empty path makes LoadCSV take CSVFromDB and CsvTitle.
                LoadCSV("");
                // LoadCSV leaves cmbSummary enabled only for inventory and pallet tables, so this
                // picks those button texts for them.
                SetGraphBtnText(cmbSummary.Enabled);
                tabSearch.Text = _FileName;
                SetConditionLB();
                // As on the drop path, inventory data gets its column mapping before the filter.
                ZaikoParams = CreateZaikoParams();
                CreateFilterDT();
            }
        }

        /// <summary>
        /// 繝峨Λ繝・げ繝阪・URE
        /// </summary>
        private void Fm_Main_DragEnter(object sender, DragEventArgs e)
        {
            // Only file drops are accepted. All lets the drag source pick whichever effect it
            // offers.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.All;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }
        /// <summary>
        /// 繝峨Λ繝・げ繧｢繝ｳ繝峨ラ繝ｭ繝・・
        /// </summary>
        private void Fm_Main_DragDrop(object sender, DragEventArgs e)
        {
            // What was shown for the previous file is reset before the new path is read. A drop
            // that yields no path, or a table LoadCSV rejects, therefore leaves the grids and
            // condition lists empty.
            try
            {
                // 蛻晄悄險ｭ螳・
                // 繝・・繧ｿ譌｢蟄倅ｽ懈・
                lblInputInfo.Text = "対象ファイルをドラッグ＆ドロップしてください";
                // Tab and counter go back to their generic texts until a file loads.
                tabSearch.Text = "検索結果";
                tssl_dataCounter.Text = "[件]";
                // 讀懃ｴ｢邨先棡繝ｪ繧ｻ繝・ヨ
                dgvSearchResult.Rows.Clear();
                dgvSearchResult.Columns.Clear();
                // 邨先棡繝ｪ繧ｻ繝・ヨ
                dgvCalcResult.Rows.Clear();
                dgvCalcResult.Columns.Clear();
                // 讀懃ｴ｢譚｡莉ｶ繧帝・押蜑企勁
                clbCondition1.DataSource = null;
                clbCondition1.Items.Clear();
                lbCondition1.DataSource = null;
                lbCondition1.Items.Clear();
                // Replaced rather than cleared, so the old columns go too.
                conditionTable = new DataTable();
                // 讀懃ｴ｢讀懃ｴ｢邨先棡陦繝医Μ繝・Α繝ｳ繧ｰ
                outputList.Clear();
                categorys.Clear();
                // 髮・ｨ郁｡ｨ遉ｺUI蜿ｯ隕匁怙蛻晄悄蛹・
                panelSummary.Visible = false;
                //隱ｲ諠・ｱ蜃ｸ陦檎判髱｢陦ｨ遉ｺ諠・ｱ蛻晄悄蛹・
                if (ZaikoParams != null && ZaikoParams.Any())
                {
                    ZaikoParams.Clear();

                }
                //Fm_Graph縺碁幕縺・※縺・ｋ蝣ｴ蜷医・
                //髢峨§縺ｦ菫晄戟隕∬ｾｼ諠・ｱ蛟､縺ｮ蛻晄悄蛹・
                if (this.graphDialog != null)
                {
                    this.graphDialog.Close();
                    this.graphDialog = null;
                }
                // CSV蜿門ｾ怜・逅・
                string path = GetFilePath(e);
                if (string.IsNullOrEmpty(path))
                {
                    return;
                }

                // CSV陦ｨ遉ｺ
                if (!LoadCSV(path))
                {
                    return;
                }

                SetGraphBtnText(cmbSummary.Enabled);

                // 讀懃ｴ｢讀懃ｴ｢邨先棡蜀・咲分蜿ｷ陦ｨ遉ｺ
                tabSearch.Text = _FileName;

                // 讀懃ｴ｢譚｡莉ｶ菴懈・
                SetConditionLB();

                // Follows LoadCSV because Mode and the header row decide the map. CreateFilterDT
                // comes last, as it does on the constructor path.
                ZaikoParams = CreateZaikoParams();
                CreateFilterDT();
            }
            catch (Exception ep)
            {
                // Any exception from the steps above, such as a header shorter than a column
                // index, is reported as a layout error and logged.
                MessageBox.Show(GetMessageParent(), Properties.Resources.Msg_Err_FileLayoutFailed, Properties.Resources.Msg_Title_Err, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.WriteError(CallerInfo.New(), ep);
            }

        }

        /// <summary>
        /// Maps the header text of each key inventory column to its index, using the column enum
        /// that matches Mode. Any other Mode gives null. Dictionary.Add throws ArgumentException
        /// when two chosen columns share the same header text, and an index past the header's end
        /// throws as well. In the drop handler, either case ends in the layout error message.
        /// </summary>
        private Dictionary<string, int> CreateZaikoParams()
        {
            var tmpDic = new Dictionary<string, int>();
            switch (Mode)
            {
                case Zaiko:

                    // For example, if ZaikoShuzaiColNum.LotNo is 3 and the header's fourth cell
                    // reads Lot, the entry maps Lot to 3.
                    tmpDic.Add(csvData[0][(int)ZaikoShuzaiColNum.Brand], (int)ZaikoShuzaiColNum.Brand);
                    tmpDic.Add(csvData[0][(int)ZaikoShuzaiColNum.LotNo], (int)ZaikoShuzaiColNum.LotNo);
                    tmpDic.Add(csvData[0][(int)ZaikoShuzaiColNum.Status], (int)ZaikoShuzaiColNum.Status);
                    tmpDic.Add(csvData[0][(int)ZaikoShuzaiColNum.Area], (int)ZaikoShuzaiColNum.Area);
                    tmpDic.Add(csvData[0][(int)ZaikoShuzaiColNum.Place], (int)ZaikoShuzaiColNum.Place);
                    tmpDic.Add(csvData[0][(int)ZaikoShuzaiColNum.Customer], (int)ZaikoShuzaiColNum.Customer);
                    tmpDic.Add(csvData[0][(int)ZaikoShuzaiColNum.ItemNm], (int)ZaikoShuzaiColNum.ItemNm);
                    break;
                case Zaiko_Fuku:
                    tmpDic.Add(csvData[0][(int)ZaikoFukuColNum.Brand], (int)ZaikoFukuColNum.Brand);
                    tmpDic.Add(csvData[0][(int)ZaikoFukuColNum.LotNo], (int)ZaikoFukuColNum.LotNo);
                    tmpDic.Add(csvData[0][(int)ZaikoFukuColNum.Status], (int)ZaikoFukuColNum.Status);
                    tmpDic.Add(csvData[0][(int)ZaikoFukuColNum.Area], (int)ZaikoFukuColNum.Area);
                    tmpDic.Add(csvData[0][(int)ZaikoFukuColNum.Place], (int)ZaikoFukuColNum.Place);
                    break;
                case Zaiko_Han:
                    tmpDic.Add(csvData[0][(int)ZaikoSeihinColNum.LotNo], (int)ZaikoSeihinColNum.LotNo);
                    tmpDic.Add(csvData[0][(int)ZaikoSeihinColNum.OrderNo], (int)ZaikoSeihinColNum.OrderNo);
                    tmpDic.Add(csvData[0][(int)ZaikoSeihinColNum.Customer], (int)ZaikoSeihinColNum.Customer);
                    tmpDic.Add(csvData[0][(int)ZaikoSeihinColNum.ItemNm], (int)ZaikoSeihinColNum.ItemNm);
                    tmpDic.Add(csvData[0][(int)ZaikoSeihinColNum.Shape], (int)ZaikoSeihinColNum.Shape);
                    tmpDic.Add(csvData[0][(int)ZaikoSeihinColNum.Shiage], (int)ZaikoSeihinColNum.Shiage);
                    tmpDic.Add(csvData[0][(int)ZaikoSeihinColNum.Next], (int)ZaikoSeihinColNum.Next);
                    tmpDic.Add(csvData[0][(int)ZaikoSeihinColNum.Status], (int)ZaikoSeihinColNum.Status);
                    tmpDic.Add(csvData[0][(int)ZaikoSeihinColNum.Area], (int)ZaikoSeihinColNum.Area);
                    tmpDic.Add(csvData[0][(int)ZaikoSeihinColNum.Place], (int)ZaikoSeihinColNum.Place);
                    break;
                case Zaiko_Buhin:
                    tmpDic.Add(csvData[0][(int)ZaikoBuhinColNum.PartsNm], (int)ZaikoBuhinColNum.PartsNm);
                    tmpDic.Add(csvData[0][(int)ZaikoBuhinColNum.TypeNo], (int)ZaikoBuhinColNum.TypeNo);
                    tmpDic.Add(csvData[0][(int)ZaikoBuhinColNum.UsePlanProc], (int)ZaikoBuhinColNum.UsePlanProc);
                    tmpDic.Add(csvData[0][(int)ZaikoBuhinColNum.Status], (int)ZaikoBuhinColNum.Status);
                    tmpDic.Add(csvData[0][(int)ZaikoBuhinColNum.Area], (int)ZaikoBuhinColNum.Area);
                    tmpDic.Add(csvData[0][(int)ZaikoBuhinColNum.Place], (int)ZaikoBuhinColNum.Place);
                    break;
                case Zaiko_Jikougu:
                    tmpDic.Add(csvData[0][(int)ZaikoJikouguColNum.JikouguNm], (int)ZaikoJikouguColNum.JikouguNm);
                    tmpDic.Add(csvData[0][(int)ZaikoJikouguColNum.TypeNo], (int)ZaikoJikouguColNum.TypeNo);
                    tmpDic.Add(csvData[0][(int)ZaikoJikouguColNum.OrderNo], (int)ZaikoJikouguColNum.OrderNo);
                    tmpDic.Add(csvData[0][(int)ZaikoJikouguColNum.Customer], (int)ZaikoJikouguColNum.Customer);
                    tmpDic.Add(csvData[0][(int)ZaikoJikouguColNum.ItemNm], (int)ZaikoJikouguColNum.ItemNm);
                    tmpDic.Add(csvData[0][(int)ZaikoJikouguColNum.Machine], (int)ZaikoJikouguColNum.Machine);
                    tmpDic.Add(csvData[0][(int)ZaikoJikouguColNum.Status], (int)ZaikoJikouguColNum.Status);
                    tmpDic.Add(csvData[0][(int)ZaikoJikouguColNum.Area], (int)ZaikoJikouguColNum.Area);
                    tmpDic.Add(csvData[0][(int)ZaikoJikouguColNum.Place], (int)ZaikoJikouguColNum.Place);
                    break;
                default:
                    // Tables that are not one of the five inventory kinds get no map.
                    return null;
            }
            return tmpDic;
        }

        /// <summary>
        /// 閻ｭ陦悶・閻ｭ梧享繝輔ぃ繧､繝ｫ邨悟ｹ・
        /// </summary>
        /// <returns></returns>
        private bool LoadCSV(string path = "")
        {
            // Only the inventory and pallet branches enable the summary box again. After this
            // call, cmbSummary.Enabled therefore tells whether the table is one of those kinds.
            cmbSummary.Enabled = false;
            // path縺御ｿ晄戟蛟､縺九ｉ縺ｮ陦ｨ遉ｺ縺ｪ繧臥腸蠅・､画焚縺九ｉ蜿門ｾ・
            if (string.IsNullOrEmpty(path) && CSVFromDB != null && CSVFromDB.Any())
            {
                this.csvData = this.CSVFromDB;
                _FileName = CsvTitle;
            }
            else
            {
                // csvData[0] is read next as the header, so a source with no rows throws
                // ArgumentOutOfRangeException. The drop handler turns that into the layout error.
                csvData = new List<string[]>(CsvManager.GetCsvDataFromPath(path));
                _FileName = Path.GetFileName(path);
            }

            // 10蛟､譌･險ｱ繝√ぉ繝・け陦ｨ
            if (IsDairyCheck(csvData[0]))
            {
                // Kinds are tried in a fixed order and the first match wins. Mode is set before
                // the Load method because LoadZaiko receives it and later steps read it.
                this.Mode = DairyCheck;
                LoadDairyCheck();
                this.lblInputInfo.Text = Properties.Resources.InputInfo_FileType + "：" + Properties.Resources.InputInfo_FileType_DairyCheck
                                                  + " , " + Properties.Resources.InputInfo_FileName + "：" + _FileName;
                // Judge colouring is enabled only for daily check and production tables.
                rdoBackColorJudge.Enabled = true;
                return true;
            }
            // 逕溽肇螳溯｡瑚ｨ倬鹸陦ｨ
            if (IsProductRecord(csvData[0]))
            {
                this.Mode = ProductRecord;
                LoadProductRecord();
                this.lblInputInfo.Text = Properties.Resources.InputInfo_FileType + "：" + Properties.Resources.InputInfo_FileType_ProductRecord
                                                  + " , " + Properties.Resources.InputInfo_FileName + "：" + _FileName;
                rdoBackColorJudge.Enabled = true;
                return true;
            }
            // 逋ｺ陦御ｸ隕ｧ陦ｨ
            if (IsIssued(csvData[0]))
            {
                this.Mode = Issued;
                LoadIssued();
                this.lblInputInfo.Text = Properties.Resources.InputInfo_FileType + "：" + Properties.Resources.InputInfo_FileType_Issued
                                                  + " , " + Properties.Resources.InputInfo_FileName + "：" + _FileName;
                // Judge colouring is turned off for this kind, and the stripe option is checked
                // instead, so Judge does not stay selected.
                rdoBackColorJudge.Enabled = false;
                rdoBackColorStripe.Checked = true;
                return true;
            }
            // 蝨ｨ蠎ｫ蠖捺律谺｡蠎ｦ蝣ｱ蜻芽｡ｨ・育ｾ蝨ｨ蠎ｫ謨ｸ驥冗ｹｰ雜雁ｺｦ蜩∽ｸ隕ｧ・・
            if (IsZaikoShuzai(csvData[0]))
            {
                this.Mode = Zaiko;
                // LoadZaiko gets Mode, so one method serves all five inventory kinds with their
                // own column dictionaries.
                LoadZaiko(Mode);
                this.lblInputInfo.Text = Properties.Resources.InputInfo_FileType + "：" + Properties.Resources.InputInfo_FileType_ZaikoShuzai
                                                  + " , " + Properties.Resources.InputInfo_FileName + "：" + _FileName;
                rdoBackColorJudge.Enabled = false;
                rdoBackColorStripe.Checked = true;
                // Enabling the summary box marks the table as inventory for SetGraphBtnText.
                cmbSummary.Enabled = true;
                return true;
            }
            // 蝨ｨ蠎ｫ蠖捺律蠕ｩ蟶ｰ蝣ｱ蜻芽｡ｨ・育ｾ蝨ｨ蠎ｫ謨ｸ驥冗ｹｰ雜雁ｺｦ蜩∽ｸ隕ｧ・・
            if (IsZaikoFukuzai(csvData[0]))
            {
                this.Mode = Zaiko_Fuku;
                LoadZaiko(Mode);
                this.lblInputInfo.Text = Properties.Resources.InputInfo_FileType + "：" + Properties.Resources.InputInfo_FileType_ZaikoFuku
                                                  + " , " + Properties.Resources.InputInfo_FileName + "：" + _FileName;
                rdoBackColorJudge.Enabled = false;
                rdoBackColorStripe.Checked = true;
                cmbSummary.Enabled = true;
                return true;
            }
            // 蝣ｱ蜻溯｡ｨ邱冗函邂暦ｼ医さ蜩∫ｷ冗函邂暦ｼ・
            if (IsZaikoHanSeihin(csvData[0]))
            {
                this.Mode = Zaiko_Han;
                LoadZaiko(Mode);
                this.lblInputInfo.Text = Properties.Resources.InputInfo_FileType + "：" + Properties.Resources.InputInfo_FileType_ZaikoHanSeihin
                                                  + " , " + Properties.Resources.InputInfo_FileName + "：" + _FileName;
                rdoBackColorJudge.Enabled = false;
                rdoBackColorStripe.Checked = true;
                cmbSummary.Enabled = true;
                return true;
            }
            // 蜩∫分蜿ｷ陬ｽ蜩∝挨閨ｷ邉ｻ蝨ｨ蠎ｫ繧ｫ繝ｼ繝牙屬譖ｿ謖・､ｺ繝ｪ繧ｹ繝茨ｼ医さ蜩∫ｷ冗函邂暦ｼ・
            if (IsZaikoBuhin(csvData[0]))
            {
                this.Mode = Zaiko_Buhin;
                LoadZaiko(Mode);
                this.lblInputInfo.Text = Properties.Resources.InputInfo_FileType + "：" + Properties.Resources.InputInfo_FileType_ZaikoBuhin
                                                  + " , " + Properties.Resources.InputInfo_FileName + "：" + _FileName;
                rdoBackColorJudge.Enabled = false;
                rdoBackColorStripe.Checked = true;
                cmbSummary.Enabled = true;
                return true;
            }
            // 蜩∫分蜿ｷ陬ｽ蜩∝挨蜀咲函蝨ｨ蠎ｫ繧ｫ繝ｼ繝牙屬譖ｿ謖・､ｺ蟶瑚ｲｸ蜃ｺ繝ｪ繧ｹ繝茨ｼ医さ蜩∫ｷ冗函邂暦ｼ・
            if (IsZaikoJikougu(csvData[0]))
            {
                this.Mode = Zaiko_Jikougu;
                LoadZaiko(Mode);
                this.lblInputInfo.Text = Properties.Resources.InputInfo_FileType + "：" + Properties.Resources.InputInfo_FileType_ZaikoJikougu
                                                  + " , " + Properties.Resources.InputInfo_FileName + "：" + _FileName;
                rdoBackColorJudge.Enabled = false;
                rdoBackColorStripe.Checked = true;
                cmbSummary.Enabled = true;
                return true;
            }
            // 縺昴・莉・pallet髢｢騾｣(蟷ｳ謌千沿)
            if (IsPallet(csvData[0]))
            {
                this.Mode = Pallet;
                LoadPallet();
                this.lblInputInfo.Text = Properties.Resources.InputInfo_FileType + "：" + Properties.Resources.InputInfo_FileType_Pallet
                                                  + " , " + Properties.Resources.InputInfo_FileName + "：" + _FileName;
                rdoBackColorJudge.Enabled = false;
                rdoBackColorStripe.Checked = true;
                cmbSummary.Enabled = true;
                return true;
            }

            // 蟇ｾ蠢懊＠縺ｦ縺・↑縺・ヵ繧｡繧､繝ｫ
            MessageBox.Show(GetMessageParent(), Properties.Resources.Msg_Err_FileLayoutFailed, Properties.Resources.Msg_Title_Err, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }
        /// <summary>
        /// At both calls above the argument is cmbSummary.Enabled, so inventory and pallet tables
        /// get the inventory texts on both buttons.
        /// </summary>
        private void SetGraphBtnText(bool isZaiko)
        {
            buttonHistogram.Text = isZaiko ? Properties.Resources.btnTextHistoZaiko : Properties.Resources.btnTextHistoCommon;
            buttonGraph.Text = isZaiko ? Properties.Resources.btnTextCircleZaiko : Properties.Resources.btnTextCircleCommon;
        }
        /// <summary>
        /// The five inventory tests look only at the file name prefix and never read header.
        /// </summary>
        private bool IsZaikoShuzai(string[] header)
        {
            if (!_FileName.StartsWith(Properties.Resources.FileNameZaikoShuzai))
            {
                return false;
            }
            return true;
        }
        private bool IsZaikoFukuzai(string[] header)
        {
            if (!_FileName.StartsWith(Properties.Resources.FileNameZaikoFuku))
            {
                return false;
            }
            return true;
        }

        private bool IsZaikoHanSeihin(string[] header)
        {
            if (!_FileName.StartsWith(Properties.Resources.FileNameZaikoHanSeihin))
            {
                return false;
            }
            return true;
        }
        private bool IsZaikoBuhin(string[] header)
        {
            if (!_FileName.StartsWith(Properties.Resources.FileNameZaikoBuhin))
            {
                return false;
            }
            return true;
        }
        private bool IsZaikoJikougu(string[] header)
        {
            if (!_FileName.StartsWith(Properties.Resources.FileNameZaikoJikougu))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Needs at least seven header cells as well as the pallet prefix. A pallet-named file with
        /// six columns fails this last test and gets the error message.
        /// </summary>
        private bool IsPallet(string[] header)
        {
            if (header.Length < 7)
            {
                return false;
            }
            if (!_FileName.StartsWith(Properties.Resources.FileNamePallet))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Needs at least ten header cells as well as the daily check prefix.
        /// </summary>
        private bool IsDairyCheck(string[] header)
        {
            if (header.Length < 10)
            {
                return false;
            }

            if (!_FileName.StartsWith(Properties.Resources.FileNameDairyCheck))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Needs at least fourteen header cells as well as the production prefix.
        /// </summary>
        private bool IsProductRecord(string[] header)
        {
            if (header.Length < 14)
            {
                return false;
            }

            if (!_FileName.StartsWith(Properties.Resources.FileNameProduction))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Rejects only a header with no cells. Otherwise the prefix alone decides.
        /// </summary>
        private bool IsIssued(string[] header)
        {
            if (header.Length < 1)
            {
                return false;
            }

            if (!_FileName.StartsWith(Properties.Resources.FileNameIssued))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 譌･險ｱ讀懈渊陦ｨ繝ｭ繝ｼ繝牙・逅・
        /// </summary>
        private void LoadDairyCheck()
        {
            // summary逕ｨDict菴懈・
            Dictionary<string, int> HorizonDic = CreateColumnDictionary(DairyCheck);

            // Daily check and production tables go through CreateHorizonList, while the other
            // kinds copy their rows into outputList.
            CreateHorizonList(HorizonDic);

            // Whether filtering is allowed comes from a setting shared with the issued and pallet
            // kinds.
            SetButtonFilterEnabled(Settings.Default.FilterEnabledOther);
        }
        /// <summary>
        /// 逕溽肇螳溯｡瑚ｨ倬鹸陦ｨ霆｢騾∝・逅・
        /// </summary>
        private void LoadProductRecord()
        {
            Dictionary<string, int> HorizonDic = CreateColumnDictionary(ProductRecord);

            CreateHorizonList(HorizonDic);

            // Production tables have a setting of their own for the filter button.
            SetButtonFilterEnabled(Settings.Default.FilterEnabledProductRecord);
        }

        /// <summary>
        /// 逋ｺ陦御ｸ隕ｧ陦ｨ繝ｭ繝ｼ繝牙・逅・
        /// </summary>
        private void LoadIssued()
        {
            // Issued, inventory and pallet tables feed the column dictionary to SetCatItemPair
            // instead of CreateHorizonList.
            Dictionary<string, int> HorizonDic = CreateColumnDictionary(Issued);
            // issuedCondition縺ｸ
            SetCatItemPair(HorizonDic);
            // output蜿門ｾ・
            foreach (string[] StrAry in csvData)
            {
                // Every row, header included, is copied into outputList as its own list and
                // appended after whatever the list already holds.
                outputList.Add(StrAry.ToList());
            }
            SetButtonFilterEnabled(Settings.Default.FilterEnabledOther);
        }
        /// <summary>
        /// 謗｢蜃ｺ譖ｸ繝ｼZaiko遞ｮ蛻･縺ｫ繧医ｋ蜃ｦ逅・
        /// </summary>
        private void LoadZaiko(int fileType)
        {

            Dictionary<string, int> HorizonDic = CreateColumnDictionary(fileType);

            SetCatItemPair(HorizonDic);

            foreach (string[] StrAry in csvData)
            {
                outputList.Add(StrAry.ToList());
            }
            // Filtering is always on for inventory tables, whatever the settings say.
            SetButtonFilterEnabled(true);
        }
        private void LoadPallet()
        {
            // Same steps as LoadIssued, with the pallet column dictionary.
            Dictionary<string, int> HorizonDic = CreateColumnDictionary(Pallet);
            SetCatItemPair(HorizonDic);
            foreach (string[] StrAry in csvData)
            {
                outputList.Add(StrAry.ToList());
            }
            SetButtonFilterEnabled(Settings.Default.FilterEnabledOther);
        }

        /// <summary>
        /// 謖・ｨ呎盾蜃ｦ逅・
        /// </summary>
        private void clbCondition1_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // ItemCheck fires before the check state changes, so GetItemChecked read now would
            // still give the old value. BeginInvoke runs SetFirstConditionChecked once the change
            // has been applied.
            this.BeginInvoke((Action)SetFirstConditionChecked);
        }
        private void SetFirstConditionChecked()
        {
            // Nothing happens before conditionTable exists, or while the first checked list is
            // hidden.
            if (conditionTable == null || !this.clbCondition1.Visible)
            {
                return;
            }

            DataRow[] tmpRow = null;
            bool isChecked = false;
            // Each category's rows get IsVisible from that category's check box, so unchecking one
            // hides all of its items.
            for (int i = 0; i < clbCondition1.Items.Count; i++)
            {
                if (clbCondition1.GetItemChecked(i))
                {
                    isChecked = true;
                }
                else
                {
                    isChecked = false;
                }

                // Single quotes are doubled for the Select filter, so a category A'B becomes
                // 'A''B' and does not end the literal early.
                tmpRow = conditionTable.Select(KeyName.Category + " = '" + clbCondition1.Items[i].ToString().Replace("'", "''") + "'").ToArray();
                if (tmpRow != null)
                {
                    foreach (DataRow dr in tmpRow)
                    {
                        dr[PropertyName.IsVisible] = isChecked;
                    }
                }
            }
            // Issued items are the file's columns, kept once under the first category, and belong
            // to every category: they show while any category is checked.
            if (Mode == Issued)
            {
                foreach (DataRow dr in conditionTable.Rows)
                {
                    dr[PropertyName.IsVisible] = clbCondition1.CheckedItems.Count > 0;
                }
            }
            DataRow tmpDrRow = null;
            // The second list's check boxes are then set from IsChecked of the row matching both
            // category and item. Each SetItemChecked raises ItemCheck and queues
            // SetSecondConditionChecked, which finds IsChecked already equal and writes nothing.
            for (int i = 0; i < clbCondition2.Items.Count; i++)
            {
                tmpDrRow = conditionTable.Select(KeyName.Category + " = '" + ((DataRowView)clbCondition2.Items[i]).Row[KeyName.Category].ToString().Replace("'", "''") + "' And "
                        + KeyName.Item + " = '" + ((DataRowView)clbCondition2.Items[i]).Row[KeyName.Item].ToString().Replace("'", "''") + "'").FirstOrDefault();

                if (tmpDrRow != null)
                {
                    clbCondition2.SetItemChecked(i, Convert.ToBoolean(tmpDrRow[PropertyName.IsChecked]));
                }
            }
            clbCondition1.ClearSelected();
            clbCondition2.EndUpdate();
            // Puts back the normal cursor that SetSecondConditionChecked may have switched to
            // waiting.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }
        /// <summary>
        /// 2逅・岼逶ｮ謖・ｨ呎盾蜃ｦ逅・
        /// </summary>
        private void clbCondition2_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // Deferred for the same reason as clbCondition1_ItemCheck: the new check state exists
            // only after the event.
            this.BeginInvoke((Action)SetSecondConditionChecked);
        }
        private void SetSecondConditionChecked()
        {
            try
            {
                if (conditionTable == null)
                {
                    return;
                }
                // Issued items are not tracked through IsChecked, so checks in the second list
                // leave conditionTable unchanged.
                if (Mode == Issued)
                {
                    return;
                }

                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                DataRow conditionRow = null;
                bool isChecked = false;
                for (int i = 0; i < clbCondition2.Items.Count; i++)
                {
                    if (clbCondition2.GetItemChecked(i))
                    {
                        isChecked = true;
                    }
                    else
                    {
                        isChecked = false;
                    }

                    // An item is found by category and item together, because the same item text
                    // can appear under several categories.
                    conditionRow = conditionTable.Select(KeyName.Category + " = '" + ((DataRowView)clbCondition2.Items[i]).Row[KeyName.Category].ToString().Replace("'", "''") + "' And "
                            + KeyName.Item + " = '" + ((DataRowView)clbCondition2.Items[i]).Row[KeyName.Item].ToString().Replace("'", "''") + "'").FirstOrDefault();
                    // Only a real change is written, so rows whose state already matches stay
                    // unmodified.
                    if (conditionRow != null && Convert.ToBoolean(conditionRow[PropertyName.IsChecked]) != isChecked)
                    {
                        conditionRow[PropertyName.IsChecked] = isChecked;
                    }

                }
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
            catch (Exception ex)
            {
                // Errors are only logged, and the user sees no message.
                Logger.WriteError(CallerInfo.New(), ex);
            }
            finally
            {
                // Runs after the early returns as well, so the selection is always cleared and the
                // cursor reset.
                clbCondition2.ClearSelected();
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }


        }

        /// <summary>
        /// 繝輔か繝ｼ繝ｪ繧ｵ繧､繧ｺ螟画峩譎ゅ・蜿ｳ陦ｨ遉ｺDG鬮倥＆閾ｪ蜍戊ｪｿ謨ｴ
        /// </summary>
        private void Fm_Main_ResizeBegin(object sender, EventArgs e)
        {
            // Taken again at the start of each resize from the current layout, so a split the user
            // has moved is the ratio kept. For example, result panel 240, Panel2 700 and button
            // strip 100 give 240 / 600 = 0.4.
            _ResultHeightPer = panelResultParent.Height / (double)(this.splitContainer1.Panel2.Height - panelGraphBtnParent.Height);
        }
    }
}
