/*
 * Sets up a numeric up-down with no outer margin and optimized double buffering.
 */
namespace Bravevio.Core.Forms.Controls
{
	using System.Diagnostics.CodeAnalysis;
	using System.Windows.Forms;

	/// <summary>
	/// ニューメリック アップダウンコントロールクラス
	/// </summary>
	[SuppressMessage("", "SA1201")]
	public class CustomNumericUpDown : NumericUpDown
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CustomNumericUpDown()
		{
			// Zero margin keeps layout containers from adding space around the control.
			this.Margin = new Padding(0);

			// ちらつきを防止するためにダブルバッファリングを有効にする
			this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
		}
	}
}
