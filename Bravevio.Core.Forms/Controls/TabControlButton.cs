/*
 * Sets up a CustomButton subclass with the TabControl button type, RoundValue 0, and the same grey
 * normal and click colours as CategoryButton, without the double-buffer style.
 */
using System.Drawing;

namespace Bravevio.Core.Forms.Controls
{
    /// <summary>
    /// カスタムの Windows フォーム タブコントロールのボタンを表します。
    /// </summary>
    public class TabControlButton : CustomButton
    {
        #region コンストラクタ

        public TabControlButton() : base()
        {
            ButtonType = ButtonTypeKind.TabControl;
            RoundValue = 0;
            NormalColor = Color.FromArgb(238, 238, 238);
            ClickColor = Color.FromArgb(204, 204, 204);
        }
        #endregion コンストラクタ
    }
}
