/*
 * Fills the main form's search results from the rows already held in outputList. Each of the three
 * search routines treats outputList[0] as the header row, builds grid columns from it, and drops
 * optional columns the user left unchecked. It then copies each later row that passes the checked
 * conditions from conditionTable, filterDT or the checklists, skipping rows with no non-empty
 * cell. All three follow the same order: a warning and early return when the condition lists are
 * empty, then a ProgressDialogForm advanced in fixed steps and polled for Canceled, then
 * SetDGVCellColor, a CalcMinMaxAVG call and the row count in the status label. A finally block
 * resets selection, re-enables the form and disposes the dialog. SetComboSummary refills the
 * summary combo and is called only by SearchZaiko.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Bravevio.Core;
using Bravevio.Core.Data;
using Bravevio.Core.Forms.Contents;
using Bravevio.Core.Forms.Controls;
using Bravevio.Core.Logging;
using Bravevio.CsvViewer.Forms.Contents.ProgressDialog;
using Application = System.Windows.Forms.Application;
using DataTable = System.Data.DataTable;
// 2022/06/01 コード修正

using System.Threading;
using System.Data.OleDb;

namespace Bravevio.CsvViewer.Forms.Contents.Main
{
    public partial class Fm_Main : FormBase
    {
        #region 在庫
        /// <summary>
        /// Adds a row only when its first cell is a checked, visible condition item and one
        /// ZaikoParams column matches a checked filterDT entry. Every header column is shown in
        /// dgvSearchResult.
        /// </summary>
        private void SearchZaiko()
        {
            // Created before the try, so the finally block can dispose it even when the method
            // returns at the warning.
            ProgressDialogForm pdfm = new ProgressDialogForm();

            try
            {
                // processingTimer is restarted here and handed to the dialog. It is stopped only
                // on the success path near the end of the try.
                processingTimer.Restart();
                pdfm.Minimum = 0;
                pdfm.Maximum = 100;
                pdfm.Value = 0;
                pdfm.SetProcessingTimer(processingTimer);

                //ヘッダー可変
                dgvSearchResult.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
                dgvCalcResult.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;



                // A search needs at least one lbCondition1 item and at least one checked
                // clbCondition2 item. Otherwise a warning is shown and the method returns before
                // the dialog is shown or any column is added, although the finally block still
                // runs.
                if (lbCondition1.Items.Count == 0 || clbCondition2.Items.Count == 0 || clbCondition2.CheckedItems.Count == 0)
                {
                    MessageBox.Show(GetMessageParent(), Properties.Resources.MsgCannotSearch,
                        Properties.Resources.Msg_Title_Warn, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                pdfm.Show(this);
                pdfm.Message1 = "検索処理中...";
                pdfm.Message2 = "対象取得中...";
                pdfm.Value = 10;


                //可変列としてセット
                var outputCols = new List<string>(outputList[0]);

                // The DataTable.Select filter compares IsChecked and IsVisible to the string
                // 'true'. Only the Item values of the matching condition rows are kept for the row
                // test.
                var conditions = conditionTable.Select(PropertyName.IsChecked + "  = " + "'true'" + " And " + PropertyName.IsVisible + "  = " + "'true'").ToList();
                var condition1s = conditions.Select(x => x[KeyName.Item].ToString()).ToList();

                // 列再表示用
                DataGridViewCell templete = new DataGridViewTextBoxCell();

                // This search keeps every header column and makes it visible at once, with no
                // optional columns to drop. No columns are added to dgvCalcResult here.
                for (int i = 0; i < outputCols.Count; i++)
                {
                    var dc = new DataGridViewColumn();
                    dc.CellTemplate = templete;
                    dc.Name = outputCols[i];
                    dc.HeaderText = outputCols[i];
                    dc.SortMode = DataGridViewColumnSortMode.NotSortable;
                    dc.ReadOnly = true;

                    dc.Visible = true;

                    dgvSearchResult.Columns.Add(dc);

                    // A cancel clears the rows and columns of both grids and returns. The finally
                    // block still resets selection and scroll bars and disposes the dialog.
                    if (pdfm.Canceled)
                    {
                        dgvSearchResult.Rows.Clear();
                        dgvSearchResult.Columns.Clear();
                        dgvCalcResult.Rows.Clear();
                        dgvCalcResult.Columns.Clear();
                        return;
                    }
                }

                pdfm.Value = 50;



                // Each data row is copied into a new list, so the checks below never change
                // outputList itself.
                foreach (var rows in outputList.Skip(1))
                {
                    List<string> lstRow = new List<string>(rows);

                    // Every listed Mode case sets 0, the same as the starting value, so the
                    // condition match always reads the first cell of the row.
                    int itemColumnIndex = 0;
                    switch (Mode)
                    {
                        case Zaiko:
                            itemColumnIndex = 0;
                            break;
                        case Zaiko_Fuku:
                            itemColumnIndex = 0;
                            break;
                        case Zaiko_Han:
                            itemColumnIndex = 0;
                            break;
                        case Zaiko_Buhin:
                            itemColumnIndex = 0;
                            break;
                        case Zaiko_Jikougu:
                            itemColumnIndex = 0;
                            break;
                    }


                    // List.Contains is an exact, case-sensitive string match against the checked
                    // condition items.
                    if (condition1s.Contains(lstRow[itemColumnIndex]))
                    {
                        //第２条件
                        DataRow cond2Row = null;
                        // Each ZaikoParams pair maps a Type1 key to a column index in the row. The
                        // loop stops at the first key for which filterDT holds a checked, visible
                        // entry whose Type2 equals that cell.
                        foreach (KeyValuePair<string, int> param in ZaikoParams)
                        {
                            // Single quotes in the cell value are doubled, so a value such as
                            // O'Neil stays one quoted literal inside the Select expression.
                            cond2Row = filterDT.Select(KeyName.Type1 + " = '" + param.Key + "' AND " +
                                                       KeyName.Type2 + " = '" + lstRow[param.Value].Replace("'", "''") + "' AND " +
                                                       PropertyName.IsChecked + " = " + "'true'" + "     AND " +
                                                       PropertyName.IsVisible + " = " + "'true'").FirstOrDefault();
                            if (cond2Row != null)
                            {
                                break;
                            }

                        }

                        // cond2Row holds the last Select result, so it is non-null only when the
                        // loop broke on a match. With an empty ZaikoParams it stays null and no
                        // row is added.
                        if (cond2Row != null)
                        {
                            // Rows whose cells are all empty strings are skipped, even when they
                            // pass both conditions.
                            if (lstRow.Any(x => x != ""))
                            {
                                dgvSearchResult.Rows.Add(lstRow.ToArray());

                                if (pdfm.Canceled)
                                {
                                    dgvSearchResult.Rows.Clear();
                                    dgvSearchResult.Columns.Clear();
                                    dgvCalcResult.Rows.Clear();
                                    dgvCalcResult.Columns.Clear();
                                    return;
                                }
                            }
                        }
                    }




                }


                pdfm.Value = 70;

                // The rdoModeCol radio button decides whether clicks in the results grid select
                // whole columns or whole rows.
                if (rdoModeCol.Checked)
                {
                    dgvSearchResult.SelectionMode = DataGridViewSelectionMode.FullColumnSelect;
                }
                else
                {
                    dgvSearchResult.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                }

                pdfm.Value = 80;
                SetDGVCellColor(dgvSearchResult);

                pdfm.Value = 90;

                // The summary choices are rebuilt for the current Mode after each run, so a stale
                // selection from another mode does not survive.
                SetComboSummary();


                CalcMinMaxAVGForZaiko();


                // The status label shows the grid's row count in brackets after the rows have been
                // added.
                tssl_dataCounter.Text = "[" + dgvSearchResult.Rows.Count.ToString() + "件]";

                // Header height stays user-resizable while columns and rows are filled. It is
                // switched to AutoSize once the grid is complete.
                dgvSearchResult.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                dgvCalcResult.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;

                // ストップウォッチ 測定終了   
                processingTimer.Stop();

                pdfm.Value = 100;
                // Blocks the UI thread for half a second with the bar at 100, before the finally
                // block closes the dialog.
                System.Threading.Thread.Sleep(500);

                // 2022/06/01 変更
                tabSearch.Text = _FileName;
            }
            catch (Exception ex)
            {

                // Exceptions are logged and not rethrown, so the caller gets no signal. The grids
                // keep whatever was added before the failure.
                Logger.WriteError(CallerInfo.New(), ex);
            }
            finally
            {
                // These steps run on every exit path, including cancels and the warning return.
                // They clear selection, re-enable the form, close and dispose the dialog unless it
                // is already disposed, and restore both scroll bars.
                dgvSearchResult.ClearSelection();
                dgvCalcResult.ClearSelection();
                Enabled = true;

                if (!pdfm.IsDisposed)
                {
                    if (pdfm.showed)
                    {
                        pdfm.CloseProcess();
                    }
                    pdfm.Dispose();
                }
                dgvSearchResult.ScrollBars = ScrollBars.Both;
                dgvCalcResult.ScrollBars = ScrollBars.Both;
            }
        }
        /// <summary>
        /// Fills cmbSummary with the column headers that can be chosen for grouping in the current
        /// Mode. BeginUpdate and EndUpdate hold back redrawing while the list is replaced.
        /// </summary>
        private void SetComboSummary()
        {
            cmbSummary.BeginUpdate();
            cmbSummary.Items.Clear();

            // This entry is always added first, so SelectedIndex 0 below is valid even for a Mode
            // with no case, which leaves it as the only entry.
            cmbSummary.Items.Add(Properties.Resources.SummaryConditionNothing);

            switch (Mode)
            {
                case Zaiko:
                    cmbSummary.Items.Add(CSVColumnHeader.COLNM_Zaiko_Brand);
                    cmbSummary.Items.Add(CSVColumnHeader.COLNM_Zaiko_LotNo);
                    cmbSummary.Items.Add(CSVColumnHeader.COLNM_Zaiko_Area);
                    cmbSummary.Items.Add(CSVColumnHeader.COLNM_Zaiko_Place);
                    cmbSummary.Items.Add(CSVColumnHeader.COLNM_Zaiko_Customer);
                    cmbSummary.Items.Add(CSVColumnHeader.COLNM_Zaiko_ItemNm);

                    break;

                case Zaiko_Fuku:
                    cmbSummary.Items.Add(CSVColumnHeader.COLNM_Zaiko_BrandNm);
                    cmbSummary.Items.Add(CSVColumnHeader.COLNM_Zaiko_LotNo);
                    cmbSummary.Items.Add(CSVColumnHeader.COLNM_Zaiko_Area);
                    cmbSummary.Items.Add(CSVColumnHeader.COLNM_Zaiko_Place);

                    break;

                case Zaiko_Han:
                    cmbSummary.Items.Add(CSVColumnHeader.COLNM_Zaiko_LotNo);
                    cmbSummary.Items.Add(CSVColumnHeader.COLNM_Zaiko_OrderNo);
                    cmbSummary.Items.Add(CSVColumnHeader.COLNM_Zaiko_Customer);
                    cmbSummary.Items.Add(CSVColumnHeader.COLNM_Zaiko_ItemNm);
                    cmbSummary.Items.Add(CSVColumnHeader.COLNM_Zaiko_Shape);
                    cmbSummary.Items.Add(CSVColumnHeader.COLNM_Zaiko_Shikakari);
                    cmbSummary.Items.Add(CSVColumnHeader.COLNM_Zaiko_Shiage);
                    cmbSummary.Items.Add(CSVColumnHeader.COLNM_Zaiko_Area);
                    cmbSummary.Items.Add(CSVColumnHeader.COLNM_Zaiko_Place);

                    break;

                case Zaiko_Buhin:
                    cmbSummary.Items.Add(CSVColumnHeader.COLNM_Zaiko_PartsNm);
                    cmbSummary.Items.Add(CSVColumnHeader.COLNM_Zaiko_TypeNo);
                    cmbSummary.Items.Add(CSVColumnHeader.COLNM_Zaiko_UsePlanProc);//2018/08/01 modify
                    cmbSummary.Items.Add(CSVColumnHeader.COLNM_Zaiko_Area);
                    cmbSummary.Items.Add(CSVColumnHeader.COLNM_Zaiko_Place);

                    break;

                case Zaiko_Jikougu:
                    cmbSummary.Items.Add(CSVColumnHeader.COLNM_Zaiko_JikouguNm);
                    cmbSummary.Items.Add(CSVColumnHeader.COLNM_Zaiko_TypeNo);
                    cmbSummary.Items.Add(CSVColumnHeader.COLNM_Zaiko_OrderNo);
                    cmbSummary.Items.Add(CSVColumnHeader.COLNM_Zaiko_Customer);
                    cmbSummary.Items.Add(CSVColumnHeader.COLNM_Zaiko_ItemNm);
                    cmbSummary.Items.Add(CSVColumnHeader.COLNM_Zaiko_Machine);
                    cmbSummary.Items.Add(CSVColumnHeader.COLNM_Zaiko_Area);
                    cmbSummary.Items.Add(CSVColumnHeader.COLNM_Zaiko_Place);
                    break;

                //2018/08/01 add start
                case Pallet:
                    cmbSummary.Items.Add(CSVColumnHeader.COLNM_Pallet_PalletType);
                    cmbSummary.Items.Add(CSVColumnHeader.COLNM_Pallet_Area);
                    cmbSummary.Items.Add(CSVColumnHeader.COLNM_Pallet_Place);
                    break;
                    //2018/08/01 add end
            }

            cmbSummary.SelectedIndex = 0;

            cmbSummary.EndUpdate();
        }

        #endregion

        /// <summary>
        /// 出荷
        /// </summary>
        private void SearchIssued()
        {
            // Shows the rows of outputList in both grids. Header columns 2 through 9 are kept only
            // when checked in clbCondition2, and in Issued mode a row is kept only when its second
            // cell is checked in clbCondition1.
            ProgressDialogForm pdfm = new ProgressDialogForm();

            try
            {
                processingTimer.Restart();
                pdfm.Minimum = 0;
                pdfm.Maximum = 100;
                pdfm.Value = 0;
                pdfm.SetProcessingTimer(processingTimer);

                //ヘッダー可変
                dgvSearchResult.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
                dgvCalcResult.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;

                // Here both checklists must have items, and each must have at least one checked
                // item.
                if (clbCondition1.Items.Count == 0 || clbCondition1.CheckedItems.Count == 0 ||
                    clbCondition2.Items.Count == 0 || clbCondition2.CheckedItems.Count == 0)
                {
                    MessageBox.Show(GetMessageParent(), Properties.Resources.MsgCannotSearch,
                        Properties.Resources.Msg_Title_Warn, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                pdfm.Show(this);
                pdfm.Message1 = "検索処理中...";
                pdfm.Message2 = "対象取得中...";
                pdfm.Value = 10;

                //可変列としてセット
                var outputCols = new List<string>(outputList[0]);                

                // Collects the Item field of each checked clbCondition2 entry. The entries are
                // DataRowView objects, and these values are compared with header names below.
                var condition2items = new List<string>();
                for (int i = 0; i < clbCondition2.Items.Count; i++)
                {
                    if (clbCondition2.GetItemChecked(i))
                    {
                        DataRowView rowView = (DataRowView)clbCondition2.Items[i];
                        condition2items.Add(rowView.Row[KeyName.Item].ToString());
                    }
                }

                var disableIndexs = new List<int>();

                // 列再表示用
                DataGridViewCell templete = new DataGridViewTextBoxCell();

                for (int i = 0; i < outputCols.Count; i++)
                {
                    // Only header positions 2 through 9 are optional, and each is dropped unless
                    // its header is a checked Item. For example, with ten headers and only index 3
                    // checked, indices 2 and 4 to 9 go to disableIndexs and three columns remain.
                    if ((2 <= i && i <= 9) && !condition2items.Contains(outputCols[i]))
                    {
                        disableIndexs.Add(i);
                    }
                    else
                    {
                        var dc = new DataGridViewColumn();
                        dc.CellTemplate = templete;
                        dc.Name = outputCols[i];
                        dc.HeaderText = outputCols[i];
                        dc.SortMode = DataGridViewColumnSortMode.NotSortable;
                        dc.ReadOnly = true;
                        
                        // Columns start hidden and are shown in the header pass after all rows are
                        // loaded.
                        dc.Visible = false;

                        dgvSearchResult.Columns.Add(dc);

                        // dgvCalcResult gets a copy of every kept column, so both grids have the
                        // same column count and order. The header pass below indexes both grids
                        // with the same i, which depends on this.
                        var dccalc = (DataGridViewColumn)dc.Clone();
                        // Its own header cell, as Clone gives on Windows: Mono's clone shares dc's.
                        dccalc.HeaderCell = (DataGridViewColumnHeaderCell)dc.HeaderCell.Clone();
                        dccalc.CellTemplate = templete;
                        dgvCalcResult.Columns.Add(dccalc);

                        if (pdfm.Canceled)
                        {
                            dgvSearchResult.Rows.Clear();
                            dgvSearchResult.Columns.Clear();
                            dgvCalcResult.Rows.Clear();
                            dgvCalcResult.Columns.Clear();
                            return;
                        }
                    }
                }

                pdfm.Value = 50;

                foreach (var rows in outputList.Skip(1))
                {
                    List<string> lstRow = new List<string>(rows);
                    // Removing from the highest index down keeps the lower indices valid. Removing
                    // upward would shift later cells and drop the wrong ones. The trimmed row then
                    // lines up with the columns added above.
                    for (int i = lstRow.Count - 1; i > -1; i--)
                    {
                        if (disableIndexs.Contains(i))
                        {
                            lstRow.RemoveAt(i);
                        }
                    }

                    //------------------
                    // 20170330 出荷済のGujiⅡ検索⇒「基本」を選択したので作。forループを抜ける
                    //------------------
                    if (Mode == Issued)
                    {
                        //列挙にある「モード」を判定
                        var modeCol = lstRow[1];
                        // Only positions 2 through 9 are ever removed, so lstRow[1] is still the
                        // row's second cell. CheckedItems.Contains compares it with the checked
                        // clbCondition1 entries.
                        if (!clbCondition1.CheckedItems.Contains(modeCol)) { continue; }
                    }

                    // Rows made only of empty strings are skipped.
                    if (lstRow.Any(x => x != ""))
                    {
                        dgvSearchResult.Rows.Add(lstRow.ToArray());

                        if (pdfm.Canceled)
                        {
                            dgvSearchResult.Rows.Clear();
                            dgvSearchResult.Columns.Clear();
                            dgvCalcResult.Rows.Clear();
                            dgvCalcResult.Columns.Clear();
                            return;
                        }
                    }
                }

                pdfm.Value = 70;

                string tmpStr = "";

                // Over its first two columns the calc grid shows the fixed labels 内容 and －. Every
                // other column copies the search grid's header, and both grids' columns become
                // visible here.
                for (int i = 0; i < dgvSearchResult.Columns.Count; i++)
                {
                    tmpStr = dgvSearchResult.Columns[i].HeaderText;

                    switch (i)
                    {
                        case 0:
                            tmpStr = "内容";
                            break;
                        case 1:
                            tmpStr = "－";
                            break;
                    }                    

                    dgvCalcResult.Columns[i].HeaderText = tmpStr;

                    dgvSearchResult.Columns[i].Visible = true;
                    dgvCalcResult.Columns[i].Visible = true;

                    if (pdfm.Canceled)
                    {
                        dgvSearchResult.Rows.Clear();
                        dgvSearchResult.Columns.Clear();
                        dgvCalcResult.Rows.Clear();
                        dgvCalcResult.Columns.Clear();
                        return;
                    }
                }

                if (rdoModeCol.Checked)
                {
                    dgvSearchResult.SelectionMode = DataGridViewSelectionMode.FullColumnSelect;
                }
                else
                {
                    dgvSearchResult.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                }

                pdfm.Value = 80;
                SetDGVCellColor(dgvSearchResult);

                pdfm.Value = 90;
                CalcMinMaxAVG();

                tssl_dataCounter.Text = "[" + dgvSearchResult.Rows.Count.ToString() + "件]";

                dgvSearchResult.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                dgvCalcResult.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;

                // ストップウォッチ 測定終了   
                processingTimer.Stop();

                pdfm.Value = 100;
                System.Threading.Thread.Sleep(500);
                
                // 2022/06/01 変更
                tabSearch.Text = _FileName;
            }
            catch (Exception ex)
            {

                Logger.WriteError(CallerInfo.New(), ex);
            }
            finally
            {
                dgvSearchResult.ClearSelection();
                dgvCalcResult.ClearSelection();
                // Re-enabled on every exit path; the dialog is closed only if its showed flag is
                // set and disposed if not already disposed.
                Enabled = true;

                if (!pdfm.IsDisposed)
                {
                    if (pdfm.showed)
                    {
                        pdfm.CloseProcess();
                    }
                    pdfm.Dispose();
                }

                dgvSearchResult.ScrollBars = ScrollBars.Both;
                dgvCalcResult.ScrollBars = ScrollBars.Both;
            }
        }

        /// <summary>
        /// 自検ログ
        /// </summary>
        private void SearchDairyCheckProductRecord()
        {
            // Shows the rows of outputList in both grids. Comma-containing headers are kept only
            // when they match a checked condition, and rows may also be filtered on their third
            // and fourth cells through filterDT.
            ProgressDialogForm pdfm = new ProgressDialogForm();

            try
            {
                processingTimer.Restart();
                pdfm.Minimum = 0;
                pdfm.Maximum = 100;
                pdfm.Value = 0;
                pdfm.SetProcessingTimer(processingTimer);

                //ヘッダー可変
                dgvSearchResult.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
                dgvCalcResult.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;

                //--------
                // 20220427 印刷試験項目2が選択できるようになったので、lbCondition1のチェックは表示項目があった場合のみとする。
                //--------
                if ((lbCondition1.Visible && lbCondition1.Items.Count == 0) ||
                    (clbCondition1.Visible && clbCondition1.Items.Count == 0) ||
                    clbCondition2.Items.Count == 0 || clbCondition2.CheckedItems.Count == 0)
                {
                    MessageBox.Show(GetMessageParent(), Properties.Resources.MsgCannotSearch,
                        Properties.Resources.Msg_Title_Warn, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                pdfm.Show(this);
                pdfm.Message1 = "検索処理中...";
                pdfm.Message2 = "対象取得中...";
                pdfm.Value = 10;

                //可変列としてセット
                var outputCols = new List<string>(outputList[0]);

                //固定列
                var conditions = conditionTable.Select(PropertyName.IsChecked + "  = " + "'true'" + " And " + PropertyName.IsVisible + "  = " + "'true'").ToList();
                // Each checked, visible condition becomes a "Category,Item" string, the same shape
                // as the comma headers tested below.
                var conditionStrArray = conditions.Select(x => x[KeyName.Category].ToString() + "," + x[KeyName.Item].ToString()).ToList();

                var disableIndexs = new List<int>();

                // 列再表示用
                DataGridViewCell templete = new DataGridViewTextBoxCell();

                for (int i = 0; i < outputCols.Count; i++)
                {
                    //半製品完成品問わず＋４以下で判定　⇒結果項目をはじくため
                    if ((outputCols[i].Contains(',')) && !conditionStrArray.Contains(outputCols[i].Replace("_結果","")))
                    {
                        disableIndexs.Add(i);
                    }
                    else
                    {
                        var dc = new DataGridViewColumn();
                        dc.CellTemplate = templete;
                        dc.Name = outputCols[i];
                        dc.HeaderText = outputCols[i];
                        dc.SortMode = DataGridViewColumnSortMode.NotSortable;
                        dc.ReadOnly = true;
                        
                        dc.Visible = false;

                        dgvSearchResult.Columns.Add(dc);

                        var dccalc = (DataGridViewColumn)dc.Clone();
                        // Its own header cell, as Clone gives on Windows: Mono's clone shares dc's.
                        dccalc.HeaderCell = (DataGridViewColumnHeaderCell)dc.HeaderCell.Clone();
                        dccalc.CellTemplate = templete;
                        dgvCalcResult.Columns.Add(dccalc);

                        if (pdfm.Canceled)
                        {
                            dgvSearchResult.Rows.Clear();
                            dgvSearchResult.Columns.Clear();
                            dgvCalcResult.Rows.Clear();
                            dgvCalcResult.Columns.Clear();
                            return;
                        }
                    }
                }

                pdfm.Value = 50;

                //2016/02/27 行の集計データ判定処理の為判定用に変数に保存
                var PanelCheckCheck = outputCols.Contains(csvData[0][4]);

                foreach (var rows in outputList.Skip(1))
                {
                    //対象行
                    List<string> lstRow = new List<string>(rows);     
                    for (int i = lstRow.Count - 1; i > -1; i--)
                    {
                        if (disableIndexs.Contains(i))
                        {
                            lstRow.RemoveAt(i);
                        }
                    }

                    // When PanelCheckCheck is false, every row passes this gate. When it is true,
                    // the row's cells 2 and 3 must match Type1 and Type2 of a checked, visible
                    // filterDT entry, with single quotes doubled.
                    if (!PanelCheckCheck ||
                        filterDT.Select(KeyName.Type1 + " = '" + lstRow[2].Replace("'", "''") + "' AND " +
                                       KeyName.Type2 + " = '" + lstRow[3].Replace("'", "''") + "' AND " +
                                       PropertyName.IsChecked + " = " + "'true'" + "     AND " +
                                       PropertyName.IsVisible + " = " + "'true'").FirstOrDefault() != null)
                    {
                        int Count =0;
                        //集計データがあった場合⇒ｂｌａｎｋ表示は除外する
                        if (PanelCheckCheck)
                        {
                            // Counts the non-empty cells from index 4 up to, but not including,
                            // the last cell. For a 10-cell row, Skip(4) leaves indices 4 to 9 and
                            // Take(5) keeps 4 to 8. A row with fewer than six cells counts 0 and
                            // is skipped.
                            Count = lstRow.Skip(4).Take(lstRow.Count - 5).Count(x => x != "");    
                        }
                        //ｂｌａｎｋ表示も行う
                        else
                        {
                            // Counts every non-empty cell from index 2 on, including the last one.
                            Count = lstRow.Skip(2).Count(x => x != "");    
                        }
                        if (Count != 0)
                        {
                            dgvSearchResult.Rows.Add(lstRow.ToArray());
                            if (pdfm.Canceled)
                            {
                                dgvSearchResult.Rows.Clear();
                                dgvSearchResult.Columns.Clear();
                                dgvCalcResult.Rows.Clear();
                                dgvCalcResult.Columns.Clear();
                                return;
                            }
                        }  
                    }
                }

                pdfm.Value = 70;

                string Str = "";
                bool visibility;

                for (int i = 0; i < dgvSearchResult.Columns.Count; i++)
                {

                    Str = dgvSearchResult.Columns[i].HeaderText;
                    // Visibility is decided from the full "Category,Item" header before it is
                    // shortened on the next line.
                    visibility = SetDGVColumnVisibility(Str);
                    // A comma header shows only its second part: "A,B" becomes "B", and "A,B,C"
                    // also becomes "B".
                    string headerTextStr = Str.Contains(',') ? Str.Split(',')[1] : Str;

                    dgvSearchResult.Columns[i].HeaderText = headerTextStr;

                    // The calc grid's first two columns get the fixed labels 内容 and －, while the
                    // search grid keeps the shortened header.
                    switch (i)
                    {
                        case 0:
                            headerTextStr = "内容";
                            break;
                        case 1:
                            headerTextStr = "－";
                            break;
                    }

                    dgvCalcResult.Columns[i].HeaderText = headerTextStr;

                    dgvSearchResult.Columns[i].Visible = visibility;
                    dgvCalcResult.Columns[i].Visible = visibility;

                    if (pdfm.Canceled)
                    {
                        dgvSearchResult.Rows.Clear();
                        dgvSearchResult.Columns.Clear();
                        dgvCalcResult.Rows.Clear();
                        dgvCalcResult.Columns.Clear();
                        return;
                    }
                }
                
                // 2022/06/01 変更 外部からの検索時のみ先頭列を非表示
                if (FennenexSearchMode == data || FennenexSearchMode == sum)
                {
                    dgvSearchResult.Columns[0].Visible = false;
                }

                if (rdoModeCol.Checked)
                {
                    dgvSearchResult.SelectionMode = DataGridViewSelectionMode.FullColumnSelect;
                }
                else
                {
                    dgvSearchResult.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                }

                pdfm.Value = 80;
                SetDGVCellColor(dgvSearchResult);

                pdfm.Value = 90;
                CalcMinMaxAVG();


                tssl_dataCounter.Text = "[" + dgvSearchResult.Rows.Count.ToString() + "件]";

                dgvSearchResult.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                dgvCalcResult.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;


                // ストップウォッチ 測定終了   
                processingTimer.Stop();

                pdfm.Value = 100;
                System.Threading.Thread.Sleep(500);
                
                // 2022/06/01 変更
                tabSearch.Text = _FileName;
            }
            catch (Exception ex)
            {

                // Logged and swallowed, like the other searches. Grids may keep a partial result.
                Logger.WriteError(CallerInfo.New(), ex);
            }
            finally
            {
                dgvSearchResult.ClearSelection();
                dgvCalcResult.ClearSelection();
                Enabled = true;

                // The dialog is disposed on every path unless already disposed; CloseProcess runs
                // only when its showed flag is set.
                if (!pdfm.IsDisposed)
                {
                    if (pdfm.showed)
                    {
                        pdfm.CloseProcess();
                    }
                    pdfm.Dispose();
                }

                dgvSearchResult.ScrollBars = ScrollBars.Both;
                dgvCalcResult.ScrollBars = ScrollBars.Both;
            }
        }
    }
}
