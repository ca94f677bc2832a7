using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Bravevio.Core.Forms.Controls
{
    /// <summary>
    /// マージ機能を持つ<see cref="DataGridView"/>のヘッダーセルを表します。
    /// </summary>
    public class DataGridViewMargeColumnHeaderCell
        : DataGridViewColumnHeaderCell
    {
        /// <summary>
        /// <see cref="DataGridViewMargeColumnHeaderCell"/> クラスのインスタンスを初期化します。
        /// </summary>
        public DataGridViewMargeColumnHeaderCell()
            : base()
        {
        }

        /// <summary>
        /// 標準の罫線の幅を取得します。
        /// </summary>
        private Rectangle StandardBorderWidths
        {
            // Works out the border style the grid applies to an ordinary cell, with all position
            // flags off, and returns its widths in the BorderWidths layout: X is left, Y is top,
            // Width is right and Height is bottom.
            get
            {
                if (this.DataGridView != null)
                {
                    var advancedBorderStyle = new DataGridViewAdvancedBorderStyle();
                    DataGridViewAdvancedBorderStyle standardBorderStyle =
                        AdjustCellBorderStyle(
                            this.DataGridView.AdvancedCellBorderStyle,
                            advancedBorderStyle,
                            false,
                            false,
                            false,
                            false);
                    return this.BorderWidths(standardBorderStyle);
                }
                else
                {
                    // A cell that is not yet in a grid has no border, so every offset derived from
                    // this value is 0.
                    return Rectangle.Empty;
                }
            }
        }

        /// <summary>
        /// 指定した情報に基づき、セルのあるべき高さと幅を取得します。
        /// </summary>
        /// <param name="graphics">サイズを求めるために使う<see cref="Graphics"/>です。</param>
        /// <param name="cellStyle">サイズを計算するときに使う、このセルのセルスタイルです。</param>
        /// <param name="rowIndex">セルが属する行のインデックスです。</param>
        /// <param name="constraintSize">セルの長方形部分の最大許容サイズです。</param>
        /// <returns>
        /// 指定した情報に基づき計算された、セルのあるべき高さと幅です。
        /// </returns>
        protected override Size GetPreferredSize(Graphics graphics, DataGridViewCellStyle cellStyle, int rowIndex, Size constraintSize)
        {
            // The original Value is kept so that the finally block can put it back even if a
            // measurement throws.
            var value = this.Value;
            try
            {
                var borders = this.StandardBorderWidths;
                var offsetOfBorderHeight = borders.Top + borders.Bottom;

                // A constraint height of 0 means the height is not limited. Only in that case are
                // the upper rows added to the measured height.
                var isHeightUnconstrained = constraintSize.Height == 0;

                // 子セルの高さの求める
                var childCellPreferredSize = new Size(0, 0);
                if (this.OwningColumn is IDataGridViewMargeColumnItem column && column.HeaderCellItems.Any())
                {
                    // A single space measures the height of one line of text, whatever the header
                    // value is.
                    this.Value = " ";
                    childCellPreferredSize = base.GetPreferredSize(graphics, cellStyle, rowIndex, constraintSize);
                    // The count is HeaderCellItems.Count - 1 because the last row is measured on
                    // its own below. Each row loses one border offset because neighbouring rows
                    // share a border. For example, with 3 items, a line height of 22 and an offset
                    // of 1, this gives (22 - 1) * 2 = 42.
                    childCellPreferredSize.Height = (childCellPreferredSize.Height * (column.HeaderCellItems.Count - 1))
                        - (offsetOfBorderHeight * (column.HeaderCellItems.Count - 1));
                    // The last item whose text is not empty stands in for the bottom row, so its
                    // wrapping sets the height of the final measurement.
                    this.Value = column.HeaderCellItems.LastOrDefault(item => !string.IsNullOrEmpty(item.Text))?.Text ?? " ";
                }

                var result = base.GetPreferredSize(graphics, cellStyle, rowIndex, constraintSize);
                // A changed Value shows that the merge branch ran. Only then is the upper-row
                // height added, such as 42 + 22 = 64 in the example above.
                if (this.Value != value)
                {
                    this.Value = value;
                    if (isHeightUnconstrained && childCellPreferredSize.Height > 0)
                    {
                        result.Height += childCellPreferredSize.Height;
                    }
                }

                return result;
            }
            finally
            {
                if (this.Value != value)
                {
                    this.Value = value;
                }
            }
        }
        /// <summary>
        /// セルの背景、境界線、コンテンツを、指定された部分を使用して描画します。
        /// </summary>
        /// <param name="graphics">セルを描画するために使用される<see cref="Graphics"/>です。</param>
        /// <param name="clipBounds">再描画する領域です。</param>
        /// <param name="cellBounds">描画するセルの境界線です。</param>
        /// <param name="rowIndex">描画するセルが属する行のインデックスです。</param>
        /// <param name="dataGridViewElementState">セルの状態です。</param>
        /// <param name="value">描画するセルのデータです。</param>
        /// <param name="formattedValue">セルのフォーマットされた値です。</param>
        /// <param name="errorText">セルに関連付けられているエラーのメッセージです。</param>
        /// <param name="cellStyle">セルスタイルです。</param>
        /// <param name="advancedBorderStyle">セルの境界線のスタイルです。</param>
        /// <param name="paintParts">描くセル部分を示す<see cref="DataGridViewPaintParts"/>の値のビットごとの組み合わせです。</param>
        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates dataGridViewElementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            // A merge column with header items replaces the standard header painting completely,
            // so the cell's own Value is never drawn here.
            if (this.OwningColumn is IDataGridViewMargeColumnItem column && column.HeaderCellItems.Any())
            {
                var borders = this.StandardBorderWidths;
                var offsetOfBorderHeight = borders.Top + borders.Bottom;

                // The remainder pixels are spread over the bottom rows. Since (extra + index) / n
                // is 1 exactly for the last `extra` indices, H = 65 with n = 3 gives extra = 2 and
                // offsets [0, 1, 1].
                var extraSpaceOfHeight = cellBounds.Height % column.HeaderCellItems.Count;
                var offsets = Enumerable.Range(0, column.HeaderCellItems.Count)
                    .Select(index => (extraSpaceOfHeight + index) / column.HeaderCellItems.Count)
                    .ToArray();
                var columnHeightBase = (cellBounds.Height - extraSpaceOfHeight) / column.HeaderCellItems.Count;
                // Every row after the first grows by the border offset so that it can overlap the
                // row above. With base 21 and offset 1, the heights are [21, 23, 23].
                var columnHeights = Enumerable.Range(0, column.HeaderCellItems.Count)
                    .Select(index => columnHeightBase + offsets.ElementAtOrDefault(index) + (index != 0 ? offsetOfBorderHeight : 0))
                    .ToArray();
                var positionOfY = cellBounds.Y;
                // This holds n + 1 start positions. Each one steps down by the previous height
                // minus the offset: Y, Y+20, Y+42, Y+64. The last row ends at Y+65, the bottom of
                // the cell. ToArray runs the side effect on positionOfY exactly once.
                var startPositionOfY = new int[] { cellBounds.Y }
                    .Concat(Enumerable.Range(0, column.HeaderCellItems.Count).Select(index => positionOfY += columnHeights.ElementAtOrDefault(index) - offsetOfBorderHeight))
                    .ToArray();
                var headerItemIndex = 0;
                // headerItemIndex is the row of the current item and must be advanced on every
                // path through this lambda.
                column.HeaderCellItems.ForEach(headerItem =>
                {
                    var cellHeight = columnHeights.ElementAtOrDefault(headerItemIndex);
                    var cellY = startPositionOfY.ElementAtOrDefault(headerItemIndex);
                    // The width starts at the owning column's width, not at cellBounds.Width.
                    var cellWidth = column.Width;
                    if (headerItem.RowSpan >= 2)
                    {
                        // ElementAtOrDefault gives 0 past the last row, so a span that runs beyond
                        // the rows adds nothing for those rows.
                        var span = Enumerable.Range(headerItemIndex, headerItem.RowSpan)
                            .Sum(index => columnHeights.ElementAtOrDefault(index));
                        // Takes back the shared borders inside the span. Rows of 23 and 23 with
                        // offset 1 give 45, which reaches from Y+20 to the bottom of the cell.
                        cellHeight = span - ((headerItem.RowSpan - 1) * offsetOfBorderHeight);
                    }
                    if (headerItem.ColumnSpan >= 2)
                    {
                        // The search begins at this column and at this item's row. colIndex moves
                        // right with each column it examines.
                        var colIndex = column.Index;
                        var searchIndex = headerItemIndex;
                        // The own column is already in cellWidth, so ColumnSpan - 1 more columns
                        // are added.
                        for (var spans = 1; spans < headerItem.ColumnSpan;)
                        {
                            DataGridViewColumn target = null;
                            var isRowSpanRange = false;
                            do
                            {
                                // The scan checks this column's own items, not the items of the
                                // column being examined.
                                var index = 0;
                                column.HeaderCellItems.ForEach(item =>
                                {
                                    // This becomes set when searchIndex falls inside the row span
                                    // of an item above it: an item at row 0 with RowSpan 2 covers
                                    // row 1, and one with RowSpan 1 covers no row below it.
                                    isRowSpanRange |= index < searchIndex && searchIndex < index + item.RowSpan;
                                    index++;
                                });
                                if (isRowSpanRange)
                                {
                                    // When the row is covered by a row span from above, the search
                                    // goes back one row and restarts at the column to the left,
                                    // wrapping to the last column when this is column 0, and the
                                    // count is not increased.
                                    colIndex = (column.Index + this.DataGridView.Columns.Count - 1) % this.DataGridView.Columns.Count;
                                    searchIndex--;
                                    break;
                                }
                                // On the first pass this returns the owning column itself. Its own
                                // item does not have ColumnSpan 0, so the loop goes on to the next
                                // column.
                                target = this.DataGridView.Columns.OfType<DataGridViewColumn>().ElementAtOrDefault(colIndex++);
                            }
                            // Scanning stops at a column that is not a merge column, at the end of
                            // the columns where target is null, or at a merge column whose item in
                            // the searched row has ColumnSpan 0.
                            while (target is IDataGridViewMargeColumnItem col
                                && !(searchIndex < col.HeaderCellItems.Count && (col.HeaderCellItems.ElementAtOrDefault(searchIndex)?.ColumnSpan ?? 0) == 0));
                            if (isRowSpanRange)
                            {
                                continue;
                            }
                            // A null target adds no width but still counts as a span, so the loop
                            // ends after at most ColumnSpan - 1 matches.
                            cellWidth += target?.Width ?? 0;
                            // Every match counts toward ColumnSpan, at whichever row it was found.
                            spans += 1;
                        }
                    }
                    else
                    {
                        if (headerItem.RowSpan == 0 || headerItem.ColumnSpan == 0)
                        {
                            // An item hidden by a span of 0 is left unpainted here; the next item
                            // still takes the next row. An item that spans rows is painted with
                            // the height worked out above.
                            headerItemIndex++;
                            return;
                        }
                    }
                    var rect = new Rectangle(cellBounds.X, cellY, cellWidth, cellHeight);
                    // Each item gets its own border. Items are drawn in list order, so a lower row
                    // draws over the border it shares with the row above.
                    this.PaintBorder(graphics, clipBounds, rect, cellStyle, advancedBorderStyle);
                    if ((paintParts & DataGridViewPaintParts.Background) != 0)
                    {
                        this.PaintHighlight(graphics, rect, cellStyle, dataGridViewElementState);
                    }

                    if ((paintParts & DataGridViewPaintParts.ErrorIcon) != 0)
                    {
                        this.PaintErrorIcon(graphics, clipBounds, rect, errorText);
                    }

                    if ((paintParts & DataGridViewPaintParts.ContentForeground) != 0)
                    {
                        // The item's text is drawn rather than the formatted value passed in by
                        // the grid.
                        this.PaintContent(graphics, clipBounds, rowIndex, rect, cellStyle, headerItem.Text);
                    }
                    headerItemIndex++;

                });

                // After the items, the border of the whole cell is drawn again without its left
                // edge. The only time this is skipped is when the next column is a merge column
                // that still continues a span from this one.
                if (this.DataGridView.Columns.OfType<DataGridViewColumn>().ElementAtOrDefault(column.Index + 1) is IDataGridViewMargeColumnItem nextColumn)
                {
                    if (IsStartColumn(nextColumn))
                    {
                        advancedBorderStyle.Left = DataGridViewAdvancedCellBorderStyle.None;
                        this.PaintBorder(
                            graphics,
                            clipBounds,
                            cellBounds,
                            cellStyle,
                            advancedBorderStyle);
                    }
                }
                else
                {
                    // This branch covers the last column and a next column that is not a merge
                    // column.
                    advancedBorderStyle.Left = DataGridViewAdvancedCellBorderStyle.None;
                    this.PaintBorder(
                        graphics,
                        clipBounds,
                        cellBounds,
                        cellStyle,
                        advancedBorderStyle);
                }
            }
            else
            {
                base.Paint(graphics, clipBounds, cellBounds, rowIndex, dataGridViewElementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
            }
        }

        /// <summary>
        /// ヘッダー項目の背景を描画します。
        /// </summary>
        /// <param name="graphics">描画に使う<see cref="Graphics"/>です。</param>
        /// <param name="bounds">ヘッダー項目の領域です。</param>
        /// <param name="cellStyle">セルスタイルです。</param>
        /// <param name="dataGridViewElementState">セルの状態です。</param>
        protected virtual void PaintHighlight(Graphics graphics, Rectangle bounds, DataGridViewCellStyle cellStyle, DataGridViewElementStates dataGridViewElementState)
        {
            // 罫線の内側を塗りつぶす
            var borders = this.StandardBorderWidths;
            // Shrinks the bounds by the left and top widths and by the right and bottom widths
            // (stored as Width and Height) so that the fill leaves the border lines in place.
            var inside = new Rectangle(bounds.X + borders.Left, bounds.Y + borders.Top, bounds.Width - borders.Left - borders.Width, bounds.Height - borders.Top - borders.Height);
            var isSelected = (dataGridViewElementState & DataGridViewElementStates.Selected) != 0;
            // A selected header uses SelectionBackColor. The brush is disposed after a single
            // fill.
            using (var brush = new SolidBrush(isSelected ? cellStyle.SelectionBackColor : cellStyle.BackColor))
            {
                graphics.FillRectangle(brush, inside);
            }
        }

        /// <summary>
        /// ヘッダー項目のテキストを描画します。
        /// </summary>
        /// <param name="graphics">描画に使う<see cref="Graphics"/>です。</param>
        /// <param name="clipBounds">再描画する領域です。</param>
        /// <param name="rowIndex">セルが属する行のインデックスです。</param>
        /// <param name="bounds">ヘッダー項目の領域です。</param>
        /// <param name="cellStyle">セルスタイルです。</param>
        /// <param name="text">表示するテキストです。</param>
        protected virtual void PaintContent(Graphics graphics, Rectangle clipBounds, int rowIndex, Rectangle bounds, DataGridViewCellStyle cellStyle, string text)
        {
            // Empty text, or an item outside the area being redrawn, is not drawn.
            if (string.IsNullOrEmpty(text) || !clipBounds.IntersectsWith(bounds))
            {
                return;
            }

            // The text is centered both ways, wraps at word breaks, and ends with an ellipsis when
            // it does not fit.
            var flags = TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis;
            TextRenderer.DrawText(graphics, text, cellStyle.Font, bounds, cellStyle.ForeColor, flags);
        }

        /// <summary>
        /// 指定した列のすべてのセルヘッダー項目が、列結合の起点であるか行結合の範囲内にあるかを表す値を取得します。
        /// </summary>
        /// <param name="column">比較対象となる<see cref="IDataGridViewMargeColumnItem"/>です。</param>
        /// <returns>比較対象の<see cref="IDataGridViewMargeColumnItem"/>に属するすべてのセルヘッダー項目が条件を満たす場合、<c>true</c>。それ以外の場合、<c>false</c></returns>
        private bool IsStartColumn(IDataGridViewMargeColumnItem column)
        {
            // Items with a non-zero ColumnSpan always pass. Only the placeholder items with
            // ColumnSpan 0 are checked further.
            return column.HeaderCellItems.All(headerItem =>
            {
                var i = column.HeaderCellItems.IndexOf(headerItem);
                if (headerItem.ColumnSpan != 0)
                {
                    return true;
                }
                // Finds the nearest earlier item in the same column whose RowSpan is not 0. A
                // placeholder with no such item makes the whole result false.
                var targetItem = column.HeaderCellItems.Take(i).Reverse().FirstOrDefault(item => item.RowSpan != 0);
                if (targetItem is null)
                {
                    return false;
                }
                var j = column.HeaderCellItems.IndexOf(targetItem);
                // The placeholder passes when its index i is after that item's index j and no
                // greater than j + RowSpan.
                return j < i && !(i > j + targetItem.RowSpan);
            });
        }
    }
}
