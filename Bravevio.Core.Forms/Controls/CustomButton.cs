/*
 * Owner-drawn button that paints a flat rounded shape filled according to ButtonType and mouse
 * state, then centered text and an optional switch image. The ButtonType setter and every color
 * setter call SetButtonColor, which copies the current type's three colors into the _setting
 * fields, and then call Invalidate; OnPaint reads only those fields. Plain types show the enter
 * color on hover and the click color while pressed. Alternate and TabControl ignore the mouse,
 * show the click color while IsSelected is set, and get no visible outline or focus rectangle.
 * Clicks toggle IsSelected for Alternate and only set it for TabControl.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Bravevio.Core.Forms.Controls
{
    // {NetFX} ボタンを拡張するためのコンポーネントクラス
    public class CustomButton : Button
    {
        // {Enum} ボタンの形状
        public enum ButtonTypeKind
        {
            /// <summary>
            /// None has no entry in SetButtonColor's table, so a None button, or any value outside
            /// this list, paints all states in SystemColors.Control.
            /// </summary>
            None = 0,
            Normal = 1,
            /// <summary>
            /// Ok and Cancel get their own color trios; the kinds after them reuse the Normal
            /// colors, except GrayB.
            /// </summary>
            Ok = 2,
            Cancel = 3,
            Alternate = 4,
            /// <summary>
            /// Alternate and TabControl are handled as selectable toggles by OnClick and OnPaint.
            /// </summary>
            TabControl = 5,
            Back = 6,
            GrayB = 7,
        }

        #region フィールド

        // ボタンの形状
        private ButtonTypeKind _buttonType;

        // 通常ボタンの背景色
        private Color _normalColor;

        // 通常ボタンのマウスカーソル ON 時の背景色
        private Color _enterColor;

        // 通常ボタンのクリック時の背景色
        private Color _clickColor;

        // 肯定系ボタンの背景色
        private Color _okNormalColor;

        // 肯定系ボタンのマウスカーソル ON 時の背景色
        private Color _okEnterColor;

        // 肯定系ボタンのクリック時の背景色
        private Color _okClickColor;

        // 否定系ボタンの背景色
        private Color _cancelNormalColor;

        // 否定系ボタンのマウスカーソル ON 時の背景色
        private Color _cancelEnterColor;

        // 否定系ボタンののクリック時の背景色
        private Color _cancelClickColor;

        // 枠線の色
        private Color _borderColor;

        // 設定中の通常ボタンの色
        private Color _settingNormalColor;

        // 設定中の通常ボタンのマウスカーソル ON 時の色
        private Color _settingEnterColor;

        // 設定中の通常ボタンクリック時の色
        private Color _settingClickColor;

        // マウスボタンが下に押された状態かどうか
        private bool _isMouseDown;

        #region TabControl 用

        // 選択状態になっているかどうか
        private bool _isSelected;

        #endregion

        #region Switch 用

        // Switch 状態になっているかどうか
        private bool _isSwitch;

        #endregion

        #endregion


        #region プロパティ

        // {Property} ボタンの角の丸みを変更するかどうか
        [Browsable(true)]
        [Category("カスタム")]
        [DefaultValue(10)]
        [Description("ボタンの角の丸みの程度を取得または設定します。")]
        public int RoundValue { get; protected set; } = 10;


        // {Property} タイトルの位置の補正値
        [Browsable(true)]
        [Category("カスタム")]
        [DefaultValue(3)]
        [Description("タイトルの位置の補正値を取得または設定します。")]
        public int TitleTopOffset { get; protected set; } = 3;


        // {Property} ボタンの形状を返す
        [Browsable(true)]
        [Category("カスタム")]
        [DefaultValue(ButtonTypeKind.Normal)]
        [Description("ボタンの種類を取得または設定します。")]
        public ButtonTypeKind ButtonType
        {
            get => _buttonType;
            set
            {
                // Assigning the current value returns early, skipping the palette lookup and
                // repaint.
                if (_buttonType == value) return;

                // The field must be stored before SetButtonColor runs because that method looks up
                // the ButtonType property.
                _buttonType = value;

                // 色を再設定する
                SetButtonColor();

                // 再描画する
                Invalidate();
            }
        }

        // {Property} 通常ボタンの背景色
        [Browsable(true)]
        [Category("カスタム")]
        [Description("通常ボタンの背景色を取得または設定します。")]
        public Color NormalColor
        {
            get => _normalColor;
            // Color setters are protected, so only this class and subclasses can change the
            // palette.
            protected set
            {
                if (_normalColor == value) return;

                // Each color setter recomputes the active trio even when the color belongs to
                // another type; for example, changing OkNormalColor on a Normal button rebuilds
                // the same Normal trio.
                _normalColor = value;

                // 色を再設定する
                SetButtonColor();

                // 再描画する
                Invalidate();
            }
        }

        // {Property} 通常ボタンのマウスカーソル ON 時の背景色
        [Browsable(true)]
        [Category("カスタム")]
        [Description("通常ボタンのマウスカーソル ON 時の背景色を取得または設定します。")]
        public Color EnterColor
        {
            get => _enterColor;
            protected set
            {
                if (_enterColor == value) return;

                _enterColor = value;

                // 色を再設定する
                SetButtonColor();

                // 再描画する
                Invalidate();
            }
        }

        // {Property} 通常ボタンのクリック時の背景色
        [Browsable(true)]
        [Category("カスタム")]
        [Description("通常ボタンのクリック時の背景色を取得または設定します。")]
        public Color ClickColor
        {
            get => _clickColor;
            protected set
            {
                if (_clickColor == value) return;

                _clickColor = value;

                // 色を再設定する
                SetButtonColor();

                // 再描画する
                Invalidate();
            }
        }

        // {Property} 肯定系ボタンの背景色
        [Browsable(true)]
        [Category("カスタム")]
        [Description("肯定系ボタンの背景色を取得または設定します。")]
        public Color OkNormalColor
        {
            get => _okNormalColor;
            protected set
            {
                if (_okNormalColor == value) return;

                _okNormalColor = value;

                // 色を再設定する
                SetButtonColor();

                // 再描画する
                Invalidate();
            }
        }

        // {Property} 肯定系ボタンのマウスカーソル ON 時の背景色
        [Browsable(true)]
        [Category("カスタム")]
        [Description("肯定系ボタンのマウスカーソル ON 時の背景色を取得または設定します。")]
        public Color OkEnterColor
        {
            get => _okEnterColor;
            protected set
            {
                if (_okEnterColor == value) return;

                _okEnterColor = value;

                // 色を再設定する
                SetButtonColor();

                // 再描画する
                Invalidate();
            }
        }

        // {Property} 肯定系ボタンのクリック時の背景色
        [Browsable(true)]
        [Category("カスタム")]
        [Description("肯定系ボタンのクリック時の背景色を取得または設定します。")]
        public Color OkClickColor
        {
            get => _okClickColor;
            protected set
            {
                if (_okClickColor == value) return;

                _okClickColor = value;

                // 色を再設定する
                SetButtonColor();

                // 再描画する
                Invalidate();
            }
        }

        // {Property} 否定系ボタンの背景色
        [Browsable(true)]
        [Category("カスタム")]
        [Description("否定系ボタンの背景色を取得または設定します。")]
        public Color CancelNormalColor
        {
            get => _cancelNormalColor;
            protected set
            {
                if (_cancelNormalColor == value) return;

                _cancelNormalColor = value;

                // 色を再設定する
                SetButtonColor();

                // 再描画する
                Invalidate();
            }
        }

        // {Property} 否定系ボタンのマウスカーソル ON 時の背景色
        [Browsable(true)]
        [Category("カスタム")]
        [Description("否定系ボタンのマウスカーソル ON 時の背景色を取得または設定します。")]
        public Color CancelEnterColor
        {
            get => _cancelEnterColor;
            protected set
            {
                if (_cancelEnterColor == value) return;

                _cancelEnterColor = value;

                // 色を再設定する
                SetButtonColor();

                // 再描画する
                Invalidate();
            }
        }

        // {Property} 否定系ボタンのクリック時の背景色
        [Browsable(true)]
        [Category("カスタム")]
        [Description("否定系ボタンのクリック時の背景色を取得または設定します。")]
        public Color CancelClickColor
        {
            get => _cancelClickColor;
            protected set
            {
                if (_cancelClickColor == value) return;

                _cancelClickColor = value;

                // 色を再設定する
                SetButtonColor();

                // 再描画する
                Invalidate();
            }
        }

        // {Property} 枠線の色
        [Browsable(true)]
        [Category("カスタム")]
        [Description("枠線の色を取得または設定します。")]
        public Color BorderColor
        {
            get => _borderColor;
            protected set
            {
                if (_borderColor == value) return;

                _borderColor = value;

                // 色を再設定する
                SetButtonColor();

                // 再描画する
                Invalidate();
            }
        }

        #region TabControl 用

        // {Property} 選択状態になっているかどうか
        [Browsable(false)]
        public bool IsSelected
        {
            // Setting IsSelected from code only repaints; it raises no Click event and is hidden
            // from the designer.
            get => _isSelected;
            set
            {
                if (_isSelected == value) return;

                _isSelected = value;

                // 再描画する
                Invalidate();
            }
        }

        #endregion

        #region Switch 用

        // {Property} Switch 時の表示するイメージ 1
        [Browsable(true)]
        [Category("カスタム")]
        [DefaultValue(null)]
        [Description("イメージ 1 を取得または設定します。")]
        public Image? SwitchImage1 { get; set; }


        // {Property} Switch 時の表示するイメージ 2
        [Browsable(true)]
        [Category("カスタム")]
        [DefaultValue(null)]
        [Description("イメージ 2 を取得または設定します。")]
        public Image? SwitchImage2 { get; set; }


        // {Property} Switch 状態になっているかどうか
        [Browsable(false)]
        public bool IsSwitch
        {
            // Nothing in this class changes IsSwitch; callers flip it to choose which switch image
            // OnPaint draws.
            get => _isSwitch;
            set
            {
                if (_isSwitch == value) return;

                _isSwitch = value;

                // 再描画する
                Invalidate();
            }
        }

        #endregion

        #endregion


        // {Method} コンストラクター
        public CustomButton()
        {
            // カーソルを変える
            Cursor = Cursors.Hand;

            // 余白なし
            Margin = new Padding(0);

            // サイズ
            Size = new Size(70, 30);

            // 初期状態
            ButtonType = ButtonTypeKind.Normal;
            // The field starts as None, so the ButtonType assignment above already ran
            // SetButtonColor while all colors were still Color.Empty. Each assignment here reruns
            // it, and only once ClickColor is set does the Normal trio hold real colors.
            NormalColor = Color.FromArgb(230, 230, 230);
            EnterColor = Color.FromArgb(242, 242, 242);
            ClickColor = Color.FromArgb(250, 250, 250);
            // The Ok and Cancel defaults are stored now but become active only when ButtonType is
            // changed to Ok or Cancel.
            OkNormalColor = Color.FromArgb(178, 255, 89);
            OkEnterColor = Color.FromArgb(204, 255, 144);
            OkClickColor = Color.FromArgb(240, 255, 221);
            CancelNormalColor = Color.FromArgb(255, 138, 128);
            CancelEnterColor = Color.FromArgb(255, 205, 210);
            CancelClickColor = Color.FromArgb(255, 235, 238);
            // BorderColor outlines every type except Alternate and TabControl, whose outline is
            // drawn in the fill color.
            BorderColor = Color.FromArgb(127, 127, 127);

            // {Windows} ダブルバッファバッファリングを使用する
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        }


        // {Method} ボタンの色を再設定する
        private void SetButtonColor()
        {
            // ボタンの色を変える
            var colorDictionary = new Dictionary<ButtonTypeKind, (Color NormalColor, Color EnterColor, Color ClickColor)>()
            {
                { ButtonTypeKind.Normal, (NormalColor, EnterColor, ClickColor) },
                { ButtonTypeKind.Ok, (OkNormalColor, OkEnterColor, OkClickColor) },
                { ButtonTypeKind.Cancel, (CancelNormalColor, CancelEnterColor, CancelClickColor) },
                { ButtonTypeKind.Alternate, (NormalColor, EnterColor, ClickColor) },
                { ButtonTypeKind.TabControl, (NormalColor, EnterColor, ClickColor) },
                { ButtonTypeKind.Back, (NormalColor, EnterColor, ClickColor) },
                { ButtonTypeKind.GrayB, (Color.FromArgb(189, 189, 189), Color.FromArgb(214, 214, 214), Color.FromArgb(238, 238, 238)) },
            };

            // The table is rebuilt on each call so it captures the current property values.
            // Alternate, TabControl and Back share the Normal trio, while GrayB uses fixed colors
            // that no property can change.
            if (colorDictionary.TryGetValue(ButtonType, out var buttonColor))
            {
                _settingNormalColor = buttonColor.NormalColor;
                _settingEnterColor = buttonColor.EnterColor;
                _settingClickColor = buttonColor.ClickColor;
            }
            else
            {
                // Reached for None or an undefined enum value.
                _settingNormalColor = SystemColors.Control;
                _settingEnterColor = SystemColors.Control;
                _settingClickColor = SystemColors.Control;
            }
        }


        // {Method} カーソルがボタンの上にあるかどうかを判定する
        private bool IsMouseEnter()
        {
            // カーソル位置を取得する
            var currentPosition = PointToClient(Cursor.Position);

            // カーソルがボタン上かどうかを判定する
            return ClientRectangle.Contains(currentPosition);
        }

        #region オーバーライドメソッド

        // {Override Protected} クリック時の処理
        protected override void OnClick(EventArgs e)
        {
            // Selection is updated before base.OnClick raises Click, so Click handlers see the new
            // IsSelected.
            switch (ButtonType)
            {
                case ButtonTypeKind.Alternate:
                    {
                        // Each click flips the state, from unselected to selected and back.
                        IsSelected = !IsSelected;

                        // 再描画する
                        Invalidate();

                        break;
                    }

                case ButtonTypeKind.TabControl:
                    {
                        // A TabControl button that is already selected returns before
                        // base.OnClick, so a repeated click raises no Click event; only code
                        // setting IsSelected to false clears it.
                        if (IsSelected) return;

                        // IsSelected is false here, so this always selects.
                        IsSelected = !IsSelected;

                        // 再描画する
                        Invalidate();

                        break;
                    }
            }

            base.OnClick(e);
        }


        // {Override Protected} マウスがボタン上でクリックされた際の処理（マウスボタンが押された）
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // OnPaint reads this flag to choose the click color for types other than Alternate and
            // TabControl.
            _isMouseDown = true;

            base.OnMouseDown(e);
        }

        // {Override Protected} マウスがボタン上でクリックされた際の処理（マウスボタンが離れた）
        protected override void OnMouseUp(MouseEventArgs e)
        {
            _isMouseDown = false;

            base.OnMouseUp(e);
        }


        // {Override Protected} 描画イベントが発生したときの処理
        protected override void OnPaint(PaintEventArgs e)
        {
            // The custom drawing goes over what the base Button paints, so pixels outside the
            // rounded path keep the base drawing.
            base.OnPaint(e);

            // ボタンの幅と高さを取得する
            var rectangle = new Rectangle(0, 0, ClientRectangle.Width - 1, ClientRectangle.Height - 1);

            // 角の丸みをボタンの大きさに収める
            var roundWidth = RoundValue;
            // RoundValue is the width and height of each corner arc's bounding box, clamped to the
            // rectangle. For example, a 70x30 button gives a 69x29 rectangle, so the default 10
            // stays 10x10, while a RoundValue of 40 becomes 40 wide and 29 high.
            if (roundWidth > rectangle.Width) roundWidth = rectangle.Width;
            var roundHeight = RoundValue;
            if (roundHeight > rectangle.Height) roundHeight = rectangle.Height;

            // アンチエイリアスを無効にする
            var smoothingModeBackUp = e.Graphics.SmoothingMode;
            // Smoothing is turned off only for the fill and the border.
            e.Graphics.SmoothingMode = SmoothingMode.None;

            // The path, brush and pen are GDI+ objects released by their using blocks after
            // drawing.
            using (var path = new GraphicsPath())
            {
                path.StartFigure();

                // A RoundValue of zero or less, or a zero-size rectangle, falls back to a plain
                // rectangle.
                if (roundWidth > 0 && roundHeight > 0)
                {
                    // Corners are added clockwise from the top-right, each a 90 degree sweep; the
                    // path joins consecutive arcs with straight edges and CloseFigure adds the
                    // last edge.
                    path.AddArc(rectangle.Right - roundWidth, rectangle.Top, roundWidth, roundHeight, 270, 90);
                    path.AddArc(rectangle.Right - roundWidth, rectangle.Bottom - roundHeight, roundWidth, roundHeight, 0, 90);
                    path.AddArc(rectangle.Left, rectangle.Bottom - roundHeight, roundWidth, roundHeight, 90, 90);
                    path.AddArc(rectangle.Left, rectangle.Top, roundWidth, roundHeight, 180, 90);
                }
                else
                {
                    path.AddRectangle(rectangle);
                }

                // ボタンを描画する
                path.CloseFigure();

                // A disabled button always fills with the normal color of its type, whatever the
                // mouse or selection state.
                var color = _settingNormalColor;

                if (Enabled)
                {
                    switch (ButtonType)
                    {
                        case ButtonTypeKind.Alternate:
                        case ButtonTypeKind.TabControl:
                            {
                                // Selectable types ignore hover and press and show the click color
                                // only while selected.
                                if (IsSelected)
                                {
                                    color = _settingClickColor;
                                }

                                break;
                            }

                        default:
                            {
                                // Pressing wins over hovering, and hover is tested from the live
                                // cursor position at paint time rather than from enter and leave
                                // events.
                                if (_isMouseDown)
                                {
                                    color = _settingClickColor;
                                }
                                else if (IsMouseEnter())
                                {
                                    color = _settingEnterColor;
                                }

                                break;
                            }
                    }
                }

                // ボタン面のペイントに使用するブラシを作る
                using (var brush = new SolidBrush(color))
                {
                    // ボタンを塗りつぶす（背景色を塗る）
                    e.Graphics.FillPath(brush, path);

                    // ペンを作る
                    using (var pen = new Pen(ButtonType == ButtonTypeKind.Alternate || ButtonType == ButtonTypeKind.TabControl ? color : BorderColor))
                    {
                        // ボタンの枠線を描く（枠線を描く）
                        e.Graphics.DrawPath(pen, path);
                    }
                }
            }

            // ボタンがフォーカスを持っている場合はフォーカス四角を表示する
            if (Focused && ButtonType != ButtonTypeKind.Alternate && ButtonType != ButtonTypeKind.TabControl)
            {
                // The focus rectangle sits 2 pixels inside the client area, for example at (2,2)
                // with size 66x26 on a 70x30 button.
                var rect = Rectangle.Inflate(ClientRectangle, -2, -2);
                ControlPaint.DrawFocusRectangle(e.Graphics, rect);
            }

            // The original mode is restored here, so the text and the switch image are drawn with
            // the smoothing the Graphics had on entry.
            e.Graphics.SmoothingMode = smoothingModeBackUp;


            // ボタンのテキストを描画する
            using (var stringFormat = new StringFormat())
            {
                // テキストの配置
                stringFormat.Alignment = StringAlignment.Center;
                // Text is centered both ways inside the body rectangle computed below.
                stringFormat.LineAlignment = StringAlignment.Center;

                // テキストの色を取得する
                var brushColor = Enabled ? ForeColor : Color.LightGray;

                // ブラシを作る
                using (var brush = new SolidBrush(brushColor))
                {

                    var rectangleBody = rectangle;

                    // Padding.Top plus TitleTopOffset pushes the text area down. For example, with
                    // zero padding and the default offset of 3 on a 69x29 rectangle, the body
                    // becomes 69x26 at Y 3, so the text center moves from 14.5 to 16.
                    var elevation = Padding.Top + TitleTopOffset;

                    // 厚みを考慮してボディーのサイズを見直す
                    rectangleBody.Width -= Padding.Left + Padding.Right;
                    rectangleBody.Height -= elevation + Padding.Bottom;

                    rectangleBody.X += Padding.Left;
                    // X and Y move by the same amounts the size shrank on the left and top,
                    // keeping the body aligned inside the border rectangle.
                    rectangleBody.Y += elevation;


                    // 文字の描画を行う
                    e.Graphics.DrawString(Text, Font, brush, rectangleBody, stringFormat);
                }
            }


            // Switch ボタンの描画を行う
            if (SwitchImage1 != null)
            {
                // The image is a square 60% of the button height, placed 5 pixels from the left
                // and vertically centered; for example, a height of 30 gives an 18x18 image at (5,
                // 6).
                var height = (int)(Height * 0.6);
                var width = height;

                var left = 5;
                var top = (int)((Height - height) / 2.0);

                // IsSwitch false selects image 1 and true selects image 2, and nothing is drawn if
                // the chosen image is null. SwitchImage2 alone never shows, because SwitchImage1
                // gates this block.
                var img = !IsSwitch ? SwitchImage1 : SwitchImage2;

                if (img != null)
                {
                    // 描画する
                    e.Graphics.DrawImage(img, left, top, width, height);
                }
            }
        }

        #endregion
    }
}
