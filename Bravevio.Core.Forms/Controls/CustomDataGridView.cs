/*
 * DataGridView with a preset look and behaviour. Once filled through SetDataSource, it pads the
 * bound list with null rows so the visible area has no blank space below the data. The padding
 * rows are read-only, and the current-cell, selection and key handlers keep selection and
 * Down/Enter/PageDown moves off them. The _isCustomMode flag, set by SetDataSource, switches those
 * handlers on. Tooltips for DataGridViewSplitTextBoxCell cells join the cell's items and are
 * turned off where the cell is already large enough for its content.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Bravevio.Core.Forms.Controls
{
    /// <summary>
    /// カスタムの Windows フォーム データグリッドを表します。
    /// </summary>
    public class CustomDataGridView : DataGridView
    {
        #region メンバ変数

        /// <summary>
        /// Holds the caller's chosen ShowCellToolTips value; OnCellMouseEnter overwrites the base
        /// property for each cell, and OnCellMouseLeave restores it from here.
        /// </summary>
        private bool _showCellToolTipsInternal;

        /// <summary>
        /// Re-entrancy guard: ClearSelection inside the current-cell and selection handlers can
        /// raise selection events again, and while this is true the nested calls neither clear nor
        /// raise the base event.
        /// </summary>
        private bool _isSelectionChanging;

        /// <summary>
        /// Only SetDataSource sets this, and nothing in this class clears it; while it is false the
        /// overridden current-cell, selection and key handlers behave like the base grid.
        /// </summary>
        private bool _isCustomMode;
        #endregion メンバ変数

        #region プロパティ

        /// <summary>
        /// マウスポインターをセルの上に置いたときにツールヒントを表示するかどうかを示す値を取得または設定します。
        /// </summary>
        [Browsable(true)]
        [Category("カスタム")]
        [DefaultValue(true)]
        [Description("マウスポインターをセルの上に置いたときにツールヒントを表示するかどうかを示す値を取得または設定します。")]
        public new bool ShowCellToolTips
        {
            get
            {
                return _showCellToolTipsInternal;
            }
            set
            {
                // Stored separately because base.ShowCellToolTips is switched per cell and cannot
                // be relied on to hold the caller's choice.
                _showCellToolTipsInternal = value;
                base.ShowCellToolTips = value;
            }
        }
        #endregion プロパティ

        #region イベント

        /// <summary>
        /// The text is set before the base call, so CellToolTipTextNeeded subscribers see it and
        /// may replace it; for example, items A, B and C give the tooltip A/B/C.
        /// </summary>
        protected override void OnCellToolTipTextNeeded(DataGridViewCellToolTipTextNeededEventArgs e)
        {
            // Header cells arrive with an index of -1, which the grid indexer would reject.
            if (!IsInnerCellOutOfBounds(e.RowIndex, e.ColumnIndex))
            {
                var cell = this[e.ColumnIndex, e.RowIndex] as DataGridViewSplitTextBoxCell;
                if (cell != null && cell.Items != null)
                {
                    e.ToolTipText = string.Join("/", cell.Items);
                }
            }

            base.OnCellToolTipTextNeeded(e);
        }

        protected override void OnCellMouseEnter(DataGridViewCellEventArgs e)
        {
            base.OnCellMouseEnter(e);

            var showTooltip = _showCellToolTipsInternal;
            if (!IsInnerCellOutOfBounds(e.RowIndex, e.ColumnIndex))
            {
                var cell = this[e.ColumnIndex, e.RowIndex] as DataGridViewSplitTextBoxCell;
                if (cell != null && cell.Items != null)
                {
                    // The tooltip is turned off only when both width and height already reach the
                    // preferred size; a cell that is too narrow or too short keeps the caller's
                    // setting, as does any cell of another type.
                    if (cell.Size.Width >= cell.PreferredSize.Width)
                    {
                        if (cell.Size.Height >= cell.PreferredSize.Height)
                        {
                            showTooltip = false;
                        }
                    }
                }
            }

            base.ShowCellToolTips = showTooltip;
        }

        protected override void OnCellMouseLeave(DataGridViewCellEventArgs e)
        {
            base.OnCellMouseLeave(e);

            // Restores the caller's setting so a per-cell override does not carry over to other
            // cells or headers.
            base.ShowCellToolTips = _showCellToolTipsInternal;
        }
        /// <summary>
        /// True for any negative index (header cells) or an index past the last column or row.
        /// </summary>
        private bool IsInnerCellOutOfBounds(int rowIndex, int columnIndex)
        {
            return columnIndex >= Columns.Count || rowIndex >= Rows.Count || columnIndex < 0 || rowIndex < 0;
        }
        #endregion イベント

        #region コンストラクタ

        public CustomDataGridView()
        {
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            BackgroundColor = System.Drawing.SystemColors.Window;
            BorderStyle = BorderStyle.FixedSingle;
            EnableHeadersVisualStyles = false;
            ColumnHeadersHeight = 23;
            ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            // Header selection colours are set equal to the normal colours so a selected column
            // header looks the same as an unselected one.
            ColumnHeadersDefaultCellStyle.SelectionBackColor = ColumnHeadersDefaultCellStyle.BackColor;
            ColumnHeadersDefaultCellStyle.SelectionForeColor = ColumnHeadersDefaultCellStyle.ForeColor;
            GridColor = System.Drawing.SystemColors.Control;
            RowTemplate.Height = 22;
            Margin = new System.Windows.Forms.Padding(0);
            RowHeadersVisible = false;
            RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            ScrollBars = ScrollBars.Both;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            StandardTab = true;
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            // Read after all styling so the getter starts out matching the base default until a
            // caller sets it.
            _showCellToolTipsInternal = base.ShowCellToolTips;
        }
        #endregion コンストラクタ

        #region メソッド

        /// <summary>
        /// Returns a new list of the non-null items, which leaves out SetDataSource's padding rows;
        /// when DataSource is not a BindingList of TItem, including when it is null, an empty list
        /// is returned.
        /// </summary>
        public IList<TItem> GetDataSource<TItem>() where TItem : class
        {
            if (DataSource is not BindingList<TItem> source)
            {
                return Enumerable.Empty<TItem>().ToList();
            }

            return source.Where(item => item != null).ToList();
        }

        /// <summary>
        /// Null when there is no current cell, or when its row is a padding row or holds an item of
        /// another type.
        /// </summary>
        public TItem? GetCurrentBoundItem<TItem>() where TItem : class => CurrentCell?.OwningRow.DataBoundItem as TItem;

        /// <summary>
        /// Out-of-range indexes give null instead of throwing.
        /// </summary>
        public TItem? GetRowBoundItem<TItem>(int rowIndex) where TItem : class
        {
            if (rowIndex < 0 || rowIndex >= Rows.Count)
            {
                return null;
            }

            return Rows[rowIndex].DataBoundItem as TItem;
        }

        /// <summary>
        /// Pads a copy of the list with null rows so the visible area is always filled; the padding
        /// rows are made read-only. The caller's list is left as it is.
        /// </summary>
        public void SetDataSource<TItem>(IList<TItem> source) where TItem : class
        {
            _isCustomMode = true;
            // ToList enumerates source, so a null source throws here before any grid state other
            // than the mode flag changes.
            var bindingList = new BindingList<TItem>(source.ToList());
            // Capacity is measured with the scroll bars as they are before rebinding. Max counts a
            // partly visible row, so the padding fills that row too. For example, with three items
            // and a capacity of Min 7, Max 8, five nulls are added.
            var (beforeMin, beforeMax) = DisplayedRowCount();
            var beforeCount = bindingList.Count;
            for (var i = 0; i < beforeMax - beforeCount; i++)
            {
                bindingList.Add(null);
            }

            // When every real item fits in the fully visible rows, no vertical bar is needed, so
            // only the horizontal one is allowed.
            ScrollBars = beforeMin >= beforeCount ? ScrollBars.Horizontal : ScrollBars.Both;
            AutoGenerateColumns = false;
            DataSource = bindingList;

            // Setting ScrollBars and binding can change whether the horizontal bar is visible,
            // which changes the capacity, so it is measured again and the padding adjusted.
            var (afterMin, afterMax) = DisplayedRowCount();
            // For example, if the horizontal bar appears and Max drops from 8 to 7, one trailing
            // null is removed; if Max grows, nulls are added.
            if (beforeMax != afterMax)
            {
                if (beforeMax < afterMax)
                {
                    for (var i = 0; i < afterMax - beforeMax; i++)
                    {
                        bindingList.Add(null);
                    }
                }
                else if (beforeMax > afterMax)
                {
                    for (var i = 0; i < beforeMax - afterMax; i++)
                    {
                        var removeItem = bindingList.ElementAtOrDefault(bindingList.Count - 1);
                        // Only trailing nulls are removed, so real items are kept even when the
                        // difference is larger than the padding. The Count check stops
                        // RemoveAt(-1) on an empty list.
                        if (bindingList.Count > 0 && removeItem == null)
                        {
                            bindingList.RemoveAt(bindingList.Count - 1);
                        }
                    }
                }

                // Compared with the real item count, not the padded count, using the remeasured
                // Min.
                ScrollBars = afterMin >= beforeCount ? ScrollBars.Horizontal : ScrollBars.Both;
                DataSource = bindingList;
            }

            // Rows bound to null are the padding; making them read-only stops the user editing
            // them.
            foreach (var item in Rows.OfType<DataGridViewRow>().Where(x => x.DataBoundItem == null))
            {
                item.ReadOnly = true;
            }
        }

        public void SetCurrentCellToLastRow()
        {
            // Uses the number of real rows minus one as the index. This is the last real row only
            // while real rows come before the padding, as SetDataSource arranges. With no real
            // rows, the current cell is cleared.
            var lastIndex = Rows.OfType<DataGridViewRow>().Where(x => x.DataBoundItem != null).Count() - 1;
            if (lastIndex >= 0)
            {
                CurrentCell = Rows[lastIndex].Cells[0];
            }
            else
            {
                CurrentCell = null;
            }
        }

        /// <summary>
        /// In custom mode, a current cell on a padding row, or no current cell at all, clears the
        /// selection before the event is raised, so a padding row is not left highlighted.
        /// </summary>
        protected override void OnCurrentCellChanged(EventArgs e)
        {
            if (!_isCustomMode)
            {
                base.OnCurrentCellChanged(e);
                return;
            }

            if (!_isSelectionChanging)
            {
                if (CurrentCell?.OwningRow.DataBoundItem == null)
                {
                    _isSelectionChanging = true;
                    ClearSelection();
                    _isSelectionChanging = false;
                }

                base.OnCurrentCellChanged(e);
            }
        }

        /// <summary>
        /// Same rule as OnCurrentCellChanged. The guard turns the SelectionChanged raised by
        /// ClearSelection into a no-op, so subscribers get the event once.
        /// </summary>
        protected override void OnSelectionChanged(EventArgs e)
        {
            if (!_isCustomMode)
            {
                base.OnSelectionChanged(e);
                return;
            }

            if (!_isSelectionChanging)
            {
                if (CurrentCell?.OwningRow.DataBoundItem == null)
                {
                    _isSelectionChanging = true;
                    ClearSelection();
                    _isSelectionChanging = false;
                }

                base.OnSelectionChanged(e);
            }
        }

        /// <summary>
        /// Keeps Down, Enter and PageDown from landing on padding rows; the key is suppressed so
        /// the grid's own move does not also happen. A grid never given SetDataSource moves as usual.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (!_isCustomMode)
            {
                base.OnKeyDown(e);
                return;
            }

            // Moves to the last real row at or above rowIndex, staying in the current column. For
            // example, with items in rows 0–2 and the current row at 2, Down asks for row 3. The
            // last row with an item among 0–3 is row 2, so the cursor stays there.
            void actionToSet(int rowIndex)
            {
                if (rowIndex >= Rows.Count)
                {
                    // 移動先のRowIndexが行数より大きい場合は、最終行番号してやる。
                    var maxRowIndex = Rows.Count - 1;
                    // With no rows at all the index becomes 0; Take(1) then finds nothing, and the
                    // selection is cleared.
                    rowIndex = maxRowIndex >= 0 ? maxRowIndex : 0;
                }

                // RowIndex以下のふくめた行を取得して、その中で実アイテムをもつ最終行を選択する。
                var targetRow = Rows.OfType<DataGridViewRow>().Take(rowIndex + 1).LastOrDefault(item => item.DataBoundItem != null);
                if (targetRow != null)
                {
                    // 行が取得できた場合、操作中の列の移動先行インデックスを選択する。
                    CurrentCell = this[CurrentCell?.ColumnIndex ?? 0, targetRow.Index];

                    // キーで操作した時、かならず選択行を選択状態にしたい。
                    if (CurrentCell.OwningRow.Selected == false)
                    {
                        CurrentCell.OwningRow.Selected = true;
                    }
                }
                else
                {
                    // 行が取得できなかった(実アイテムをもつ行がない場合)
                    ClearSelection();
                }
            }

            if (CurrentCell != null)
            {
                // Ctrl+Down is checked first because the plain Down branch would match it too.
                if (e.Control && e.KeyCode == Keys.Down)
                {
                    // Ctrl+↓ : 最終行を強制的に選択(実アイテム行がない場合は選択解除)
                    actionToSet(Rows.Count - 1);
                    e.SuppressKeyPress = true;
                }
                else if (e.KeyCode == Keys.Down)
                {
                    // ↓ : 1行下に移動する(↓移動を最下部に到達した時以外制限)
                    actionToSet(CurrentCell.RowIndex + 1);
                    e.SuppressKeyPress = true;
                }
                else if (e.KeyCode == Keys.Return)
                {
                    // Enter : 1行下に移動する
                    actionToSet(CurrentCell.RowIndex + 1);
                    e.SuppressKeyPress = true;
                }
                else if (e.KeyCode == Keys.Next)
                {
                    // PageDown : 表示行数に対して下に行移動を行う
                    var (minRowCount, maxRowCount) = DisplayedRowCount();
                    // PageDown jumps by the number of fully visible rows (Min). For example, with
                    // Min 7 and the current row 2, it aims at row 9, which is clamped and then
                    // pulled back to the last real row.
                    actionToSet(CurrentCell.RowIndex + minRowCount);
                    e.SuppressKeyPress = true;
                }
            }
            else
            {
                // With no current cell, each of these keys goes to the last real row.
                if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Next || e.KeyCode == Keys.Return)
                {
                    actionToSet(Rows.Count - 1);
                    e.SuppressKeyPress = true;
                }
            }

            // Still called for the handled keys so KeyDown subscribers see them, with Handled
            // already set through SuppressKeyPress.
            base.OnKeyDown(e);
        }

        private (int Min,int Max) DisplayedRowCount()
        {
            // Estimates how many rows fit: height minus the column header, minus the horizontal
            // bar when it is visible and minus 2 more pixels, divided by the template row height.
            // For example, (200 − 23 − 2) / 22 = 7.95 gives Min 7 and Max 8. Rows of other heights
            // make this only an estimate.
            if (HorizontalScrollBar.Visible)
            {
                double count = (double)(Height - ColumnHeadersHeight - HorizontalScrollBar.Height - 2) / RowTemplate.Height;
                return ((int)Math.Floor(count), (int)Math.Ceiling(count));
            }
            else
            {
                double count = (double)(Height - ColumnHeadersHeight - 2) / RowTemplate.Height;
                return ((int)Math.Floor(count), (int)Math.Ceiling(count));
            }
        }
        #endregion メソッド
    }
}
