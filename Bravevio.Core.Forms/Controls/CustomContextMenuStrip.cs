/*
 * Context menu strip that only adds optimized double buffering to reduce flicker while it
 * repaints.
 */
using System.Windows.Forms;

namespace Bravevio.Core.Forms.Controls
{
    /// <summary>
    /// カスタムの Windows フォーム コンテキストメニューストリップを表します。
    /// </summary>
    public class CustomContextMenuStrip : ContextMenuStrip
    {
        public CustomContextMenuStrip()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        }
    }
}
