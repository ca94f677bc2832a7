/*
 * Group box that paints itself. It draws a solid one-pixel border in BorderColor, starting half a
 * caption height down so the top line runs through the caption. The caption is drawn over a patch
 * of background colour 6 pixels in from the left. The UserPaint style sends all drawing to
 * OnPaint, and changing BorderColor repaints the box.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Bravevio.Core.Forms.Controls
{
    /// <summary>
    /// カスタムの Windows フォーム グループボックスを表します。
    /// </summary>
    public class CustomGroupBox : GroupBox
    {
        #region メンバ変数

        private Color _borderColor;

        #endregion メンバ変数

        #region コンストラクタ

        public CustomGroupBox()
        {
            Margin = new System.Windows.Forms.Padding(0);
            Padding = new System.Windows.Forms.Padding(0);
            BorderColor = Color.Black;
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.UserPaint, true);
        }
        #endregion コンストラクタ

        #region プロパティ

        /// <summary>
        /// 枠線の色を取得または設定します。
        /// </summary>
        [Browsable(true)]
        [Category("カスタム")]
        [Description("枠線の色を取得または設定します。")]
        public Color BorderColor
        {
            get
            {
                return _borderColor;
            }
            // Only subclasses can change the colour. Setting the same colour again skips
            // Invalidate, so no needless repaint happens.
            protected set
            {
                if (Equals(_borderColor, value) == false)
                {
                    _borderColor = value;
                    Invalidate();
                }
            }
        }
        #endregion プロパティ

        #region イベント

        protected override void OnPaint(PaintEventArgs e)
        {
            var textSize = TextRenderer.MeasureText(Text, Font);

            var lineRect = ClientRectangle;
            // Half the caption height moves the top line to the caption's middle; the height
            // shrinks by the same amount so the bottom edge stays put.
            lineRect.Y += textSize.Height / 2;
            lineRect.Height -= textSize.Height / 2;

            ControlPaint.DrawBorder(e.Graphics, lineRect, BorderColor, ButtonBorderStyle.Solid);

            var textRect = ClientRectangle;
            textRect.Width = textSize.Width;
            textRect.Height = textSize.Height;
            textRect.X += 6; // 決め打ち

            using (var backBrush = new SolidBrush(BackColor))
            using (var foreBrush = new SolidBrush(ForeColor))
            {
                // Filling the caption rectangle first hides the part of the top border line behind
                // the text.
                e.Graphics.FillRectangle(backBrush, textRect);
                e.Graphics.DrawString(Text, Font, foreBrush, textRect.Location);
            }
        }
        #endregion イベント
    }
}
