/*
 * A grid column whose template cell is a DataGridViewSplitTextBoxCell and whose header is a
 * DataGridViewMargeColumnHeaderCell. It holds two lists, one for horizontal and one for vertical
 * splitting. Each entry in them is a collection of functions that take a set of values and a base
 * cell style and return a value and a style. Both lists are created empty in the constructor and
 * are get-only, so callers fill them rather than replace them. HeaderCellItems is edited in the
 * designer through a collection editor. Index is exposed for the IDataGridViewMargeColumnItem
 * contract.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Text;
using System.Windows.Forms;

namespace Bravevio.Core.Forms.Controls
{
    /// <summary>
    /// 分割入力が可能なデータグリッドビューのテキストボックス列を表すクラス。
    /// </summary>
    public class DataGridViewSplitTextBoxColumn : DataGridViewColumn, IDataGridViewMargeColumnItem
    {
        /// <summary>
        /// DataGridViewSplitTextBoxColumnのインスタンスを初期化します。
        /// </summary>
        public DataGridViewSplitTextBoxColumn() : base(new DataGridViewSplitTextBoxCell())
        {
            // NotSortable means clicking the header never sorts this column.
            SortMode = DataGridViewColumnSortMode.NotSortable;

            // ソース
            SplitLayoutSetValueAndStyleOfHorizontal
                = new List<ICollection<Func<ICollection<Object>, DataGridViewCellStyle, (Object, DataGridViewCellStyle)>>>();
            SplitLayoutSetValueAndStyleOfVertical
                = new List<ICollection<Func<ICollection<Object>, DataGridViewCellStyle, (Object, DataGridViewCellStyle)>>>();
            HeaderCellItems = new List<DataGridViewHeaderCellItem>();

            // Replaces the default header cell with the merge-capable one.
            HeaderCell = new DataGridViewMargeColumnHeaderCell();
        }

        /// <summary>
        /// 水平分割時の値とスタイルを設定する関数を取得します。
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<ICollection<Func<ICollection<Object>, DataGridViewCellStyle, (Object, DataGridViewCellStyle)>>> SplitLayoutSetValueAndStyleOfHorizontal { get; }

        /// <summary>
        /// 垂直分割時の値とスタイルを設定する関数を取得します。
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<ICollection<Func<ICollection<Object>, DataGridViewCellStyle, (Object, DataGridViewCellStyle)>>> SplitLayoutSetValueAndStyleOfVertical { get; }

        /// <summary>
        /// ヘッダーセルの項目リストを取得または設定します。
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Editor(typeof(CustomCollectionEditor), typeof(UITypeEditor))]
        [Description("ヘッダーセルの設定のコレクションを取得または設定します。")]
        public List<DataGridViewHeaderCellItem> HeaderCellItems { get; set; }

        /// <summary>
        /// オブジェクトの文字列表現を返します。
        /// </summary>
        /// <returns>オブジェクトの文字列表現</returns>
        public override String ToString()
        {
            var builder = new StringBuilder();

            // Example: a column named Qty at position 3 gives "DataGridViewSplitTextBoxColumn {
            // Name=Qty, Index=3 }"; the doubled braces are written as literal braces.
            builder.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "{0} {{ Name={1}, Index={2} }}", this.GetType().Name, Name, Index);

            return builder.ToString();
        }

        /// <summary>
        /// Forwards to the column's own Index, which is -1 while the column is not in a grid.
        /// </summary>
        int IDataGridViewMargeColumnItem.Index => Index;
    }
}
