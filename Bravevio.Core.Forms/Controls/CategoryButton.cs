/*
 * Sets up a CustomButton subclass with the Alternate button type, RoundValue 0, light grey normal
 * colour and darker grey click colour. It also turns on double buffering.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Bravevio.Core.Forms.Controls
{
    /// <summary>
    /// カスタムの Windows フォーム カテゴリボタンを表します。
    /// </summary>
    public class CategoryButton : CustomButton
    {
        #region コンストラクタ

        public CategoryButton() : base()
        {
            ButtonType = ButtonTypeKind.Alternate;
            RoundValue = 0;
            NormalColor = Color.FromArgb(238, 238, 238);
            ClickColor = Color.FromArgb(204, 204, 204);
            // OptimizedDoubleBuffer paints into an off-screen buffer first, which reduces flicker
            // when the button repaints.
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        }
        #endregion コンストラクタ

        #region メソッド

        private void InitializeComponent()
        {
            SuspendLayout();
            ResumeLayout(false);
        }
        #endregion メソッド
    }
}
