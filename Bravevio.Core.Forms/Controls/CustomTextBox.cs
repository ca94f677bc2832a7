/*
 * A text box that starts with zero margin and has optimized double buffering switched on in its
 * constructor.
 */
using System.Windows.Forms;

namespace Bravevio.Core.Forms.Controls
{
    /// <summary>
    /// カスタマイズされたテキストボックスのクラス。
    /// </summary>
    public class CustomTextBox : TextBox
    {
        /// <summary>
        /// CustomTextBoxのインスタンスを初期化します。
        /// </summary>
        public CustomTextBox()
        {
            Margin = new System.Windows.Forms.Padding(0);

            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        }
    }
}
