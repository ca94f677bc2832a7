/*
 * A tab control whose headers shrink to a fixed one-pixel-high strip of buttons. It also drops
 * Ctrl+PageUp and Ctrl+PageDown before the base class sees them, so the keyboard cannot switch
 * pages that way.
 */
using System.Drawing;
using System.Windows.Forms;


namespace Bravevio.Core.Forms.Controls
{
    /// <summary>
    /// カスタマイズされたタブコントロールのクラス。
    /// </summary>
    public class CustomTabControl : TabControl
    {
        /// <summary>
        /// CustomTabControlのインスタンスを初期化します。
        /// </summary>
        public CustomTabControl()
        {
            // Adjust appearance
            Appearance = TabAppearance.Buttons;
            // With Fixed size mode, a height of 1 keeps every header one pixel tall.
            ItemSize = new Size(0, 1);
            Margin = new Padding(0);
            Padding = new Point(0, 0);
            SizeMode = TabSizeMode.Fixed;

            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        }

        #region [Public] Methods

        /// <summary>
        /// 要素のキーが押下された際に実行される事象処理。
        /// </summary>
        /// <param name="e">イベント引数</param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Modifiers must equal Control exactly, so Ctrl+Shift+PageUp still reaches the base
            // handler.
            if (e.Modifiers == Keys.Control)
            {
                if ((e.KeyCode == Keys.Prior) || (e.KeyCode == Keys.Next))
                {
                    // Returning without calling base skips TabControl's own page switching and
                    // also keeps KeyDown subscribers from seeing these keys.
                    return;
                }
            }

            base.OnKeyDown(e);
        }

        #endregion
    }
}
