/*
 * A label with zero outer margin and double-buffered painting; FlickerLabel derives from it and
 * inherits both settings.
 */
using System.Windows.Forms;

namespace Bravevio.Core.Forms.Controls
{
    /// <summary>
    /// カスタマイズされたラベルのクラス。
    /// </summary>
    public class CustomLabel : Label
    {
        /// <summary>
        /// CustomLabelのインスタンスを初期化します。
        /// </summary>
        public CustomLabel()
        {
            Margin = new System.Windows.Forms.Padding(0);

            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        }
    }
}
