/*
 * A borderless black form at 0.01 opacity with no controls. FormManager.ScreenLock gives it the
 * owner's location and size and shows it owned by that form.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;

namespace Bravevio.Core.Forms
{
	/// <summary>
	/// 全画面ロックフォーム
	/// </summary>
	[SuppressMessage("", "SA1201")]
	public class LockForm
		: Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer components = null;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public LockForm()
		{
			// Applies the fixed window settings: no border or control box, no taskbar entry and a
			// manual start position.
			this.InitializeComponent();

			// ちらつきを防止するためにダブルバッファリングを有効にする
			this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
		}

		/// <summary>
		/// Disposeメソッド
		/// </summary>
		/// <param name="disposing">Disposeフラグ</param>
		protected override void Dispose(bool disposing)
		{
			// components is only created by designer code, so it is null-checked; when called from
			// the finalizer (disposing false), it is left alone.
			if(disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			//
			// LockForm
			//
			this.AutoScaleMode = AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.Black;
			this.ClientSize = new System.Drawing.Size(300, 300);
			this.ControlBox = false;
			this.FormBorderStyle = FormBorderStyle.None;
			this.Name = "LockForm";
			this.Opacity = 0.01;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.Manual;
			this.Text = "LockForm";
			this.ResumeLayout(false);

		}

		#endregion
	}
}
