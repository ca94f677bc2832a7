/*
 * Gives a checked list box alternating row backgrounds by rebuilding each draw request before the
 * base drawing runs.
 */
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;

namespace Bravevio.Core.Forms.Controls
{
	/// <summary>
	/// チェックリストボックスコントロールクラス
	/// </summary>
	[SuppressMessage("", "SA1201")]
	public class CustomCheckedListBox
		: CheckedListBox
	{
		/// <summary>
		/// 行ごとに背景色を交互に変えて描画する
		/// </summary>
		/// <param name="e">DrawItem イベント引数</param>
		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			// Copies every field unchanged except the background: even indexes get WhiteSmoke and
			// odd ones White. Index -1 gives -1 % 2 = -1, so it gets White.
			var item = new DrawItemEventArgs(e.Graphics,
				e.Font,
				e.Bounds,
				e.Index,
				e.State,
				e.ForeColor,
				((e.Index % 2) == 0) ? Color.WhiteSmoke : Color.White);

			base.OnDrawItem(item);
		}
	}
}
