/*
 * Panel that paints its own solid one-pixel border in BorderColor whenever its BorderStyle is not
 * None, and both property setters repaint. This BorderStyle is declared by the class itself, so
 * setting it changes only the custom border, and FixedSingle and Fixed3D draw the same line.
 */
#nullable enable

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Bravevio.Core.Forms.Controls
{
    // {NetFX} パネルを拡張するためのコンポーネントクラス
    public class CustomPanel : Panel
    {
        #region フィールド

        // 枠線の色
        private Color _borderColor;

        // 枠線のスタイル
        private BorderStyle _borderStyle;

        #endregion


        #region プロパティ

        // {Property} 枠線の色
        [Browsable(true)]
        [Category("カスタム")]
        [Description("枠線の色を取得または設定します。")]
        public Color BorderColor
        {
            get => _borderColor;
            set
            {
                if (_borderColor == value) return;

                _borderColor = value;

                // 再描画する
                Invalidate();
            }
        }


        // {Property} 枠線のスタイル
        [Browsable(true)]
        [Category("カスタム")]
        [Description("枠線のスタイルを取得または設定します。")]
        public BorderStyle BorderStyle
        {
            get => _borderStyle;
            set
            {
                if (_borderStyle == value) return;

                _borderStyle = value;

                // 再描画する
                Invalidate();
            }
        }

        #endregion

        // {Method} コンストラクター
        public CustomPanel()
        {
            // 余白なし
            Margin = new Padding(0);

            // BorderColor starts as the BackColor at construction, so the border blends with the
            // background until another color is set.
            BorderColor = BackColor;

            // {Windows} ダブルバッファバッファリングを使用する
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            // UserPaint makes the panel paint itself through OnPaint.
            SetStyle(ControlStyles.UserPaint, true);
        }


        #region オーバーライドメソッド

        // {Override Protected} 描画イベントが発生したときの処理
        protected override void OnPaint(PaintEventArgs e)
        {
            if (BorderStyle != BorderStyle.None)
                ControlPaint.DrawBorder(e.Graphics, ClientRectangle, BorderColor, ButtonBorderStyle.Solid);
        }


        // {Override Protected} サイズが変更された際の処理
        protected override void OnResize(EventArgs e)
        {
            // Invalidating with children on resize redraws the border at the new edges, so no old
            // border line remains inside the panel.
            if (BorderStyle != BorderStyle.None)
                Invalidate(true);

            base.OnResize(e);
        }

        #endregion
    }
}
