/*
 * Sets up a WinForms check box with a flat look, no outer margin and optimized double buffering.
 */
namespace Bravevio.Core.Forms.Controls
{
	using System.Diagnostics.CodeAnalysis;
	using System.Windows.Forms;

	/// <summary>
	/// チェックボックスコントロールクラス
	/// </summary>
	[SuppressMessage("", "SA1201")]
	public class CustomCheckBox: CheckBox
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CustomCheckBox()
		{
			this.FlatStyle = FlatStyle.Flat;
			// Margin only matters inside layout containers; zero lets the box sit flush against
			// its neighbours.
			this.Margin = new Padding(0);

			// ちらつきを防止するためにダブルバッファリングを有効にする
			this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
		}
	}
}
