/*
 * Holds the text, spans and colours for one header cell. ExpandableObjectConverter lets the
 * property grid expand it into these properties. Spans start at 1 and colours at Color.Empty. The
 * ShouldSerialize and Reset pairs let the designer skip writing colours left empty and set them
 * back to empty from its reset command.
 */
using System.ComponentModel;
using System.Drawing;

namespace Bravevio.Core.Forms.Controls
{
    /// <summary>
    /// Windows フォーム カスタムデータグリッドビューのヘッダに表示するアイテムを表します。
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class DataGridViewHeaderCellItem
    {
        #region コンストラクタ

        public DataGridViewHeaderCellItem()
        {
            ColumnSpan = 1;
            RowSpan = 1;
            BackColor = Color.Empty;
            ForeColor = Color.Empty;
        }
        #endregion コンストラクタ

        #region プロパティ

        /// <summary>
        /// ヘッダーに表示するテキストを取得または設定します。
        /// </summary>
        [Description("ヘッダーに表示するテキストを取得または設定します。")]
        public string Text { get; set; }

        /// <summary>
        /// ヘッダの横方向への結合数を取得または設定します。表示しない場合、0 を設定してください。
        /// </summary>
        [DefaultValue(1)]
        [Description("ヘッダの横方向への結合数を取得または設定します。表示しない場合、0 を設定してください。")]
        public int ColumnSpan { get; set; }

        /// <summary>
        /// ヘッダの縦方向への結合数を取得または設定します。表示しない場合、0 を設定してください。
        /// </summary>
        [DefaultValue(1)]
        [Description("ヘッダの縦方向への結合数を取得または設定します。表示しない場合、0 を設定してください。")]
        public int RowSpan { get; set; }

        /// <summary>
        /// ヘッダの背景色を取得または設定します。
        /// </summary>
        [Description("ヘッダの背景色を取得または設定します。")]
        public Color BackColor { get; set; }

        /// <summary>
        /// ヘッダの前景色を取得または設定します。
        /// </summary>
        [Description("ヘッダの前景色を取得または設定します。")]
        public Color ForeColor { get; set; }

        #endregion プロパティ

        #region メソッド

        public bool ShouldSerializeBackColor()
        {
            // Color.Empty is the unset value; any other colour is written out by the designer.
            return BackColor != Color.Empty;
        }

        public void ResetBackColor()
        {
            BackColor = Color.Empty;
        }

        public bool ShouldSerializeForeColor()
        {
            return ForeColor != Color.Empty;
        }

        public void ResetForeColor()
        {
            ForeColor = Color.Empty;
        }

        public override string ToString()
        {
            // Returns Text, which is null until it is set because the constructor leaves it
            // unassigned.
            return Text;
        }
        #endregion メソッド
    }
}
