/*
 * A flow layout panel with zero outer margin and double-buffered painting, so panels placed next
 * to each other sit flush with no gap between them.
 */
using System.Windows.Forms;

namespace Bravevio.Core.Forms.Controls
{
    /// <summary>
    /// カスタマイズされたフローパネルのクラス。
    /// </summary>
    public class CustomFlowLayoutPanel : FlowLayoutPanel
    {
        /// <summary>
        /// CustomFlowLayoutPanelのインスタンスを初期化します。
        /// </summary>
        public CustomFlowLayoutPanel()
        {
            Margin = new System.Windows.Forms.Padding(0);

            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        }
    }
}
