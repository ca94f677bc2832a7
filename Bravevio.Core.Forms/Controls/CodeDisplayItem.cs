/*
 * Pairs a code value of any type with the text shown for it. ToString returns that text, so
 * controls that display items through ToString show the text while Code stays available to read
 * back.
 */
namespace Bravevio.Core.Forms.Controls
{
    /// <summary>
    /// 「コード - 表示」アイテムを表します。
    /// </summary>
    public class CodeDisplayItem<TCode>
    {
        #region コンストラクタ

        public CodeDisplayItem(TCode code, string displayText)
        {
            Code = code;
            DisplayText = displayText;
        }

        /// <summary>
        /// Private, so outside code must supply both values; this path leaves Code at its type
        /// default and the text empty rather than null.
        /// </summary>
        private CodeDisplayItem()
        {
            Code = default(TCode);
            DisplayText = string.Empty;
        }

        #endregion コンストラクタ

        #region プロパティ

        /// <summary>
        /// コードを取得します。
        /// </summary>
        public TCode Code { get; private set; }

        /// <summary>
        /// 表示値を取得します。
        /// </summary>
        public string DisplayText { get; private set; }
    
        #endregion プロパティ

        #region メソッド

        public override string ToString()
        {
            // Returns whatever the public constructor was given, so a null displayText gives null
            // here.
            return DisplayText;
        }

        #endregion メソッド
    }
}
