/*
 * Builds the summary views of a main form whose search results sit in dgvSearchResult. Group sums
 * and counts, per-status inventory totals, or per-column average, MAX and MIN rows are written
 * into dgvCalcResult. The same file prepares graph and histogram input from the selected columns,
 * rebuilds filterDT from csvData, ticks a clock label, and turns selected grid cells into
 * tab-separated quoted text. The aggregate methods must run before GetGraphData in the inventory
 * and pallet modes, because that path reads dgvCalcResult back by header text. GraphMode,
 * HistoClicked, DisplayedMessage and RightClickDGV are form state shared with the rest of the
 * class.
 */
using Bravevio.CsvViewer.Data;
using Bravevio.CsvViewer.Properties;
using Bravevio.Core.Data;
using Bravevio.Core.Forms.Contents;
using Bravevio.Core.Logging;
using OxyPlot;
using OxyPlot.Axes;
using OxyPlot.Series;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using static System.Environment;

namespace Bravevio.CsvViewer.Forms.Contents.Main
{
    /// <summary>
    /// メイン画面
    /// </summary>
    public partial class Fm_Main : FormBase
    {
        /// <summary>
        /// ロット、パレットのカウント表示
        /// </summary>
        private void CalcMinMaxAVGPallet()
        {
            // For each value that GetSummaryCondition returns, this adds one row of group value,
            // pallet sum and numeric count to dgvCalcResult. It never clears rows or columns, so
            // the grid must already have at least three columns, and rows are appended after any
            // that exist.
            try
            {
                // 検索結果が存在しない場合は集計処理しない
                if (dgvSearchResult.RowCount == 0)
                {
                    return;
                }
                // The combo text is used both as a column name in dgvSearchResult and as the first
                // header, so it must name an existing column unless it is the "nothing" entry.
                string condition = cmbSummary.Text;
                List<string> list = new List<string>();

                List<string> tgtList = GetSummaryCondition(condition);
                dgvCalcResult.Columns[0].HeaderText = "";
                // The first column shows the chosen condition, or stays blank when no condition is
                // chosen.
                if (condition.Equals(Resources.SummaryConditionNothing))
                {
                    dgvCalcResult.Columns[0].HeaderText = "";
                }
                else
                {
                    dgvCalcResult.Columns[0].HeaderText = condition;
                }

                foreach (var item in tgtList)
                {
                    // The one list is reused for every group; ToArray copies it before each row is
                    // added, so clearing here does not touch earlier rows.
                    list.Clear();
                    list.Add(item);

                    List<string> targetData;

                    // With no condition, every row is taken for each item in tgtList, so every
                    // item in that list gets the same grand totals.
                    if (condition.Equals(Resources.SummaryConditionNothing))
                    {
                        // Value.ToString requires each pallet count cell (and each condition cell
                        // below) to hold a non-null value; otherwise the exception goes to the
                        // catch and is thrown on.
                        targetData = dgvSearchResult.Rows.Cast<DataGridViewRow>()
                                                  .Select(x => x.Cells[CSVColumnHeader.COLNM_Pallet_Cnt].Value.ToString())
                                                  .ToList();
                    }
                    else
                    {
                        targetData = dgvSearchResult.Rows.Cast<DataGridViewRow>()
                                                  .Where(r => r.Cells[condition].Value.ToString().Equals(item))
                                                  .Select(x => x.Cells[CSVColumnHeader.COLNM_Pallet_Cnt].Value.ToString())
                                                  .ToList();
                    }

                    decimal sum = 0;
                    int numericCount = 0;

                    // Example: cells "12.5", "", "abc" and "3" give sum 15.5 and count 2.
                    foreach (var s in targetData)
                    {
                        double d = 0;
                        if (double.TryParse(s, out d) == false)
                        {
                            continue;
                        }
                        // Only the values that parsed as numbers are counted. Blank or text cells
                        // are left out of both the sum and the count.
                        numericCount++;
                        // A parsed double beyond decimal's range, or NaN or Infinity, makes this
                        // cast throw OverflowException, which is thrown on to the caller.
                        sum += (decimal)d;
                    }

                    // A group with no numeric cell shows blanks instead of "0", so an empty group
                    // looks different from one whose values add up to zero.
                    if (numericCount == 0)
                    {
                        list.Add("");
                        list.Add("");
                    }
                    else
                    {
                        list.Add(sum.ToString());
                        list.Add(numericCount.ToString());
                    }

                    dgvCalcResult.Rows.Add(list.ToArray());
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one from a cell lookup by a missing column name, goes
                // up to the caller.
                throw ex;
            }
        }

        /// <summary>
        /// 在庫情報取込時用の集計列生成
        /// </summary>
        /// <param name="statuses">在庫状態一覧</param>
        private void CreateCalcColumnForZaiko(List<string> statuses)
        {
            // Clearing rows and columns first leaves dgvCalcResult with only this layout: group at
            // index 0, total sum at 1, total count at 2, then a sum and count pair for each
            // status. Example: statuses ["A","B"] give seven columns, with A at 3 and 4 and B at 5
            // and 6.
            dgvCalcResult.Rows.Clear();
            dgvCalcResult.Columns.Clear();
            DGVAddColumn(dgvCalcResult, "SumCondition", "集計単位", 200);
            // The total columns take the plain ColNmSum and ColNmCnt headers, which
            // GetGraphDataFromCalcResult looks for. The per-status headers carry a status prefix
            // and so do not match those labels.
            DGVAddColumn(dgvCalcResult, "AllSum", Resources.ColNmSum);
            DGVAddColumn(dgvCalcResult, "AllCnt", Resources.ColNmCnt);
            for (int i = 0; i < statuses.Count; i++)
            {
                DGVAddColumn(dgvCalcResult, statuses[i] + i.ToString(), statuses[i] + "：" + Resources.ColNmSum);
                DGVAddColumn(dgvCalcResult, statuses[i] + i.ToString(), statuses[i] + "：" + Resources.ColNmCnt);
            }
        }

        /// <summary>
        /// Appends one read-only, unsortable text column, so the order of calls fixes the column
        /// indexes. The width -1 keeps the grid's default width.
        /// </summary>
        private void DGVAddColumn(DataGridView dgv, string name, string headerText, int width = -1)
        {
            var column = new DataGridViewColumn();
            DataGridViewCell cell = new DataGridViewTextBoxCell();

            column.CellTemplate = cell;
            column.Name = name;
            column.HeaderText = headerText;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            column.ReadOnly = true;
            column.Visible = true;
            if (width != -1)
            {
                column.Width = width;
            }
            dgv.Columns.Add(column);
        }

        /// <summary>
        /// Rebuilds the inventory aggregate. For each group and each status it sums the count
        /// column of the rows matching both. Each group becomes one row: group, total sum, total
        /// count, then a sum and count per status.
        /// </summary>
        private void CalcMinMaxAVGForZaiko()
        {
            try
            {
                // 検索結果が存在しない場合は集計処理しない
                if (dgvSearchResult.RowCount == 0)
                {
                    return;
                }
                string condition = cmbSummary.Text;
                List<string> list = new List<string>();

                List<string> tgtCondition = GetSummaryCondition(condition);

                // The status list comes from the same helper applied to the status column, and its
                // order fixes the order of the per-status column pairs.
                List<string> statuses = GetSummaryCondition(CSVColumnHeader.COLNM_Zaiko_Status);
                //集計用の列作成
                CreateCalcColumnForZaiko(statuses);

                // With no condition, column 0 keeps the header set by CreateCalcColumnForZaiko.
                if (!condition.Equals(Resources.SummaryConditionNothing))
                {
                    dgvCalcResult.Columns[0].HeaderText = condition;
                }

                int numericCount;
                decimal sum;

                foreach (var item in tgtCondition)
                {
                    list.Clear();
                    list.Add(item);
                    // These two blanks hold the places of the total sum and total count, which are
                    // known only after every status has been summed.
                    list.Add("");
                    list.Add("");

                    int headerCnt = 0;
                    decimal headerSum = 0;

                    foreach (var sts in statuses)
                    {
                        // Both counters restart for each status, while headerSum and headerCnt
                        // carry the group totals across statuses.
                        numericCount = 0;
                        sum = 0;
                        List<string> targetData;


                        if (condition.Equals(Resources.SummaryConditionNothing))
                        {
                            // With no condition, the rows are filtered by status only, so every
                            // group item gets the same figures.
                            targetData = dgvSearchResult.Rows.Cast<DataGridViewRow>()
                                        .Where(r => r.Cells[CSVColumnHeader.COLNM_Zaiko_Status].Value.ToString().Equals(sts))
                                        .Select(x => x.Cells[CSVColumnHeader.COLNM_Zaiko_Count].Value.ToString())
                                        .ToList();
                        }
                        else
                        {
                            targetData = dgvSearchResult.Rows.Cast<DataGridViewRow>()
                                                      .Where(r => r.Cells[condition].Value.ToString().Equals(item)
                                                            && r.Cells[CSVColumnHeader.COLNM_Zaiko_Status].Value.ToString().Equals(sts))
                                                      .Select(x => x.Cells[CSVColumnHeader.COLNM_Zaiko_Count].Value.ToString())
                                                      .ToList();
                        }
                        foreach (var s in targetData)
                        {
                            double d = 0;
                            if (double.TryParse(s, out d) == false)
                            {
                                continue;
                            }
                            sum += (decimal)d;
                            numericCount++;
                        }
                        // A status with no numeric cell shows blanks, but 0 is still added to the
                        // totals, so they are not changed.
                        if (numericCount == 0)
                        {
                            list.Add("");
                            list.Add("");
                        }
                        else
                        {
                            list.Add(sum.ToString());
                            list.Add(numericCount.ToString());
                        }
                        // Example: status A gives sum 10 from 2 cells and B gives sum 5 from 1
                        // cell, so the totals become "15" and "3". Rows whose status is missing
                        // from the list are not counted. A group with no numbers at all shows "0"
                        // and "0" here, unlike the blanks in the pallet version.
                        headerSum += sum;
                        headerCnt += numericCount;
                    }

                    // The placeholders are overwritten only now, once all per-status values are in
                    // list.
                    list[1] = headerSum.ToString();
                    list[2] = headerCnt.ToString();
                    dgvCalcResult.Rows.Add(list.ToArray());
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// MIN、MAX、平均の計算処理
        /// </summary>
        private void CalcMinMaxAVG()
        {
            // Works column by column over dgvSearchResult and builds three rows, average, MAX and
            // MIN, whose cell positions match the search grid's columns. These rows are appended
            // to dgvCalcResult, which needs at least as many columns.
            try
            {
                var valsAvg = new List<string>();      //平均用
                var valsMax = new List<string>();      //最大値格納用
                var valsMin = new List<string>();      //最小値格納用

                // All working values are reset at the start of each column, so no column's figures
                // carry into the next.
                double d, sum, min, max;                //列計算用
                int numericCount;                       //数え数字用
                for (int col = 0; col < dgvSearchResult.Columns.Count; col++)
                {
                    d = 0;
                    sum = 0;
                    numericCount = 0;
                    // min and max start at the double range limits, so the first parsed value
                    // replaces both.
                    min = double.MaxValue;
                    max = double.MinValue;
                    // Column 0 holds the row labels and column 1 holds a dash. Statistics start
                    // from column 2.
                    if (col == 0)           //ラベル列
                    {
                        valsAvg.Add("平均");
                        valsMax.Add("MAX");
                        valsMin.Add("MIN");
                    }
                    else if (col == 1)      //集計単位列
                    {
                        valsAvg.Add("－");
                        valsMax.Add("－");
                        valsMin.Add("－");
                    }
                    else if (col % 2 == 0 || Mode == Issued)
                    {

                        // Only even-index columns are calculated, unless Mode equals Issued, in
                        // which case every column from index 2 on is. Example: columns 2 and 4 get
                        // figures, while 3 and 5 get blanks.
                        for (int row = 0; row < dgvSearchResult.Rows.Count; row++)
                        {
                            // A hidden column stops at the first row, so its count stays 0 and all
                            // three of its cells are blank.
                            if (!dgvSearchResult.Columns[col].Visible)
                            {
                                break;
                            }
                            // Hidden rows are skipped, so the figures follow the rows still shown.
                            // Cell values must be non-null for ToString.
                            if (!dgvSearchResult.Rows[row].Visible ||
                                !double.TryParse(dgvSearchResult.Rows[row].Cells[col].Value.ToString(), out d))
                            {
                                continue;
                            }
                            numericCount++;
                            sum += d;

                            if (d > max)
                            {
                                max = d;
                            }

                            if (d < min)
                            {
                                min = d;
                            }
                        }
                        if (numericCount == 0)
                        {
                            valsAvg.Add("");
                            valsMax.Add("");
                            valsMin.Add("");
                        }
                        else
                        {
                            // An average that rounds to zero gets its own branch because the
                            // "#.###" format turns it into an empty string, also when values such
                            // as 1 and -1 cancel out. Other averages keep at most three decimals
                            // with no leading zero, e.g. 10/4 = 2.5 gives "2.5", 3.7/3 gives
                            // "1.233", 0.5 gives ".5".
                            if (Math.Abs(sum / numericCount) < 0.0005)
                            {
                                valsAvg.Add("0");
                            }
                            else
                            {
                                valsAvg.Add((sum / numericCount).ToString("#.###"));
                            }
                            // MAX and MIN use the default ToString, not "#.###", so they keep full
                            // precision; for example, 3.14159 stays "3.14159".
                            valsMax.Add(max.ToString());
                            valsMin.Add(min.ToString());
                        }
                    }
                    else
                    {
                        valsAvg.Add("");
                        valsMax.Add("");
                        valsMin.Add("");
                    }
                }
                // The rows are added in the order average, MAX, MIN, below any rows already in the
                // grid.
                dgvCalcResult.Rows.Add(valsAvg.ToArray());
                dgvCalcResult.Rows.Add(valsMax.ToArray());
                dgvCalcResult.Rows.Add(valsMin.ToArray());

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// フィルタ情報用DataTable作成
        /// </summary>
        private void CreateFilterDT()
        {
            // Removing rows before columns leaves filterDT empty with no schema. It is then
            // rebuilt with two string key columns and two boolean flag columns.
            filterDT.Clear();
            filterDT.Columns.Clear();

            var keyColumn = new DataColumn();
            var key2Column = new DataColumn();
            var isCheckedColumn = new DataColumn();

            var isVisibleColumn = new DataColumn();

            keyColumn.DataType = Type.GetType("System.String");
            keyColumn.ColumnName = KeyName.Type1;
            filterDT.Columns.Add(keyColumn);

            key2Column.DataType = Type.GetType("System.String");
            key2Column.ColumnName = KeyName.Type2;
            filterDT.Columns.Add(key2Column);

            isVisibleColumn.DataType = Type.GetType("System.Boolean");
            isVisibleColumn.ColumnName = PropertyName.IsVisible;
            filterDT.Columns.Add(isVisibleColumn);

            isCheckedColumn.DataType = Type.GetType("System.Boolean");
            isCheckedColumn.ColumnName = PropertyName.IsChecked;
            filterDT.Columns.Add(isCheckedColumn);


            // ValueTuple compares by both items, so Distinct drops only pairs that match in both
            // values.
            var ids = new List<(string, string)>();

            if (ZaikoParams == null || ZaikoParams.Count == 0)
            {
                // Skip(1) leaves out the first csvData entry. Each remaining entry gives the pair
                // of its fields 4 and 5; for example, two rows with "A","1" give one pair.
                ids = csvData.Skip(1)
                    .Select(x => (x[4].ToString(), x[5].ToString()))
                    .Distinct()
                    .ToList();
            }
            else
            {
                // Each param pairs its Key with the value at index param.Value. Distinct runs
                // within one param only, and the results of all params are joined in order.
                foreach (var param in ZaikoParams)
                {
                    ids.AddRange(csvData.Skip(1)
                    .Select(x => (param.Key, x[param.Value].ToString()))
                    .Distinct()
                    .ToList());
                }
            }

            foreach (var (type1, type2) in ids)
            {
                // Each pair keeps its values whole, commas included.
                var addrow = filterDT.NewRow();
                addrow[keyColumn.ColumnName] = type1;
                addrow[key2Column.ColumnName] = type2;
                // Every filter entry starts both checked and visible.
                addrow[isCheckedColumn.ColumnName] = true;
                addrow[isVisibleColumn.ColumnName] = true;
                filterDT.Rows.Add(addrow);
            }

        }
        /// <summary>
        /// グラフ生成用選択内容取得処理
        /// </summary>
        /// <returns>グラフ生成用DGV選択内容</returns>
        public List<List<string>> GetGraphData()
        {
            // The graph type starts as a line graph and is changed only by the inventory modes or
            // by non-numeric data. For a line graph the result is the X list, with the header of
            // column 1 and then its values, followed by one list per selected column, each with
            // its header and then its cells. Every failure shows a message and returns null.
            GraphMode = GraphType.Line;
            var vals = new List<List<string>>();
            var valsX = new List<string>();
            var valsY = new List<string>();

            var startIndex = 0;

            // startIndex is the lowest column index that may be graphed in the current mode.
            switch (Mode)
            {
                case DairyCheck:
                    startIndex = DGVColNum.DairyCheckStartCol;
                    break;
                case ProductRecord:
                    startIndex = DGVColNum.ProductRecordStartCol;
                    break;
                // The inventory modes read from the aggregate grid instead of the selected
                // search-result columns. Bars are drawn when the histogram was requested,
                // otherwise a pie.
                case Zaiko_Han:
                case Zaiko:
                case Zaiko_Fuku:
                case Pallet:
                case Zaiko_Jikougu:
                case Zaiko_Buhin:
                    startIndex = 0;
                    if (HistoClicked)
                    {
                        GraphMode = GraphType.Bar;
                    }
                    else
                    {
                        GraphMode = GraphType.Circle;
                    }
                    return GetGraphDataFromCalcResult();
                default:
                    startIndex = 0;
                    break;
            }

            // 検索結果がない場合はグラフ処理を行わない
            if (dgvSearchResult.ColumnCount == 0)
            {
                MessageBox.Show(GetMessageParent(), Resources.MsgNoGraphData, Resources.Msg_Title_Warn,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return null;
            }

            //X軸データ取得
            valsX.Add(dgvSearchResult.Columns[1].HeaderText);
            var x = "";
            // X values come from column 1 of every row, hidden rows included.
            for (int i = 0; i < dgvSearchResult.Rows.Count; i++)
            {
                x = dgvSearchResult[1, i].Value.ToString();
                valsX.Add(x);
            }
            vals.Add(valsX);

            var y = 0.0;
            for (int i = 0; i < dgvSearchResult.Columns.Count; i++)
            {
                // valsY is reused for each column and copied before it is stored.
                valsY.Clear();
                if (dgvSearchResult.Columns[i].Selected)
                {
                    // Selecting any column left of startIndex aborts the whole call and clears the
                    // selection.
                    if (dgvSearchResult.Columns[i].Index < startIndex)
                    {
                        MessageBox.Show(GetMessageParent(), Resources.MsgCannotGraphCol, Resources.Msg_Title_Warn,
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        dgvSearchResult.ClearSelection();
                        return null;
                    }

                    valsY.Add(dgvSearchResult.Columns[i].HeaderText);
                    for (int j = 0; j < dgvSearchResult.Rows.Count; j++)
                    {
                        x = dgvSearchResult[i, j].Value.ToString();
                        // Empty cells are allowed and kept as empty strings. Any other non-numeric
                        // text switches to the pie or bar graph.
                        if (!string.IsNullOrEmpty(x) && !double.TryParse(x, out y))
                        {
                            // After the first non-numeric text, GraphMode stays bar or pie for the
                            // rest of the call, later columns included.
                            if (HistoClicked)
                            {
                                GraphMode = GraphType.Bar;
                            }
                            else
                            {
                                GraphMode = GraphType.Circle;
                            }

                            // A pie or bar graph accepts only one selected column, so text found
                            // with several columns selected aborts the call.
                            if (dgvSearchResult.SelectedColumns.Count > 1)
                            {
                                MessageBox.Show(GetMessageParent(), Resources.MsgCannotCreateGraph, Resources.Msg_Title_Warn,
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                dgvSearchResult.ClearSelection();
                                return null;
                            }
                        }
                        valsY.Add(x);
                    }

                    if (GraphMode == GraphType.Line)
                    {
                        //見出しの要素が含まれるため、3件未満はグラフ化しない
                        if (valsY.Count(v => !string.IsNullOrEmpty(v)) < 3)
                        {
                            MessageBox.Show(GetMessageParent(), Resources.MsgNoGraphData, Resources.Msg_Title_Warn,
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            dgvSearchResult.ClearSelection();
                            return null;
                        }
                    }
                    // A copy is stored because valsY is cleared for the next column.
                    vals.Add(new List<string>(valsY));
                }
            }

            // If no column is selected, a line graph result holds only the X list.
            if (GraphMode != GraphType.Line)
            {
                // For pie and bar graphs the leading X-axis list is dropped, so callers get only
                // the selected columns, each headed by its header text.
                return vals.Skip(1).ToList();
            }
            else
            {
                return vals;
            }
        }

        /// <summary>
        /// グラフ情報取得処理(ロット集計結果用)
        /// </summary>
        /// <returns></returns>
        private List<List<string>> GetGraphDataFromCalcResult()
        {

            // The result holds a title list with the combo text, then one list of group, sum and
            // count per dgvCalcResult row. It returns null when CanGraphDraw returns false.
            var vals = new List<List<string>>();

            if (!CanGraphDraw())
            {
                return null;
            }

            //タイトル行
            vals.Add(new List<string>() { cmbSummary.Text });
            var indexX = -1;
            var indexY = -1;
            var indexCnt = -1;

            // The columns are found by header text, not by position. The loop stops as soon as all
            // three indexes are set, and a later column with a matching header can replace an
            // index until then.
            foreach (DataGridViewColumn col in dgvCalcResult.Columns)
            {
                if (indexX != -1 && indexY != -1 && indexCnt != -1)
                {
                    break;
                }
                if (col.HeaderText.Equals(cmbSummary.Text))
                {
                    indexX = col.Index;
                    continue;
                }
                // The Y column may carry either the plain sum header or the pallet sum header.
                if (col.HeaderText.Equals(Resources.ColNmSum) || col.HeaderText.Equals(Resources.ColNmPalletSum))
                {
                    indexY = col.Index;
                    continue;
                }
                if (col.HeaderText.Equals(Resources.ColNmCnt))
                {
                    indexCnt = col.Index;
                    continue;
                }
            }
            // If any of the three columns is missing, a message is shown and null is returned, so
            // no partial data reaches the graph.
            if (indexX == -1 || indexY == -1 || indexCnt == -1)
            {
                MessageBox.Show(GetMessageParent(), Resources.MsgFailedGetGraphCol, Resources.Msg_Title_Warn,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return null;
            }
            // Every row is included. For example, a row with "A", "15" and "3" becomes
            // ["A","15","3"]. Each cell must hold a non-null value.
            for (int i = 0; i < dgvCalcResult.RowCount; i++)
            {
                var list = new List<string>();
                list.Add(dgvCalcResult.Rows[i].Cells[indexX].Value.ToString());
                list.Add(dgvCalcResult.Rows[i].Cells[indexY].Value.ToString());
                list.Add(dgvCalcResult.Rows[i].Cells[indexCnt].Value.ToString());
                vals.Add(list);
            }
            return vals;
        }


        /// <summary>
        /// ヒストグラム用データ取得処理
        /// </summary>
        /// <returns>各選択データ</returns>
        private List<decimal> GetHistData()
        {
            // Collects the values of all selected columns into one flat decimal list. When it
            // returns null after showing a message, it sets DisplayedMessage. Non-numeric text
            // returns null without a message and without setting that flag.
            var x = new List<decimal>();
            decimal temp;
            var startIndex = 0;

            // All other modes keep startIndex 0.
            switch (Mode)
            {
                case DairyCheck:
                    startIndex = DGVColNum.DairyCheckStartCol;
                    break;
                case ProductRecord:
                    startIndex = DGVColNum.ProductRecordStartCol;
                    break;
            }
            if (dgvSearchResult.ColumnCount == 0)
            {
                MessageBox.Show(GetMessageParent(), Resources.MsgCannotHist, Resources.Msg_Title_Warn,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                DisplayedMessage = true;
                return null;
            }
            for (int i = 0; i < dgvSearchResult.Columns.Count; i++)
            {
                if (dgvSearchResult.Columns[i].Selected)
                {
                    if (dgvSearchResult.Columns[i].Index < startIndex)
                    {
                        MessageBox.Show(GetMessageParent(), Resources.MsgCannotGraphCol, Resources.Msg_Title_Warn,
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);

                        // Only the offending column is deselected before returning.
                        dgvSearchResult.Columns[i].Selected = false;

                        DisplayedMessage = true;
                        return null;
                    }
                    var value = "";
                    for (int j = 0; j < dgvSearchResult.Rows.Count; j++)
                    {
                        value = dgvSearchResult[i, j].Value.ToString();
                        // Empty cells are skipped, and any other text that does not parse ends the
                        // call at once.
                        if (decimal.TryParse(value, out temp))
                        {
                            x.Add(temp);
                        }
                        else if (!string.IsNullOrEmpty(value))
                        {
                            return null;
                        }
                    }

                    // x is shared by all selected columns, so a column with no numbers passes this
                    // check once an earlier column has added values.
                    if (!x.Any())
                    {
                        MessageBox.Show(GetMessageParent(), Resources.MsgCannotHist, Resources.Msg_Title_Warn,
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        dgvSearchResult.Columns[i].Selected = false;

                        DisplayedMessage = true;
                        return null;
                    }
                }
            }
            return x;
        }
        private void timer_Now_Tick(object sender, EventArgs e)
        {
            // The timer is stopped while the label is updated and then restarted at 1000 ms, so
            // the ticks after the first come about every second.
            this.timer_Now.Enabled = false;
            var now = DateTime.Now;
            // In .NET custom formats '/' and ':' are replaced by the current culture's date and
            // time separators.
            this.tssi_Now.Text = now.ToString("yyyy/MM/dd HH:mm:ss");
            this.timer_Now.Interval = 1000;
            this.timer_Now.Enabled = true;
        }
        private void ToolStripMenuItem_SelectColCopy_Click(object sender, EventArgs e)
        {
            // Builds a header line of the selected visible columns, then one line per row. Each
            // value is wrapped in double quotes, separated by tabs and ended with CRLF.
            if (RightClickDGV == null)
            {
                return;
            }
            string copyStr = "";
            string copyLine = "";

            foreach (DataGridViewColumn col in RightClickDGV.SelectedColumns)
            {
                if (!col.Visible)
                {
                    continue;
                }
                if (!copyStr.Equals(""))
                {
                    copyStr += "\t";
                }
                copyStr += "\"" + col.HeaderText + "\"";
            }
            copyStr += "\r\n";

            // Every row is included here, hidden rows too, unlike GetDGVSelectedString.
            for (int j = 0; j < RightClickDGV.Rows.Count; j++)
            {
                copyLine = "";

                foreach (DataGridViewColumn col in RightClickDGV.SelectedColumns)
                {
                    if (!col.Visible)
                    {
                        continue;
                    }

                    if (!copyLine.Equals(""))
                    {
                        copyLine += "\t";
                    }
                    // Each cell value must be non-null for ToString.
                    copyLine += "\"" + RightClickDGV[col.Index, j].Value.ToString() + "\"";
                }
                copyLine += "\r\n";
                copyStr += copyLine;
            }

        }

        /// <summary>
        /// 選択範囲のDGVの内容を文字列で取得
        /// </summary>
        /// <param name="isColCopy">グリッドの見出し行も文字列に取り込むかどうか</param>
        private string GetDGVSelectedString(bool isColCopy = false)
        {
            // Returns an empty string when no grid was right-clicked. Output is tab-separated and
            // double-quoted, with CRLF line ends; for example, "a" and "b" become
            // "\"a\"\t\"b\"\r\n".
            if (RightClickDGV == null)
            {
                return "";
            }
            string copyStr = "";
            string copyLine = "";
            if (isColCopy)
            {
                // The header line takes the selected visible columns in Columns order.
                foreach (DataGridViewColumn col in RightClickDGV.Columns)
                {
                    if (!col.Selected || !col.Visible)
                    {
                        continue;
                    }

                    if (!copyStr.Equals(""))
                    {
                        copyStr += "\t";
                    }
                    copyStr += "\"" + col.HeaderText + "\"";
                }
                copyStr += "\r\n";
            }

            foreach (DataGridViewRow clickRow in RightClickDGV.Rows)
            {
                copyLine = "";
                // In row mode only selected rows are kept, and in column mode only selected
                // columns. If neither button is checked, every visible row and column is included.
                if (rdoModeRow.Checked && !clickRow.Selected)
                {
                    continue;
                }
                // Hidden rows and columns are always left out, whatever the mode.
                if (!clickRow.Visible)
                {
                    continue;
                }
                foreach (DataGridViewColumn col in RightClickDGV.Columns)
                {
                    if (rdoModeCol.Checked && !col.Selected)
                    {
                        continue;
                    }
                    if (!col.Visible)
                    {
                        continue;
                    }

                    if (!copyLine.Equals(""))
                    {
                        copyLine += "\t";
                    }
                    // A null cell value becomes an empty quoted field.
                    copyLine += "\"" + RightClickDGV[col.Index, clickRow.Index].Value?.ToString() + "\"";
                }
                copyLine += "\r\n";
                copyStr += copyLine;
            }
            return copyStr;
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components container before the base form's own cleanup.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
