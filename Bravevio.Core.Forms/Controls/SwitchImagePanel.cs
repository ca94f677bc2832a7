/*
 * Panel whose BackgroundImage switches between two images: IsSwitch true shows SwitchImage2, false
 * shows SwitchImage1. With IsAutoSwitch on, clicks and double clicks flip it. No separate flag is
 * stored: IsSwitch is derived from whether BackgroundImage is the same object as SwitchImage2, so
 * the two image fields and BackgroundImage together are the state. Each image setter updates the
 * shown image only when the image it replaces is the one on display.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Bravevio.Core.Forms.Controls
{
    /// <summary>
    /// カスタムの Windows フォーム スイッチイメージ パネルを表します。
    /// </summary>
    public class SwitchImagePanel : Panel
    {
        #region メンバ変数

        private Image? _switchImage1;

        private Image? _switchImage2;

        #endregion メンバ変数

        #region コンストラクタ

        public SwitchImagePanel()
        {
            IsSwitch = false;
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        }

        #endregion コンストラクタ

        #region プロパティ

        /// <summary>
        /// 自動でイメージを切り替えるかを取得または設定します。
        /// </summary>
        [Browsable(true)]
        [Category("カスタム")]
        [DefaultValue(false)]
        [Description("自動でイメージを切り替えるかを取得または設定します。")]
        public bool IsAutoSwitch { get; set; }

        /// <summary>
        /// イメージ 1 を取得または設定します。
        /// </summary>
        [Browsable(true)]
        [Category("カスタム")]
        [DefaultValue(null)]
        [Description("イメージ 1 を取得または設定します。")]
        public Image? SwitchImage1
        {
            get
            {
                return _switchImage1;
            }
            set
            {
                // Compared by reference, so assigning the same image object again does nothing.
                if (object.ReferenceEquals(_switchImage1, value) == false)
                {
                    // Image 1 takes over the background when the panel shows nothing or shows the
                    // old image 1, so the first image 1 assigned becomes what an empty panel
                    // displays.
                    bool isEqualsBefore = ReferenceEquals(BackgroundImage, null) || object.ReferenceEquals(BackgroundImage, _switchImage1);
                    _switchImage1 = value;
                    if (isEqualsBefore == true)
                    {
                        BackgroundImage = _switchImage1;
                    }
                    Invalidate();
                }
            }
        }
        /// <summary>
        /// イメージ 2 を取得または設定します。
        /// </summary>
        [Browsable(true)]
        [Category("カスタム")]
        [DefaultValue(null)]
        [Description("イメージ 2 を取得または設定します。")]
        public Image? SwitchImage2
        {
            get
            {
                return _switchImage2;
            }
            set
            {
                if (object.ReferenceEquals(_switchImage2, value) == false)
                {
                    // Unlike image 1, image 2 replaces the background only if the old image 2 was
                    // on display; an empty panel stays empty.
                    bool isEqualsBefore = BackgroundImage != null && object.ReferenceEquals(BackgroundImage, _switchImage2);
                    _switchImage2 = value;
                    if (isEqualsBefore == true)
                    {
                        BackgroundImage = _switchImage2;
                    }
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Hidden from the property grid because it is computed from the images. Setting true while
        /// SwitchImage2 is null leaves BackgroundImage null, and the getter still returns false.
        /// </summary>
        [Browsable(false)]
        public bool IsSwitch
        {
            get
            {
                return BackgroundImage != null && object.ReferenceEquals(BackgroundImage, _switchImage2);
            }
            set
            {
                // Compared with the current derived state, so setting the same value again neither
                // swaps images nor repaints.
                if (value != (BackgroundImage != null && object.ReferenceEquals(BackgroundImage, _switchImage2)))
                {
                    if (value == true)
                    {
                        BackgroundImage = _switchImage2;
                    }
                    else
                    {
                        BackgroundImage = _switchImage1;
                    }
                    Invalidate();
                }
            }
        }

        #endregion プロパティ

        protected override void OnClick(EventArgs e)
        {
            if (IsAutoSwitch == true)
            {
                IsSwitch = !IsSwitch;
            }
            base.OnClick(e);
        }

        /// <summary>
        /// Flips once and then raises both Click and DoubleClick through the base methods, so Click
        /// subscribers also run on a double click. Calling base.OnClick rather than OnClick avoids
        /// a second flip from this class.
        /// </summary>
        protected override void OnDoubleClick(EventArgs e)
        {
            if (IsAutoSwitch == true)
            {
                IsSwitch = !IsSwitch;
            }
            base.OnClick(e);
            base.OnDoubleClick(e);
        }
    }
}
