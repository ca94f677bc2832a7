/*
 * Part of the main form that turns loaded CSV rows (csvData, header in row 0) into grids,
 * condition lists and graphs. CreateHorizonList pivots daily check and production record rows so
 * each key, plus its append info, becomes one row and each category/item pair becomes a value
 * column with a result column after it. It stores the result in outputList, using SetCatItemPair,
 * GetKeyDateDictionary and CreateLine. SetConditionLB and CreateSecondCondition build
 * conditionTable and the category lists from catItems. CreateSearchDT then copies outputList into
 * searchDT, keeping only the pair columns still checked and visible in conditionTable. The rest
 * handles the graph dialog, drag-and-drop validation, cell alignment and colouring, and the values
 * offered for summary.
 */
using Bravevio.Core;
using System;
using System.Linq;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Data;
using OxyPlot;
using OxyPlot.Series;
using Bravevio.Core.Logging;
using Bravevio.CsvViewer.Properties;
using Bravevio.CsvViewer.Data;
using Bravevio.Core.Data;
using System.Drawing;
using Bravevio.Core.Forms.Contents;

namespace Bravevio.CsvViewer.Forms.Contents.Main
{
    public partial class Fm_Main : FormBase
    {
        #region common
        /// <summary>
        /// Message boxes are owned by the graph dialog while one is open, so they appear over it
        /// rather than behind it.
        /// </summary>
        private FormBase GetMessageParent()
        {
            if (graphDialog != null)
            {
                return graphDialog;
            }
            else
            {
                return this;
            }
        }

