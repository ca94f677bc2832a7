/*
 * A combo box that only allows picking existing list items, draws in flat style, has no outer
 * margin and paints through a double buffer.
 */
using System.Windows.Forms;

namespace Bravevio.Core.Forms.Controls
{
    /// <summary>
    /// カスタマイズされたコンボボックスのクラス。
    /// </summary>
    public class CustomComboBox : ComboBox
    {
        /// <summary>
        /// CustomComboBoxのインスタンスを初期化します。
        /// </summary>
        public CustomComboBox()
        {
            // DropDownList makes the text part read-only, so the selected value is always one of
            // the items.
            DropDownStyle = ComboBoxStyle.DropDownList;
            FlatStyle = FlatStyle.Flat;
            Margin = new System.Windows.Forms.Padding(0);

            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        }
    }
}
