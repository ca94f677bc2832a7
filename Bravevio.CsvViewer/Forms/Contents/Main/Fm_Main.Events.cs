/*
 * Handles the main form's events: it keeps the result panel's height at a stored share of the
 * lower split area across resizes, and it serves the context menus, the clipboard copies, the
 * condition lists, the graph and histogram buttons and the search. Each context menu's Opening
 * handler records the right-clicked control in a field (contextMenuSourceControl or
 * RightClickDGV), and the click handlers that follow read that field. Category selection in
 * lbCondition1 is written into conditionTable, which SearchPallet later reads to decide which CSV
 * rows to show. Mode decides the path in most handlers: the inventory and pallet modes graph the
 * calculated totals, and the other modes graph the columns selected in the grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Bravevio.Core;
using Bravevio.Core.Data;
using Bravevio.Core.Forms;
using Bravevio.Core.Forms.Contents;
using Bravevio.Core.Forms.Controls;
using Bravevio.CsvViewer.Forms.Contents.ProgressDialog;

// ReSharper disable ExceptionNotDocumented

namespace Bravevio.CsvViewer.Forms.Contents.Main
{
    public partial class Fm_Main : FormBase
    {
        private void Fm_Main_ResizeEnd(object sender, EventArgs e)
        {
            // Scales the panel by the stored ratio of the height left for it, which is Panel2
            // minus the graph button strip. For example, Panel2 at 600, a strip of 40 and a ratio
            // of 0.5 give (600 - 40) * 0.5 = 280.
            panelResultParent.Height = (int)((splitContainer1.Panel2.Height - panelGraphBtnParent.Height) * _ResultHeightPer);
            if (this.WindowState == FormWindowState.Maximized && dgvSearchResult.Columns.Count != 0)
            {
                // When maximized, the first column is widened by one pixel and then narrowed back,
                // so its width ends where it began while the grid still handles two width changes
                // before the refresh.
                dgvSearchResult.Columns[0].Width = dgvSearchResult.Columns[0].Width + 1;
                dgvSearchResult.Columns[0].Width = dgvSearchResult.Columns[0].Width - 1;
                dgvSearchResult.Refresh();
            }
        }
        private void splitter3_splitterMoved(object sender, SplitterEventArgs e)
        {
            // Stores the result panel's share of the available height so that later resizes can
            // keep it. For example, a panel of 280 in 600 - 40 = 560 gives 0.5.
            _ResultHeightPer = (double)panelResultParent.Height / (double)(splitContainer1.Panel2.Height - panelGraphBtnParent.Height);
            dgvSearchResult.Refresh();
        }
        private void Fm_Main_SizeChanged(object sender, EventArgs e)
        {
            // While the ratio is still zero the handler does nothing, because applying it would
            // shrink the result panel to height 0.
            if (_ResultHeightPer == 0) { return; }
            dgvSearchResult.Refresh();
            panelResultParent.Height = (int)((splitContainer1.Panel2.Height - panelGraphBtnParent.Height) * _ResultHeightPer);
        }
        private void ToolStripMenuItem_AllCheckON_Click(object sender, EventArgs e) { SetCheckFromContext(true); }
        private void ToolStripMenuItem_AllCheckOFF_Click(object sender, EventArgs e) { SetCheckFromContext(false); }

        /// <summary>
        /// Acts on whichever CheckedListBox the context menu was opened on, as recorded by
        /// contextMenuCondition_Opening. Every item is set to the given state, and then that list's
        /// ItemCheck handler is called once with a null sender and null args, so that handler has
        /// to accept nulls.
        /// </summary>
        private void SetCheckFromContext(bool isCheck)
        {
            Control senderControl = contextMenuSourceControl;
            CheckedListBox clb = null;
            // The two lists are matched by control Name. Any other source control leaves clb null,
            // and the method returns without changing anything.
            if (string.Equals(senderControl.Name, this.clbCondition1.Name)) { clb = this.clbCondition1; }
            else if (string.Equals(senderControl.Name, this.clbCondition2.Name)) { clb = this.clbCondition2; }
            if (clb == null) { return; }
            for (int i = 0; i < clb.Items.Count; i++)
            {
                clb.SetItemChecked(i, isCheck);
            }
            if (string.Equals(senderControl.Name, this.clbCondition1.Name)) { clbCondition1_ItemCheck(null, null); }
            else if (string.Equals(senderControl.Name, this.clbCondition2.Name)) { clbCondition2_ItemCheck(null, null); }
        }

        private void contextMenuCondition_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ContextMenuStrip listContext = (ContextMenuStrip)sender;
            contextMenuSourceControl = listContext.SourceControl;
            // The cast assumes the menu is attached only to CheckedListBox controls; any other
            // source control throws InvalidCastException here. Cancelling on an empty list also
            // clears the field, so no stale source control is left behind.
            if (((CheckedListBox)contextMenuSourceControl).Items.Count == 0)
            {
                //発信先にアイテムが無い場合は表示を抑止
                contextMenuSourceControl = null;
                e.Cancel = true;
            }
        }

        private void cmsSearchResult_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ContextMenuStrip listContext = (ContextMenuStrip)sender;
            // The menu must be attached only to DataGridView controls. The grid stored here is the
            // one the copy handlers read.
            RightClickDGV = (DataGridView)listContext.SourceControl;
            // If the grid has no rows the menu is cancelled and the field is cleared, so the copy
            // handlers return at once.
            if (RightClickDGV.RowCount < 1)
            {
                RightClickDGV = null;
                //発信先に行が無い場合は表示を抑止
                e.Cancel = true;
            }
            else if (RightClickDGV.Name.Equals(this.dgvCalcResult.Name))
            {
                // On the calculation grid the column and row selection copy items are hidden.
                this.ToolStripMenuItem_SelectColumnCopy.Visible = false;
                this.ToolStripMenuItem_SelectRowCopy.Visible = false;
            }
            else
            {
                // On the search grid only the selection copy item that matches the current
                // selection mode is shown.
                this.ToolStripMenuItem_SelectColumnCopy.Visible = rdoModeCol.Checked;
                this.ToolStripMenuItem_SelectRowCopy.Visible = rdoModeRow.Checked;
            }
        }

        private void ToolStripMenuItem_AllCopy_Click(object sender, EventArgs e)
        {
            //右クリックされた領域の全セルをクリップボードに保存
            if (RightClickDGV == null) { return; }
            string copyHederStr = "";
            string copyRowStr = "";
            foreach (DataGridViewColumn column in RightClickDGV.Columns)
            {
                if (column.Visible)
                {
                    if (!copyHederStr.Equals("")) { copyHederStr += "\t"; }
                    copyHederStr += "\"" + column.HeaderText + "\"";
                }
            }
            copyHederStr += "\r\n";
            // Rows are walked by index and columns in their collection order, so the copied text
            // follows the same column order as the header line built above.
            for (int i = 0; i < RightClickDGV.Rows.Count; i++)
            {
                copyRowStr = "";
                for (int j = 0; j < RightClickDGV.Columns.Count; j++)
                {
                    if (RightClickDGV.Columns[j].Visible)
                    {
                        if (!copyRowStr.Equals("")) { copyRowStr += "\t"; }
                        copyRowStr += "\"" + RightClickDGV[j, i].Value?.ToString() + "\"";
                    }
                }
                copyRowStr += "\r\n";
                copyHederStr += copyRowStr;
            }
            Clipboard.SetDataObject(copyHederStr);
        }

        private void ToolStripMenuItem_SelectCopy_Click(object sender, EventArgs e)
        {
            if (RightClickDGV == null) { return; }
            if (RightClickDGV.SelectedCells.Count == 0)
            {
                MessageBox.Show(GetMessageParent(), Properties.Resources.MsgNoCopyData, Properties.Resources.Msg_Title_Warn, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Both selection copy items share this handler. The clicked item's Name decides the
            // mode: the column copy item passes true and any other item passes false.
            Clipboard.SetDataObject(GetDGVSelectedString(((ToolStripMenuItem)sender).Name == "ToolStripMenuItem_SelectColumnCopy"));
        }

        private void rdoSelectMode_CheckedChanged(object sender, EventArgs e)
        {
            dgvSearchResult.ClearSelection();
            // The selection is cleared before the mode switches, so no selection from the previous
            // mode stays on the grid.
            dgvSearchResult.SelectionMode = this.rdoModeCol.Checked ? DataGridViewSelectionMode.FullColumnSelect : DataGridViewSelectionMode.FullRowSelect;
        }
        private void rdoBackColorJudge_CheckedChanged(object sender, EventArgs e)
        {
            // Both background colour radios recolour the search grid through the same call.
            SetDGVCellColor(dgvSearchResult);
        }
        private void rdoBackColorStripe_CheckedChanged(object sender, EventArgs e)
        {
            SetDGVCellColor(dgvSearchResult);
        }

        #region チェックボックスリストの動作定義
        /// <summary>
        /// Each category in lbCondition1 sets IsVisible on every conditionTable row of that
        /// category to whether the category is selected. Then every item in clbCondition2 has its
        /// check mark reloaded from the matching row's IsChecked value.
        /// </summary>
        private void lbCondition1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Nothing can be updated until conditionTable exists, and a hidden list is
                // ignored.
                if (conditionTable == null) { return; }
                if (this.lbCondition1.Visible == false) { return; }
                //カーソルを待機中に変更し処理時間が掛かることを表示
                Cursor.Current = Cursors.WaitCursor;
                // BeginUpdate holds off repainting during the many SetItemChecked calls. EndUpdate
                // in the finally block resumes painting even when an exception is logged.
                clbCondition2.BeginUpdate();
                for (int index = 0; index < lbCondition1.Items.Count; index++)
                {
                    bool isSelected;
                    if (lbCondition1.GetSelected(index))
                    {
                        isSelected = true;
                    }
                    else
                    {
                        isSelected = false;
                    }
                    // Single quotes are doubled for the DataTable filter syntax. For example, a
                    // category A'B becomes Category = 'A''B'.
                    foreach (DataRow row in conditionTable.Select(KeyName.Category + " = '" + lbCondition1.Items[index].ToString().Replace("'", "''") + "'"))
                    {
                        row[PropertyName.IsVisible] = isSelected;
                    }
                }
                DataRow dr = null;
                for (int i = 0; i < clbCondition2.Items.Count; i++)
                {
                    // The items of clbCondition2 must be DataRowView objects. The row with the
                    // same category and item is looked up, and the first match is used.
                    dr = conditionTable.Select(
                        KeyName.Category + " = '" + ((DataRowView)clbCondition2.Items[i]).Row[KeyName.Category].ToString().Replace("'", "''") + "' And " +
                        KeyName.Item + " = '" + ((DataRowView)clbCondition2.Items[i]).Row[KeyName.Item].ToString().Replace("'", "''") + "'").FirstOrDefault();
                    // An item with no matching row keeps its current check state.
                    if (dr != null)
                    {
                        clbCondition2.SetItemChecked(i, Convert.ToBoolean(dr[PropertyName.IsChecked]));
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are written to the log only; the user sees no message.
                Bravevio.Core.Logging.Logger.WriteError(CallerInfo.New(), ex);
            }
            finally
            {
                clbCondition2.EndUpdate();
                Cursor.Current = Cursors.Default;
            }
        }

        private void lbCondition1_DrawItem(object sender, DrawItemEventArgs e)
        {
            // A negative index means there is no item to draw, so nothing is painted.
            if (e.Index < 0) { return; }
            // The background goes first, so the stripe drawn over it stays.
            e.DrawBackground();
            // Rows at even indexes (0, 2, 4, ...) whose state is not Selected get a WhiteSmoke
            // stripe, which gives the list alternating row shading.
            if (e.State != DrawItemState.Selected && e.Index % 2 == 0)
            {
                e.Graphics.FillRectangle(Brushes.WhiteSmoke, e.Bounds);
            }
            using (var brush = new SolidBrush(e.ForeColor))
            {
                // The item text is drawn with the state's foreground colour. The brush is disposed
                // after each item.
                e.Graphics.DrawString(lbCondition1.Items[e.Index].ToString(), e.Font, brush, e.Bounds, StringFormat.GenericDefault);
            }
        }

        #endregion

        #region グラフ描画ボタンクリック時の処理
        /// <summary>
        /// The inventory and pallet modes graph the calculated totals, so a summary condition must
        /// be chosen first.
        /// </summary>
        private bool CanGraphDraw()
        {
            switch (Mode)
            {
                case Zaiko:
                case Zaiko_Fuku:
                case Zaiko_Han:
                case Zaiko_Buhin:
                case Zaiko_Jikougu:
                case Pallet:
                    // The choice is found by comparing the combo box text with the resource string
                    // for "no summary condition".
                    if (cmbSummary.Text.Equals(Properties.Resources.SummaryConditionNothing))
                    {
                        MessageBox.Show(GetMessageParent(), Properties.Resources.MsgNotSelectedSummary, Properties.Resources.Msg_Title_Warn, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                    break;
                default:
                    break;
            }
            return true;
        }

        private void buttonHistogram_Click(object sender, EventArgs e)
        {
            // If a graph dialog is already open, the button does nothing.
            if (!CanGraphDraw()) { return; }
            if (graphDialog != null) { return; }
            switch (Mode)
            {
                case Zaiko:
                case Zaiko_Fuku:
                case Zaiko_Han:
                case Zaiko_Buhin:
                case Zaiko_Jikougu:
                case Pallet:
                    // The summary modes draw their totals through the ordinary graph button
                    // instead of a histogram.
                    buttonGraph_Click(null, null);
                    break;
                default:
                    // The flag is cleared before GetHistData and checked after it. If the result
                    // is null and the flag is still false, the ordinary graph is drawn instead.
                    // The flag is then reset either way.
                    DisplayedMessage = false;
                    try
                    {
                        // A histogram needs column selection mode with exactly one column
                        // selected; otherwise a warning is shown and nothing is drawn.
                        if (rdoModeCol.Checked == false)
                        {
                            MessageBox.Show(GetMessageParent(), Properties.Resources.MsgCannotGraphMode, Properties.Resources.Msg_Title_Warn, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                        if (dgvSearchResult.SelectedColumns.Count != 1)
                        {
                            MessageBox.Show(GetMessageParent(), Properties.Resources.MsgCannotHist, Properties.Resources.Msg_Title_Warn, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                        var result = GetHistData();
                        if (result == null)
                        {
                            if (!DisplayedMessage) { buttonGraph_Click(null, null); }
                            DisplayedMessage = false;
                            return;
                        }
                        HistoData histogramData = new HistoData()
                        {
                            Title = dgvSearchResult.SelectedColumns[0].HeaderText,
                            Values = result
                        };

                        bool isDispHisto = false;
                        // The first callback places the dialog and hands it the data. The second
                        // callback copies the edited data back and sets isDispHisto, so the
                        // histogram opens only if that callback ran.
                        base.FormManager.ShowDialog<Forms.Contents.Histogram.FmHistParamInput>(
                            dialog =>
                            {
                                dialog.StartPosition = FormStartPosition.CenterParent;    //初期表示をグラフパネルの真ん中に設定
                                dialog.histoData = histogramData;
                            },
                            dialog =>
                            {
                                histogramData = dialog.histoData;
                                isDispHisto = true;
                                dialog.Close();
                            },
                            dialog => dialog.Close(),
                            dialog => { },
                            false
                            );

                        if (isDispHisto)
                        {
                            // The histogram window is shown modally, and the using block disposes
                            // it once it closes.
                            using (Forms.Contents.Histogram.FmHistogram histogramView = new Forms.Contents.Histogram.FmHistogram(histogramData))
                            {
                                histogramView.StartPosition = FormStartPosition.CenterParent;    //初期表示をグラフパネルの真ん中に設定
                                histogramView.ShowDialog();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Bravevio.Core.Logging.Logger.WriteError(CallerInfo.New(), ex);
                    }
                    break;
            }
        }
        #endregion

        #region 他からのコントロール操作
        private void dgvSearchResult_SelectionChanged(object sender, EventArgs e)
        {
            // These handlers only keep an open graph dialog in step with the grid; with no dialog
            // open they do nothing.
            if (graphDialog == null) { return; }
            // When no column is left selected, the graph is emptied and redrawn.
            if (dgvSearchResult.SelectedColumns.Count == 0)
            {
                //グラフ表示中のカラムの選択が解除されたらグラフを更新
                graphDialog.GraphData = null;
                graphDialog.GraphRedraw(1);
            }
        }
        private void dgvSearchResult_MouseUp(object sender, MouseEventArgs e)
        {
            //グラフ表示中にカラムの選択が変更されたら選択結果に応じてグラフを更新
            if (graphDialog == null || Mode == Zaiko || Mode == Zaiko_Fuku || Mode == Zaiko_Han || Mode == Zaiko_Buhin || Mode == Zaiko_Jikougu || Mode == Pallet) { return; }
            List<List<string>> result = null;
            // In row selection mode result stays null, so the graph is cleared. When GetGraphData
            // returns null, the grid selection is also dropped.
            if (rdoModeCol.Checked)
            {
                result = GetGraphData();
                if (result == null) { dgvSearchResult.ClearSelection(); }
            }
            graphDialog.GraphData = result;
            graphDialog.GraphMode = this.GraphMode;
            graphDialog.GraphRedraw(1);
        }
        #endregion

        private void cmbSummary_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The calculation rows are cleared first, so the recomputed totals replace the old
            // ones rather than adding to them.
            dgvCalcResult.Rows.Clear();
            // Pallet files use the pallet totals and all other modes the stock totals, matching the
            // search that filled the grid.
            if (Mode == Pallet)
            {
                CalcMinMaxAVGPallet();
            }
            else
            {
                CalcMinMaxAVGForZaiko();
            }
            // If a graph is open in a summary mode, it is rebuilt from the new calculation
            // results.
            if (graphDialog == null) { return; }
            switch (Mode)
            {
                case Zaiko:
                case Zaiko_Fuku:
                case Zaiko_Han:
                case Zaiko_Buhin:
                case Zaiko_Jikougu:
                case Pallet:
                    graphDialog.GraphData = GetGraphDataFromCalcResult();
                    graphDialog.GraphRedraw(1);
                    break;
            }
        }

        /// <summary>
        /// 取引種別の設定画面を表示
        /// </summary>
        private void buttonFilter_Click(object sender, EventArgs e)
        {
            try
            {
                base.FormManager.ShowDialog<Forms.Contents.HistParamInput.FmWorkType>(
                    dialog =>
                    {
                        dialog.StartPosition = FormStartPosition.CenterParent;    //初期表示をグラフパネルの真ん中に設定
                        // The dialog starts from the current filter table and the first condition
                        // selection.
                        dialog.WorkType = this.filterDT;
                        dialog.Selecting1stCondition = this._sel1stCondition;
                        // Multiple selection only for production records; the other modes reuse the
                        // dialog relabelled as search condition 3.
                        dialog.IsMulti = Mode == ProductRecord;
                        if (Mode != ProductRecord)
                        {
                            dialog.Text = "検索条件３";
                            dialog.lblType1Caption = "区分";
                            dialog.lblType2Caption = "表示対象";
                        }
                    },
                    dialog =>
                    {
                        // Results are copied back only on the OK path; closing leaves the previous
                        // filter. The copy leaves behind the dialog's view of its working table,
                        // whose row filter would break when CreateFilterDT rebuilds the columns.
                        this.filterDT = dialog.WorkType.Copy();
                        // The first condition selection is returned on the same path as the filter
                        // table.
                        this._sel1stCondition = dialog.Selecting1stCondition;
                    },
                    dialog => dialog.Close(),
                    dialog => { },
                    false);
            }
            catch (Exception ex)
            {
                Bravevio.Core.Logging.Logger.WriteError(CallerInfo.New(), ex);
            }
        }

        private void buttonSearch_Click(object sender, EventArgs e)
        {
            // A new search clears the column selection record and closes any open graph, so no
            // graph is left showing data from the previous search.
            SelectingColumn.Clear();
            if (this.graphDialog != null)
            {
                //検索処理時に開いているグラフパネルは破棄する。
                this.graphDialog.Close();
                this.graphDialog = null;
            }

            // Scroll bars are turned off while both grids are emptied and rebuilt; SearchPallet
            // turns them back on in its finally block.
            dgvSearchResult.ScrollBars = ScrollBars.None;
            dgvCalcResult.ScrollBars = ScrollBars.None;
            dgvSearchResult.Rows.Clear();
            dgvSearchResult.Columns.Clear();
            dgvCalcResult.Rows.Clear();
            dgvCalcResult.Columns.Clear();

            // The inventory and pallet modes are the summary modes and show panelSummary after
            // searching; other modes hide it first. An unknown mode leaves both grids empty.
            switch (Mode)
            {
                case Issued:
                    panelSummary.Visible = false;
                    //パレット記録、直チェック記録検索
                    SearchIssued();
                    break;
                case DairyCheck:
                case ProductRecord:
                    panelSummary.Visible = false;
                    //入出庫記録、パレット記録検索
                    SearchDairyCheckProductRecord();
                    break;
                case Zaiko:
                case Zaiko_Fuku:
                case Zaiko_Han:
                case Zaiko_Buhin:
                case Zaiko_Jikougu:
                    SearchZaiko();
                    panelSummary.Visible = true;
                    break;
                case Pallet:
                    SearchPallet();
                    panelSummary.Visible = true;
                    break;
                default:
                    break;
            }
        }

        private void SearchPallet()
        {
            // Builds the pallet view from outputList, whose first entry is the header row. A data
            // row is shown when its fourth field names an item that is both checked and visible in
            // conditionTable and at least one of its fields is not empty. The progress dialog
            // moves through 10, 50, 70, 80, 90 and 100. Cancelling at any of the checks empties
            // both grids.
            var dialog = new ProgressDialogForm();

            try
            {
                processingTimer.Restart();
                dialog.Minimum = 0;
                dialog.Maximum = 100;
                dialog.Value = 0;
                dialog.SetProcessingTimer(processingTimer);

                // Column header auto-sizing is held at EnableResizing while the grids are filled
                // and set back to AutoSize at the end.
                dgvSearchResult.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
                dgvCalcResult.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;

                // A search needs items in both condition lists and at least one checked item in
                // each. The early return still runs the finally block, which skips CloseProcess
                // because the dialog was never shown.
                if (clbCondition1.Items.Count == 0 || clbCondition1.CheckedItems.Count == 0 || clbCondition2.Items.Count == 0 || clbCondition2.CheckedItems.Count == 0)
                {
                    MessageBox.Show(GetMessageParent(), Properties.Resources.MsgCannotSearch, Properties.Resources.Msg_Title_Warn, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                dialog.Show(this);
                dialog.Message1 = "検索処理中...";
                dialog.Message2 = "対象取得中...";
                dialog.Value = 10;

                //オブジェクト作成
                List<string> headerList = new List<string>(outputList[0]);
                // Collects the Item names of the rows that are both checked and visible. These are
                // the values that the fourth CSV field must match.
                List<string> evalList = conditionTable.Select(PropertyName.IsChecked + "  = 'true' And " + PropertyName.IsVisible + "  = 'true'").ToList().Select(x => x[KeyName.Item].ToString()).ToList();

                for (int i = 0; i < headerList.Count; i++)
                {
                    DGVAddColumn(dgvSearchResult, headerList[i], headerList[i], -1);
                    if (dialog.Canceled)
                    {
                        dgvSearchResult.Rows.Clear();
                        dgvSearchResult.Columns.Clear();
                        dgvCalcResult.Rows.Clear();
                        dgvCalcResult.Columns.Clear();
                        return;
                    }
                }

                // The calculation grid gets three columns: a 200-wide condition column with a
                // blank header, followed by the sum and the count.
                DGVAddColumn(dgvCalcResult, "SumCondition", "", 200);
                DGVAddColumn(dgvCalcResult, "Sum", Properties.Resources.ColNmPalletSum, -1);
                DGVAddColumn(dgvCalcResult, "Count", Properties.Resources.ColNmCnt, -1);
                dialog.Value = 50;

                //データ作成
                foreach (var item in outputList.Skip(1))
                {
                    List<string> cndList = new List<string>(item);
                    // Index 3 is the field compared against the selected items, so every data row
                    // needs at least four fields.
                    if (evalList.Contains(cndList[3]))
                    {
                        if (cndList.Any(x => x != ""))
                        {
                            dgvSearchResult.Rows.Add(cndList.ToArray());
                            if (dialog.Canceled)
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

                dialog.Value = 70;

                // The grid's selection mode follows the radio buttons, as it does in
                // rdoSelectMode_CheckedChanged.
                if (rdoModeCol.Checked)
                {
                    dgvSearchResult.SelectionMode = DataGridViewSelectionMode.FullColumnSelect;
                }
                else
                {
                    dgvSearchResult.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                }
                dialog.Value = 80;
                SetDGVCellColor(dgvSearchResult);

                dialog.Value = 90;

                // 合計・最小・最大・平均欄にデータを表示する
                SetComboSummary();
                CalcMinMaxAVGPallet();

                // Shows the number of rows in the search grid, such as [42件].
                tssl_dataCounter.Text = "[" + dgvSearchResult.Rows.Count + "件]";

                dgvSearchResult.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                dgvCalcResult.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;

                processingTimer.Stop();
                dialog.Value = 100;
                // The dialog stays at 100 for half a second before it is closed; this blocks the
                // UI thread for that time.
                System.Threading.Thread.Sleep(500);

                // The tab takes the file name only after a search that completes without an
                // exception.
                this.tabSearch.Text = _FileName;
            }
            catch (Exception ex)
            {
                Bravevio.Core.Logging.Logger.WriteError(CallerInfo.New(), ex);
            }
            finally
            {
                dgvSearchResult.ClearSelection();
                dgvCalcResult.ClearSelection();

                // The finally block runs on every exit path: it clears both grid selections,
                // re-enables the form, closes and disposes the progress dialog, and restores both
                // scroll bars.
                this.Enabled = true;
                //ダイアログ閉じる
                if (dialog.IsDisposed == false)
                {
                    // CloseProcess is called only when the dialog was actually shown; Dispose runs
                    // for any dialog that has not already been disposed.
                    if (dialog.showed)
                    {
                        dialog.CloseProcess();
                    }
                    dialog.Dispose();
                }

                dgvSearchResult.ScrollBars = ScrollBars.Both;
                dgvCalcResult.ScrollBars = ScrollBars.Both;
            }
        }
    }
}
