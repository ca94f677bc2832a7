#nullable enable

using System.Windows.Forms;

namespace Bravevio.Core.Forms.Controls
{
    // {NetFX} テーブルレイアウトパネルを拡張するためのコンポーネントクラス
    public class CustomTableLayoutPanel : TableLayoutPanel
    {
        // {Method} コンストラクター
        public CustomTableLayoutPanel()
        {
            // 余白なし
            Margin = new Padding(0);

            // {Windows} ダブルバッファバッファリングを使用する
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        }
    }
}