        /// <summary>
        /// 「グラフ表示」ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonGraph_Click(object sender, EventArgs e)
        {
            // Nothing happens when CanGraphDraw refuses or when a graph dialog is already held in
            // graphDialog, so at most one dialog is open from here.
            if (!CanGraphDraw())
            {
                return;
            }

            if (this.graphDialog != null)
            {
                return;
            }

            // A real click always passes a sender, so HistoClicked is true only when this handler
            // is invoked directly with both arguments null.
            HistoClicked = sender == null && e == null;
            List<List<string>> graphData = new List<List<string>>();
            // The inventory and pallet modes graph the calculation result grid. Every other mode
            // graphs the columns the user selected in the search result grid.
            switch (Mode)
            {
                case Zaiko:
                case Zaiko_Han:
                case Zaiko_Buhin:
                case Zaiko_Jikougu:
                case Pallet:
                case Zaiko_Fuku:
                    graphData = GetGraphDataFromCalcResult(); // リアクタル集計結果からグラフデータを作成
                    // The histogram button draws bars and the graph button a pie. The default branch
                    // leaves GraphMode at whatever it last held.
                    GraphMode = HistoClicked ? GraphType.Bar : GraphType.Circle;
                    break;

                default:
                    // Outside the inventory and pallet modes a graph needs column selection mode
                    // and at least one selected column, otherwise the user only gets a warning.
                    if (!rdoModeCol.Checked)
                    {
                        MessageBox.Show(GetMessageParent(), Resources.MsgCannotGraphMode, Resources.Msg_Title_Warn, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    if (dgvSearchResult.SelectedColumns.Count < 1)
                    {
                        MessageBox.Show(GetMessageParent(), Resources.MsgNoGraphData, Resources.Msg_Title_Warn, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    graphData = GetGraphData();
                    break;
            }

            // A null result means the data helper gave up, so no dialog is created and graphDialog
            // stays null.
            if (graphData == null)
            {
                return;
            }

            // The dialog's constructor flag is true only for the FENNENEX data and sum modes, the
            // same modes that use the checked category list.
            this.graphDialog = new Graph.FmGraph(FennenexSearchMode == data || FennenexSearchMode == sum);
            // All properties are set before Show so the dialog has its data when it loads. Show is
            // modeless and owned by this form, and the graphDialog field stays set while it
            // exists, which is what the earlier guard checks.
            this.graphDialog.GraphData = graphData;
            this.graphDialog.StartPosition = FormStartPosition.CenterParent;
            this.graphDialog.GraphMode = GraphMode;
            this.graphDialog.FileMode = Mode;
            // 読み込んだファイル名と時系列折れ線かを渡す
            this.graphDialog.Show(this);
        }

        /// <summary>
        /// 数値であれば右寄せとします
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgv_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // An empty grid or a null cell value leaves the default alignment untouched.
            if (((DataGridView)sender).RowCount == 0 || e.Value == null)
            {
                return;
            }

            double num = 0;
            // Any text that parses as a double is right-aligned, for example "12.5" or "-3", while
            // text such as "OK" is left-aligned. Parsing follows the current culture.
            if (double.TryParse(e.Value.ToString(), out num))
            {
                e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            else
            {
                e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            }
        }

        /// <summary>
        /// リアクタル集計結果で、指定された行と、指定行の1つ前の行が同一であるかを判定します（※）
        /// </summary>
        /// <param name="row">参照先行数</param>
        /// <returns></returns>
        /// <remarks>
        /// ※ リアクタル集計は、生産予定表の多重行を集計するため、複数の生産予定表プロサブに対して1つのリアクタルが使用される場合があります。（例： 1つのリアクタルに対して2つの生成表プロサブをもつ。) 
        ///    集計結果を表形式で出力する場合、リアクタル集計結果1行に対して表形式では複数行を記載する必要があります。
        ///    そのため、リアクタルと生成表プロサブの行が同一か判定し、同一である場合は集計結果行を1行でなく、複数行で表現する必要があります。
        /// </remarks>
        private bool IsTheSameCellValue(int row)
        {
            // Only column 0 of dgvCalcResult is compared. The caller must pass row of at least 1,
            // because row - 1 is read.
            int column = 0;

            DataGridViewCell cell1 = dgvCalcResult[column, row];
            DataGridViewCell cell2 = dgvCalcResult[column, row - 1];

            // A null on either side counts as different, so two empty cells never merge.
            if (cell1.Value == null || cell2.Value == null)
            {
                return false;
            }

            // セルの値が同一かを判定する
            return cell1.Value.ToString() == cell2.Value.ToString();
        }

        /// <summary>
        /// ファイル種別に応じてリストを作成する
        /// </summary>
        /// <param name="fileType"></param>
        /// <returns></returns>
        private Dictionary<string, int> CreateColumnDictionary(int fileType)
        {
            // Indices are zero-based CSV column positions. Daily checks and production records give
            // Key and Date, which CreateHorizonList needs; the other types give only Category and
            // Item, and an unknown type gives an empty dictionary.
            Dictionary<string, int> list = new Dictionary<string, int>();
            switch (fileType)
            {
                case DairyCheck:

                    list.Add(KeyName.Key, (int)DairyCheckColNum.ID);
                    list.Add(KeyName.Date, (int)DairyCheckColNum.CheckDate);
                    list.Add(KeyName.Choku, (int)DairyCheckColNum.Choku);
                    list.Add(KeyName.Category, (int)DairyCheckColNum.Category);
                    list.Add(KeyName.Item, (int)DairyCheckColNum.Item);
                    list.Add(KeyName.Value, (int)DairyCheckColNum.Value);
                    list.Add(KeyName.Result, (int)DairyCheckColNum.Result);
                    break;

                case ProductRecord:

                    list.Add(KeyName.Key, (int)ProductRecordColNum.Num);
                    list.Add(KeyName.Date, (int)ProductRecordColNum.StartDate);
                    list.Add(KeyName.Type1, (int)ProductRecordColNum.Type1);
                    list.Add(KeyName.Type2, (int)ProductRecordColNum.Type2);
                    list.Add(KeyName.Category, (int)ProductRecordColNum.Category);
                    list.Add(KeyName.AppendInfo, (int)ProductRecordColNum.AppendInfo);
                    list.Add(KeyName.Item, (int)ProductRecordColNum.Item);
                    list.Add(KeyName.Value, (int)ProductRecordColNum.Value);
                    list.Add(KeyName.Result, (int)ProductRecordColNum.Result);
                    break;

                case Issued:
                    // Issued files use fixed column positions 1 and 3 instead of a column enum.
                    list.Add(KeyName.Category, 1);
                    list.Add(KeyName.Item, 3);
                    break;

                case Zaiko:
                    list.Add(KeyName.Category, (int)ZaikoShuzaiColNum.Unit);
                    list.Add(KeyName.Item, (int)ZaikoShuzaiColNum.Kind);
                    break;

                case Zaiko_Fuku:
                    list.Add(KeyName.Category, (int)ZaikoFukuColNum.Unit);
                    list.Add(KeyName.Item, (int)ZaikoFukuColNum.Kind);
                    break;

                case Zaiko_Han:
                    list.Add(KeyName.Category, (int)ZaikoSeihinColNum.Unit);
                    list.Add(KeyName.Item, (int)ZaikoSeihinColNum.Kind);
                    break;

                case Zaiko_Buhin:
                    list.Add(KeyName.Category, (int)ZaikoBuhinColNum.Unit);
                    list.Add(KeyName.Item, (int)ZaikoBuhinColNum.Kind);
                    break;

                case Zaiko_Jikougu:
                    list.Add(KeyName.Category, (int)ZaikoJikouguColNum.Unit);
                    list.Add(KeyName.Item, (int)ZaikoJikouguColNum.Kind);
                    break;

                case Pallet:
                    list.Add(KeyName.Category, (int)PalletColNum.PalletType);
                    list.Add(KeyName.Item, (int)PalletColNum.Area);
                    break;

            }

            return list;
        }

        /// <summary>
        /// 横のリストを作成
        /// </summary>
        /// <param name="colNum"></param>
        private void CreateHorizonList(Dictionary<string, int> colNum)
        {
            //カテゴリとアイテムの一覧をリストにする
            SetCatItemPair(colNum);

            //一番上に表示する見出し行
            List<string> headerList = new List<string>
            {
                //キー
                csvData[0][colNum[KeyName.Key]],

                //日付
                csvData[0][colNum[KeyName.Date]]
            };

            //形番識別子
            if (colNum.ContainsKey(KeyName.Type1) && colNum.ContainsKey(KeyName.Type2))
            {
                // Header layout is key header, date header, then the two type headers when both
                // are mapped, then for each category/item pair a value column "category,item"
                // followed by its result column. The MainKey column comes last when append info is
                // mapped.
                headerList.Add(csvData[0][colNum[KeyName.Type1]]);
                headerList.Add(csvData[0][colNum[KeyName.Type2]]);
            }

            //カテゴリとアイテム
            foreach (CatItem pair in catItems)
            {
                //カテゴリとアイテムをカンマ区切りでつなげる
                headerList.Add(pair.category + "," + pair.item);

                //カテゴリとアイテムの後に結果の表示場所を用意する
                //上のキー表示がかぶらないように、keyにresultを付与する
                headerList.Add(pair.category + "," + pair.item + KeyName.ResultSuffix);
            }

            // 1次レベル検査台重量
            if (colNum.ContainsKey(KeyName.AppendInfo))
            {
                // Each dictionary stores its main key under KeyName.MainKey, so naming the header
                // column the same lets CreateLine fill it.
                headerList.Add(KeyName.MainKey);
            }
            // The header row is appended ahead of the data rows, so the data rows that follow must
            // line up with this list position by position.
            outputList.Add(headerList);

            // KeyとDateのデータを保存（行数の調整用）
            List<Dictionary<string, string>> dic = GetKeyDateDictionary(headerList, colNum);

            // 以下、儀式（苦笑）
            // 行ごとに調査して最終的にoutputListに入れ込む操作
            // アイテム数にばらつきがある場合、産出されるファイルはカンマ区切りの場所がばらつくので、
            // キーが重複する部分をすべて表示するように出力、足りない部分は改行して空白を作る。
            Dictionary<string, string> tempLine = new Dictionary<string, string>();
            // Only daily check and production record dictionaries map Key, Date, Value and Result,
            // which this pass reads for every row.
            string mainKey = "";
            int insertPos = 1;
            bool addDuplicate = false;
            // GetKeyDateDictionary scanned the same csvData rows and built main keys the same way.
            // Because of that, every dic.First lookup in this loop finds a base row.
            foreach (string[] line in csvData.Skip(1))
            {
                addDuplicate = false;
                // The main key joins key and append info with no separator, for example key "A01"
                // and append "X" give "A01X".
                mainKey = line[colNum[KeyName.Key]];
                if (colNum.ContainsKey(KeyName.AppendInfo))
                {
                    mainKey = mainKey + line[colNum[KeyName.AppendInfo]];
                }

                // A fresh dictionary per CSV row keeps the previous row's pair entries from
                // leaking into this one.
                tempLine = new Dictionary<string, string>();

                // KeyNameで部分一致をするとき、WZとNZ、WZとWZZを同じキーと判定してしまうため
                if (dic.First(x => string.Equals(x[KeyName.MainKey], mainKey)).ContainsKey(line[colNum[KeyName.Category]] + "," + line[colNum[KeyName.Item]]))
                {
                    //重複の行を探してカテゴリアイテムを足せるか確認
                    //足せたら足して、足せなかったら重複の行を作る
                    foreach (Dictionary<string, string> d in dic.Where(x => x[KeyName.MainKey].StartsWith(mainKey + "_Duplicate_")))
                    {
                        // The base row already holds this category/item, so the measurement
                        // repeats for the key. The first existing "_Duplicate_" row that still
                        // lacks the pair takes the value and result, and the loop stops there.
                        if (!d.ContainsKey(line[colNum[KeyName.Category]] + "," + line[colNum[KeyName.Item]]))
                        {
                            tempLine.Add(line[colNum[KeyName.Category]] + "," + line[colNum[KeyName.Item]], line[colNum[KeyName.Value]]);
                            tempLine.Add(line[colNum[KeyName.Category]] + "," + line[colNum[KeyName.Item]] + KeyName.ResultSuffix, line[colNum[KeyName.Result]]);
                            d.AddRange(tempLine);
                            addDuplicate = true;
                            break;
                        }
                    }

                    // 重複期日の行を増やす
                    if (!addDuplicate)
                    {
                        // No duplicate row had room, so a new one is built carrying the same key,
                        // date and type values as the base row, so it reads as a full row.
                        string key = line[colNum[KeyName.Key]];

                        string simKey = key;
                        if (colNum.ContainsKey(KeyName.AppendInfo))
                        {
                            simKey = simKey + line[colNum[KeyName.AppendInfo]];
                        }
                        //挿入位置決定
                        insertPos = dic.Count(x => x[KeyName.MainKey] == mainKey || x[KeyName.MainKey].StartsWith(mainKey + "_Duplicate_"));
                        simKey = simKey + "_Duplicate_" + insertPos;


                        tempLine.Add(headerList[colNum[KeyName.Key]], key);
                        tempLine.Add(KeyName.MainKey, simKey);


                        // Date and choku are joined by one space when choku is mapped, matching
                        // the text GetKeyDateDictionary stores for base rows.
                        string dateAndChoku = line[colNum[KeyName.Date]];
                        if (colNum.ContainsKey(KeyName.Choku))
                        {
                            dateAndChoku = dateAndChoku + " " + line[colNum[KeyName.Choku]];
                        }

                        //日付と直をプロパティに追加する
                        //日付
                        tempLine.Add(headerList[colNum[KeyName.Date]], dateAndChoku);

                        //形番識別子
                        if (colNum.ContainsKey(KeyName.Type1) && colNum.ContainsKey(KeyName.Type2))
                        {
                            tempLine.Add(csvData[0][colNum[KeyName.Type1]], line[colNum[KeyName.Type1]]);
                            tempLine.Add(csvData[0][colNum[KeyName.Type2]], line[colNum[KeyName.Type2]]);
                        }

                        tempLine.Add(line[colNum[KeyName.Category]] + "," + line[colNum[KeyName.Item]], line[colNum[KeyName.Value]]);

                        tempLine.Add(line[colNum[KeyName.Category]] + "," + line[colNum[KeyName.Item]] + KeyName.ResultSuffix, line[colNum[KeyName.Result]]);
                        // The insert position is counted from the base row's current index, so
                        // earlier insertions for other keys don't shift this group.
                        dic.Insert(dic.IndexOf(dic.First(x => string.Equals(x[KeyName.MainKey], mainKey))) + insertPos, tempLine);
                    }
                }
                else
                {
                    //その部分をtempLineに記録しておいて
                    tempLine.Add(line[colNum[KeyName.Category]] + "," + line[colNum[KeyName.Item]], line[colNum[KeyName.Value]]);
                    // First occurrence of this pair for the key, so value and result go straight
                    // onto the base row.
                    tempLine.Add(line[colNum[KeyName.Category]] + "," + line[colNum[KeyName.Item]] + KeyName.ResultSuffix, line[colNum[KeyName.Result]]);
                    
                    //キー、日付以外を挿入
                    dic.First(x => string.Equals(x[KeyName.MainKey], mainKey)).AddRange(tempLine);
                }
            }

            // Output rows follow dic order: base rows in first-appearance order, each followed by
            // its duplicates.
            foreach (Dictionary<string, string> d in dic)
            {
                outputList.Add(CreateLine(headerList, d));
            }
        }

        /// <summary>
        /// KeyName.Key（keyとappendInfo）で最初に出てきたデータのKeyとDateだけ保持する
        /// </summary>
        /// <param name="header"></param>
        /// <param name="colNum"></param>
        /// <returns></returns>
        private List<Dictionary<string, string>> GetKeyDateDictionary(List<string> header, 
            Dictionary<string, int> colNum)
        {
            //KeyとDateだけのデータを保存する 上の階層に出すデータ
            List<Dictionary<string, string>> dic = new List<Dictionary<string, string>>();
            // One dictionary is produced per distinct main key, holding only the first row's key,
            // main key, date (with choku) and type values. Pair values are added later by
            // CreateHorizonList.
            Dictionary<string, string> tempLine = new Dictionary<string, string>();

            // 最初に項目名をつけておく
            string keyAndAppend = "";
            string key = "";
            string dateAndChoku = "";
            // The Any check scans dic for every row, so work grows with rows times distinct keys.
            foreach (string[] line in this.csvData.Skip(1))
            {
                key = line[colNum[KeyName.Key]];
                keyAndAppend = key;
                // １次レベル検査台不練りをMainKeyとして記録
                if (colNum.ContainsKey(KeyName.AppendInfo))
                {
                    keyAndAppend = keyAndAppend + line[colNum[KeyName.AppendInfo]];
                }

                // Only the main key of each row is compared, not its key, date or type values.
                if (dic.Any(x => string.Equals(x[KeyName.MainKey], keyAndAppend)) == false)
                { 
                    tempLine = new Dictionary<string, string>();

                    // Key、Mainkey、日付のみを記録する
                    tempLine.Add(header[colNum[KeyName.Key]], key);
                    // MainKey is the lookup handle CreateHorizonList uses with dic.First. The
                    // visible key column holds only the raw key.
                    tempLine.Add(KeyName.MainKey, keyAndAppend);

                    // Date and choku are joined by one space, just like duplicate rows in
                    // CreateHorizonList.
                    dateAndChoku = line[colNum[KeyName.Date]];
                    if (colNum.ContainsKey(KeyName.Choku))
                    {
                        dateAndChoku = dateAndChoku + " " + line[colNum[KeyName.Choku]];
                    }
                    tempLine.Add(header[colNum[KeyName.Date]], dateAndChoku);

                    //形番識別子
                    if (colNum.ContainsKey(KeyName.Type1) && colNum.ContainsKey(KeyName.Type2))
                    {
                        tempLine.Add(csvData[0][colNum[KeyName.Type1]], line[colNum[KeyName.Type1]]);
                        tempLine.Add(csvData[0][colNum[KeyName.Type2]], line[colNum[KeyName.Type2]]);
                    }

                    // Later rows with the same main key are ignored here, so their date and types
                    // never reach the base row.
                    dic.Add(tempLine);
                }
            }

            return dic;
        }

        /// <summary>
        /// CatItemにcategoryとitemのペアを入れる
        /// </summary>
        private void SetCatItemPair(Dictionary<string, int> columns)
        {
            // catItems is rebuilt from scratch on each call, so pairs from a previously loaded
            // file don't survive.
            CatItem catItem = null;
            catItems.Clear();
            foreach (string[] condition in csvData.Skip(1))
            {
                // In Issued files the items are header columns 2 to 9, eight per row, each paired
                // with that row's category. The header must therefore have at least 10 columns.
                if (Mode == Issued)
                {
                    // Each qualifying Issued row adds eight pairs, one per header item name, all
                    // sharing that row's category.
                    if (condition.Length >= 9)
                    {
                        //一次検査の項目
                        for (int i = 2; i <= 9; i++)
                        {                          
                            var item = csvData[0][i];

                            catItem = new CatItem() { category = condition[columns[KeyName.Category]], item = item };
                            catItems.Add(catItem);
                        }
                    }
                }
                else
                {

                    // Outside Issued mode every non-empty row gives one pair from its category and
                    // item columns.
                    if (condition.Length >= 1)
                    {
                        string added = "";
                        // The inventory modes prefix the category with "単位：", so these categories
                        // differ from the raw CSV text.
                        if (Mode == Zaiko || Mode == Zaiko_Fuku || Mode == Zaiko_Han || Mode == Zaiko_Buhin || Mode == Zaiko_Jikougu)
                        {
                            added = "単位：";
                        }
                        // In the inventory modes a category such as "kg" is stored as "単位：kg", and
                        // that prefixed text is what the category lists show.
                        catItem = new CatItem() { category = added + condition[columns[KeyName.Category]], item = condition[columns[KeyName.Item]] };
                        catItems.Add(catItem);
                    }
                }
            }
            // Duplicate pairs collapse to their first occurrence and first-appearance order is
            // kept, so rows (A,x), (A,x), (B,y) give (A,x), (B,y).
            catItems = catItems.GroupBy(x => new { x.category, x.item }).Select(x => x.First()).ToList();
        }
        #endregion

        #region forms
        /// <summary>
        /// condition1のリストを登録
        /// </summary>
        private void SetConditionLB()
        {
            // Redraw of clbCondition2 is suspended while its data source is replaced and resumed
            // at the end of this method.
            clbCondition2.BeginUpdate();

            //DataTableにどれを選ぶかを一覧にして見せる
            CreateSecondCondition();

            // Categories are distinct and kept in the order their pairs first appeared in
            // catItems.
            categorys = new List<string>(catItems.Select(x => x.category).Distinct());

            // Issued and pallet files and the FENNENEX data and sum modes allow several categories
            // through the checked list; other modes use the single-choice list.
            if (Mode == Issued || Mode == Pallet ||
                (FennenexSearchMode == data || FennenexSearchMode == sum))
            {
                // Only one of the two category lists is visible at a time, and both get the same
                // category list as data source.
                lbCondition1.Visible = false;
                clbCondition1.Visible = true;
                clbCondition1.DataSource = categorys;
                clbCondition1.ClearSelected();
            }
            else
            {
                lbCondition1.Visible = true;
                clbCondition1.Visible = false;
                lbCondition1.DataSource = categorys;
                lbCondition1.ClearSelected();
            }

            clbCondition2.EndUpdate();
        }

        /// <summary>
        /// Rebuilds conditionTable, with one row per category/item pair and a checked flag and a
        /// visible flag. A view filtered to visible rows becomes the data source of clbCondition2.
        /// </summary>
        private void CreateSecondCondition()
        {
            conditionTable = new DataTable("ListBoxShow");

            //カテゴリの列を用意
            DataColumn catColumn = new DataColumn();
            catColumn.DataType = System.Type.GetType("System.String");
            catColumn.ColumnName = KeyName.Category;
            conditionTable.Columns.Add(catColumn);

            //アイテム
            DataColumn itemColumn = new DataColumn();
            itemColumn.DataType = System.Type.GetType("System.String");
            itemColumn.ColumnName = KeyName.Item;
            conditionTable.Columns.Add(itemColumn);

            //選択できるかのフラグ
            DataColumn isCheckedColumn = new DataColumn();
            isCheckedColumn.DataType = System.Type.GetType("System.Boolean");
            isCheckedColumn.ColumnName = PropertyName.IsChecked;
            isCheckedColumn.DefaultValue = true;
            conditionTable.Columns.Add(isCheckedColumn);

            //表示されているかのフラグ
            DataColumn isVisibleColumn = new DataColumn();
            isVisibleColumn.DataType = System.Type.GetType("System.Boolean");
            isVisibleColumn.ColumnName = PropertyName.IsVisible;
            conditionTable.Columns.Add(isVisibleColumn);

            DataRow newRow;
            foreach (CatItem pair in catItems)
            {
                //新しい行を作って
                newRow = conditionTable.NewRow();

                //カテゴリを記録
                newRow[catColumn.ColumnName] = pair.category;

                //アイテムを記録
                newRow[itemColumn.ColumnName] = pair.item;

                // Every pair starts checked but hidden. Because the view filters on the visible
                // flag, clbCondition2 shows nothing until rows are marked visible.
                newRow[isCheckedColumn.ColumnName] = true;
                //真贋は表示しないで設定する
                newRow[isVisibleColumn.ColumnName] = false;

                // In Issued files the same item name appears under each category, so only its first
                // occurrence gets a row.
                if (Mode == Issued)
                {
                    // アイテム名が既に記録されているかをチェック
                    bool dup = false;
                    // Each Issued pair scans all rows already added, so only the first category
                    // for a given item name keeps a row.
                    foreach (DataRow row in conditionTable.Rows)
                    {
                        if (row[itemColumn.ColumnName].ToString() == pair.item)
                        {
                            dup = true;
                        }
                    }
                    if (dup)
                    {
                        // The prepared row is dropped without being added to the table.
                        continue;
                    }
                }
                //新しい行を反映
                conditionTable.Rows.Add(newRow);
            }

            // The view stays live over conditionTable, so later changes to IsVisible show up in
            // clbCondition2 without rebinding.
            DataView view = new DataView(conditionTable);
            view.RowFilter = PropertyName.IsVisible +" = true";
            clbCondition2.DataSource = view;

            // Each entry shows the item name and carries its category as value.
            clbCondition2.DisplayMember = itemColumn.ColumnName;
            clbCondition2.ValueMember = catColumn.ColumnName;
        }

        /// <summary>
        /// outputListに整形して記録するために行を指定された見出しリストと列挙された辞書リストをもとに作成
        /// </summary>
        /// <param name="header"></param>
        /// <param name="line"></param>
        /// <returns></returns>
        private List<string> CreateLine(List<string> header, Dictionary<string, string> line)
        {
            // One cell is produced per header entry, in header order, so every output row has the
            // same length as the header row.
            List<string> newline = new List<string>();

            foreach (string head in header)
            {
                // A header missing from the row gives an empty string, which IsDispRow later
                // treats as no data.
                if (line.ContainsKey(head))
                {
                    newline.Add(line[head]);
                }
                else if (line.ContainsKey(head + KeyName.ResultSuffix))
                {
                    newline.Add(line[head]);
                }
                else
                {
                    //無い場合は改行をつける
                    newline.Add(string.Empty);
                }
            }

            return newline;
        }

        /// <summary>
        /// フィルター設定のON/OFF
        /// </summary>
        /// <param name="isEnabled"></param>
        private void SetButtonFilterEnabled(bool isEnabled)
        {
            this.buttonFilter.Enabled = isEnabled;
        }
        #endregion

        #region CanDataGridView
        /// <summary>
        /// Returns the single dropped CSV path, or null after showing a message. The caller must
        /// check for null.
        /// </summary>
        private string GetFilePath(DragEventArgs e)
        {
            //コピーされた項目がファイルかを確認
            if (!e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                // Anything other than files, for example dragged text, is rejected.
                MessageBox.Show(GetMessageParent(), Resources.Msg_Err_FileLayoutFailed, Resources.Msg_Title_Err, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }

            //ファイルのパスを処理
            string[] fileNameList = (string[])e.Data.GetData(DataFormats.FileDrop, false);

            //一つ以上はおかしい場合があるのでファイル数をチェック
            if (fileNameList.Length != 1)
            {
                // Zero files or several files are both refused.
                MessageBox.Show(GetMessageParent(), Resources.MSG_Info_FileCountFailed, Resources.Msg_Title_Warn, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return null;
            }

            // CSVファイルかをチェック
            if (Path.GetExtension(fileNameList[0]).ToLower() != ".csv")
            {
                // The extension check ignores case, so ".CSV" passes while ".txt" fails.
                MessageBox.Show(GetMessageParent(), Resources.MSG_Info_FormatFailed, Resources.Msg_Title_Warn, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return null;
            }

            return fileNameList[0];

        }
        #endregion

        #region CanCirculation
        /// <summary>
        /// 同じ期日、直のデータを縦方向に追加する
        /// </summary>
        private void CreateSearchDT()
        {
            // The old table is emptied before the field is pointed at the fresh table that
            // CreateDTColumn builds from outputList's header.
            searchDT.Clear();
            searchDT.Columns.Clear();
            searchDT.Rows.Clear();

            //まずはDTを作る
            searchDT = CreateDTColumn();

            // 成形工程以外なら型番は表示しない
            bool colExist = searchDT.Columns.Contains(csvData[0][4]);

            // colExist records whether CSV header column 4 survived into searchDT.
            DataRow addRow = null;

            foreach (List<string> line in outputList.Skip(1))
            {
                // Type filtering applies only when that column exists and a first condition is
                // selected. outputList positions 2 and 3 hold Type1 and Type2 because those
                // headers follow key and date.
                if (colExist && _sel1stCondition.Count > 0)
                {
                    // A row is kept only if filterDT has a checked, visible entry with the same
                    // two type values. Single quotes are doubled so a value such as "O'X" stays
                    // valid inside the Select expression.
                    if (filterDT.Select(KeyName.Type1 + " = '" + line[2].Replace("'", "''") + "' AND " + KeyName.Type2 + " = '" + line[3].Replace("'", "''") + "' AND " + PropertyName.IsChecked + " = 'true'     AND " + PropertyName.IsVisible + " = 'true'" ).FirstOrDefault() == null)
                    {
                        // 表示対象でないならスキップ
                        continue;
                    }
                }

                addRow = searchDT.NewRow();

                // Cells are copied by header name, so pair columns that CreateDTColumn dropped are
                // skipped.
                for (int i = 0; i < line.Count; i++)
                {
                    // 成形工程以外なら型番（形番部分ごと）は表示しない
                    if (searchDT.Columns.Contains(outputList[0][i]))
                    {
                        addRow[outputList[0][i]] = line[i];
                    }
                }

                // Rows with no value in any remaining pair column are left out.
                if (IsDispRow(addRow))
                {
                    searchDT.Rows.Add(addRow);
                }
            }
        }

        /// <summary>
        /// Only column names containing a comma count, which are the category/item value and result
        /// columns. A row holding just key, date and type values returns false.
        /// </summary>
        private bool IsDispRow(DataRow row)
        {
            foreach (DataColumn column in row.Table.Columns)
            {
                // キーと日付は表示する
                if (column.ColumnName.Contains(",") && !string.IsNullOrEmpty(row[column.ColumnName].ToString()))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// ここで必要なデータを持った列を宣言する
        /// </summary>
        private DataTable CreateDTColumn(bool isCalc = false)
        {
            // The header list is copied, so the renaming below doesn't alter outputList's own
            // header row.
            List<string> headerList = new List<string>(this.outputList[0]);

            DataTable dt = new DataTable();

            if (isCalc)
            {
                // In calc mode the first two headers are renamed, and the "－" name matches what
                // GetSummaryCondition returns for the no-condition choice.
                headerList[0] = "内容";
                headerList[1] = "－";
            }

            //先にDataColumnのリストを作っておく
            List<DataColumn> dtColumnList = new List<DataColumn>();

            // 現在のconditionからデータを作る
            // 現在のconditionでデータがないならそれをはじく
            List<DataRow> dataRows = conditionTable.Select(PropertyName.IsChecked + "  = 'true' And " + PropertyName.IsVisible + "  = 'true'").ToList();
            for (int i = 0; i < headerList.Count; i++)
            {

                // Columns without a comma, such as key, date and types, are always kept. A pair
                // column, or its result column, is kept only when its pair is checked and visible.
                // For example, an unchecked pair B,y drops both "B,y" and "B,y" with the result
                // suffix.
                if (!headerList[i].Contains(',') || dataRows.Count(x => string.Equals(x[KeyName.Category] + "," + x[KeyName.Item], headerList[i]) ||
                                                                       string.Equals(x[KeyName.Category] + "," + x[KeyName.Item] + KeyName.ResultSuffix, headerList[i])) >= 1)
                {
                    //新しいデータカラムを作る
                    DataColumn dtColumn = new DataColumn();
                    dtColumn.ColumnName = headerList[i];
                    //次の行を見るためにReadOnlyにしておく
                    dtColumn.ReadOnly = true;
                    dtColumnList.Add(dtColumn);
                }
            }

            // Adding every column in one AddRange call means the table's column order matches the
            // header order.
            dt.Columns.AddRange(dtColumnList.ToArray());

            return dt;

        }

        private void SetCalcRow(List<string> rowData)
        {
        }

        /// <summary>
        /// 結果(結果のkeyがついてるもの)とkey1は表示させない
        /// </summary>
        /// <param name="header"></param>
        private bool SetDGVColumnVisibility(string header)
        {
            // Returns the visibility decision only, without touching the grid. Result columns and
            // the MainKey column are hidden and all others are shown.
            if (header.EndsWith(KeyName.ResultSuffix))
            {
                return false;
            }

            if (string.Equals(header, KeyName.MainKey))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// チェック品用の条件付き塗りつぶしの設定+
        /// 結果の色付け(ここが1次レベル検査結果需一一階ない)
        /// </summary>
        private void SetDGVCellColor(DataGridView dgv)
        {
            // Judge colouring tints each value cell from the result cell to its right. Otherwise
            // rows get alternating banding.
            Color backColor;

            // Columns before the mode's start index hold key, date and type values and are never
            // tinted.
            int startColIndex = Mode == DairyCheck ? DGVColNum.DairyCheckStartCol : DGVColNum.ProductRecordStartCol;
            //見出しがfalseのものは白で埋める
            foreach (DataGridViewRow row in dgv.Rows)
            {
                for (int i = 0; i < dgv.ColumnCount; i++)
                {

                    if (rdoBackColorJudge.Checked)
                    {
                        // The last column is painted white as well, which also keeps the i + 1
                        // read below inside the row.
                        if (i < startColIndex || i == dgv.Columns.Count -1)
                        {
                            //key部分などは白で埋める
                            row.Cells[i].Style.BackColor = Color.White;
                        }
                        else if (dgv.Columns[i].Visible)
                        {
                            //次の欄に判定条件が現れた場合はその結果を色として採用する
                            if (object.Equals(row.Cells[i + 1].Value, ResultParam.OK))
                            {
                                // A value column is followed by its result column in the header
                                // layout, so "OK" in cell i + 1 colours cell i with the OK colour.
                                row.Cells[i].Style.BackColor = ColorTranslator.FromHtml(ResultParam.OKColor);
                            }
                            else if (object.Equals(row.Cells[i + 1].Value, ResultParam.NG))
                            {
                                // Result NG gives the NG colour. Hidden columns are skipped in
                                // this branch and keep whatever colour they had.
                                row.Cells[i].Style.BackColor = ColorTranslator.FromHtml(ResultParam.NGColor);
                            }
                            else
                            {
                                //チェック記録の結果以外は見た目を白にする20200728
                                row.Cells[i].Style.BackColor = Color.White;
                            }
                        }
                    }
                    else
                    {
                        // Even row indexes get WhiteSmoke and odd ones White, giving alternating
                        // bands.
                        backColor = row.Index % 2 == 0 ? Color.WhiteSmoke : Color.White;
                        row.Cells[i].Style.BackColor = backColor;
                    }
                }
            }
            // Windows redraws a cell whose style changes; Mono waits for the next repaint.
            dgv.Invalidate();
        }

        /// <summary>
        /// Returns the distinct values of the column whose header equals the chosen condition, or a
        /// single "－" when no condition is chosen.
        /// </summary>
        private List<string> GetSummaryCondition(string condition)
        {
            List<string> headerConditionList = new List<string>();
            // "－" is the second header name that CreateDTColumn sets in calc mode, so this choice
            // matches that column.
            if (condition.Equals(Resources.SummaryConditionNothing))
            {
                //みるのが内容だからヘッダーの-で見る
                headerConditionList.Add("－");
                return headerConditionList;
            }

            //列の順で曽瀬t
            for (int i = 0; i < dgvSearchResult.Columns.Count; i++)
            {
                // Headers are compared by display text, and every column with that text is
                // scanned.
                if (condition.Equals(dgvSearchResult.Columns[i].HeaderText))
                {
                    for (int j = 0; j < dgvSearchResult.Rows.Count; j++)
                    {

                        // A hidden column contributes nothing, so the result can be empty.
                        if (!dgvSearchResult.Columns[i].Visible)
                        {
                            //非表示なので何もしない
                            break;
                        }

                        // Rows hidden by filtering are ignored, so only what the user sees is
                        // offered.
                        if (dgvSearchResult.Rows[j].Visible)
                        {
                            string content = dgvSearchResult.Rows[j].Cells[i].Value.ToString();
                            // Values keep the order of their first visible row, so visible rows
                            // "A", "B", "A" give A then B.
                            if (!headerConditionList.Contains(content))
                            {
                                //今見ているアイテムが記録されていなかったら記録する
                                //アイテムを記録しておいて合計で足し算していったり数えたりする
                                headerConditionList.Add(content);
                            }
                        }
                    }
                }
            }
            // An empty list is returned when no header matches the condition.
            return headerConditionList;
        }
        #endregion
    }
}
