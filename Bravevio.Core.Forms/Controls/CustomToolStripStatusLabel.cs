using System.Windows.Forms;

namespace Bravevio.Core.Forms.Controls
{
    /// <summary>
    /// カスタムの Windows フォーム ツールストリップのステータスラベルを表します。
    /// </summary>
    public class CustomToolStripStatusLabel : ToolStripStatusLabel
    {
        /// <summary>
        /// Subclass with no added behaviour, so later changes can be made in one place.
        /// </summary>
        public CustomToolStripStatusLabel()
        {
        }
    }
}
