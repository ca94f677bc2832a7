/*
 * Paints a text cell so that a run of equal values in one column looks like one merged cell, but
 * only when the owning column is a DataGridViewMargeTextBoxColumn with MargeRepeatedCellValue set.
 * Paint asks IsSameValue about the rows directly below and above. It drops the bottom border when
 * the next row matches and skips the text when the previous row matches, so only the first row of
 * a run shows the value.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Bravevio.Core.Forms.Controls
{
    /// <summary>
    /// マージ機能を持つ<see cref="DataGridView"/>のテキストボックスセルを表します。
    /// </summary>
    /// <remarks>
    /// 列の<see cref="DataGridViewMargeTextBoxColumn.MargeRepeatedCellValue"/>が設定されている場合、
    /// 上下に連続する同じ値のセルを一つのセルとして描画します。
    /// </remarks>
    public class DataGridViewMargeTextBoxCell : DataGridViewTextBoxCell
    {
        /// <summary>
        /// セルを描画します。
        /// </summary>
        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            // A negative row index skips merging and paints the cell as a plain text cell.
            if (this.OwningColumn is DataGridViewMargeTextBoxColumn column && column.MargeRepeatedCellValue && rowIndex >= 0)
            {
                // 次の行が同じ値なら下の罫線を消し、前の行が同じ値なら値を描かない
                if (this.IsSameValue(rowIndex + 1, value))
                {
                    advancedBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.None;
                }

                // Example: for values OK, OK, NG in rows 0 to 2, row 0 keeps its text but loses
                // its bottom border, row 1 loses its text, and row 2 matches neither neighbour.
                if (this.IsSameValue(rowIndex - 1, value))
                {
                    paintParts &= ~DataGridViewPaintParts.ContentForeground;
                }
            }

            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
        }

        /// <summary>
        /// 指定した行の同じ列のセルが同じ値を持つかを取得します。
        /// </summary>
        /// <param name="rowIndex">比較する行のインデックスです。</param>
        /// <param name="value">比較する値です。</param>
        /// <returns>同じ値の場合、<c>true</c>。</returns>
        public bool IsSameValue(int rowIndex, object value)
        {
            var grid = this.DataGridView;
            if (grid == null || rowIndex < 0 || rowIndex >= grid.RowCount || grid.Rows[rowIndex].IsNewRow)
            {
                return false;
            }

            return Equals(grid.Rows[rowIndex].Cells[this.ColumnIndex].Value, value);
        }
    }
}
