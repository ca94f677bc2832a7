/*
 * Sets up a list box with no outer margin and double buffering. It also swaps an alternating
 * background color into each item draw request before the DrawItem event is raised.
 */
namespace Bravevio.Core.Forms.Controls
{
	using System.Diagnostics.CodeAnalysis;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// リストボックスコントロールクラス
	/// </summary>
	[SuppressMessage("", "SA1201")]
	public class CustomListBox : ListBox
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CustomListBox()
		{
			this.Margin = new Padding(0);

			// ちらつきを防止するためにダブルバッファリングを有効にする
			this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
		}

		/// <summary>
		/// アイテムの描画メソッド
		/// </summary>
		/// <param name="e">DrawItem イベント引数</param>
		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			// Rows 0, 2, 4 get WhiteSmoke and rows 1, 3, 5 get White; font, bounds, state and fore
			// color pass through unchanged.
			var item = new DrawItemEventArgs(e.Graphics,
								e.Font,
								e.Bounds,
								e.Index,
								e.State,
								e.ForeColor,
								((e.Index % 2) == 0) ? Color.WhiteSmoke : Color.White);

			// DrawItem handlers receive these rebuilt arguments, so calling e.DrawBackground
			// paints the alternating color.
			base.OnDrawItem(item);
		}
	}
}
