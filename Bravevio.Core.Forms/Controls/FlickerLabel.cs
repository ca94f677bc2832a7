/*
 * A label whose background color follows a mode. Normal, Warning and Error each show one steady
 * color. The two flicker modes alternate every wall-clock second between the alert color and its
 * default color. Setting FlickerMode recolors at once and starts or stops a one-shot
 * System.Timers.Timer. Each Elapsed callback runs on a thread-pool thread, posts the recolor to
 * the synchronization context captured at construction and re-arms the timer for the next second
 * boundary. A shared lock guards the disposed flag, so that after Dispose the timer is not
 * re-armed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Timers;
using System.Windows.Forms;

namespace Bravevio.Core.Forms.Controls
{
    /// <summary>
    /// 背景色を切り替え可能なラベルのクラス。
    /// </summary>
    /// <remarks>
    /// 背景色はフラグメントを切り替えて背景色を変更することができます。<br/>
    /// 背景色はTrue時およびFalse時それぞれのフリッカーの色を個別に設定することができ、<br/>
    /// 状態変更時のチラつきを緩和することが出来ます。
    /// </remarks>
    public partial class FlickerLabel : CustomLabel
    {
        #region [Public] Enum

        /// <summary>
        /// フリッカーモードの色種類を表す列挙型。
        /// </summary>
        public enum FlickerModeKind
        {
            /// <summary>指定なし。</summary>
            None,
            /// <summary>標準。</summary>
            Normal,
            /// <summary>警告。</summary>
            Warning,
            /// <summary>異常。</summary>
            Error,
            /// <summary>警告（チカチカ）。</summary>
            WarningFlicker,
            /// <summary>異常（チカチカ）。</summary>
            ErrorFlicker
        }

        #endregion

        #region [Public] Constructors

        /// <summary>
        /// FlickerLabelのインスタンスを初期化します。
        /// </summary>
        public FlickerLabel()
        {
            // Captured so that timer ticks can marshal UI updates back to the creating thread;
            // when it is null, ticks still re-arm the timer but never recolor.
            this._context = System.Threading.SynchronizationContext.Current;

            // The mode starts at None, which has no color entry, so none of these colors shows
            // until a different mode is assigned.
            NormalColor = Color.Green;
            WarningColor = Color.Yellow;
            WarningDefaultColor = Color.White;
            ErrorColor = Color.Red;
            ErrorDefaultColor = Color.White;

            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            // periodTimer_Elapsed is the only subscriber; it is removed again in
            // ReleaseEventHandlers during Dispose.
            SetupEventHandlers();

            // AutoReset false makes each start fire once. The handler re-arms with a freshly
            // computed interval, so ticks stay aligned to second boundaries instead of drifting.
            this._clockTimer.AutoReset = false;
            // The timer starts stopped; SetTimer enables it only for the two flicker modes.
            this._clockTimer.Enabled = false;
        }

        #endregion

        #region [Public] Properties

        /// <summary>
        /// フリッカー間隔を取得します。
        /// </summary>
        [Browsable(true)]
        [Category("カスタム")]
        [DefaultValue(500)]
        [Description("フリッカー間隔を取得または設定します。")]
        public Int32 FlickerInterval { get; protected set; } = 1000;

        /// <summary>
        /// フリッカーモードを取得または設定します。
        /// </summary>
        [Browsable(true)]
        [Category("カスタム")]
        [DefaultValue(FlickerModeKind.None)]
        [Description("フリッカーモードを取得または設定します。")]
        public FlickerModeKind FlickerMode
        {
            get { return this._flickerMode; }
            set
            {
                // Assigning the current mode again does nothing, so changes to the color
                // properties show only at the next mode change or tick.
                if (this._flickerMode != value)
                {
                    this._flickerMode = value;

                    SetFlicker();
                }
            }
        }

        /// <summary>
        /// 正常時の背景色を取得します。
        /// </summary>
        [Browsable(true)]
        [Category("カスタム")]
        [Description("正常時の背景色を取得または設定します。")]
        public Color NormalColor { get; set; }

        /// <summary>
        /// 警告時の背景色を取得します。
        /// </summary>
        [Browsable(true)]
        [Category("カスタム")]
        [Description("警告時の背景色を取得または設定します。")]
        public Color WarningColor { get; set; }

        /// <summary>
        /// 警告時のデフォルトの背景色を取得します。
        /// </summary>
        [Browsable(true)]
        [Category("カスタム")]
        [Description("警告時のデフォルトの背景色を取得または設定します。")]
        public Color WarningDefaultColor { get; set; }

        /// <summary>
        /// 異常時の背景色を取得します。
        /// </summary>
        [Browsable(true)]
        [Category("カスタム")]
        [Description("異常時の背景色を取得または設定します。")]
        public Color ErrorColor { get; set; }

        /// <summary>
        /// 異常時のデフォルトの背景色を取得します。
        /// </summary>
        [Browsable(true)]
        [Category("カスタム")]
        [Description("異常時のデフォルトの背景色を取得または設定します。")]
        public Color ErrorDefaultColor { get; set; }

        #endregion

        #region [Private] Methods

        /// <summary>
        /// フリッカーを設定します。
        /// </summary>
        private void SetFlicker()
        {
            // Uses the same lock as Dispose and the Elapsed handler, so a mode change cannot
            // re-enable the timer once it has been disposed.
            lock (this._thisLock)
            {
                if (!this._disposed)
                {
                    // BackColor is set directly on the thread that assigned FlickerMode.
                    UpdateFlicker();

                    SetTimer();
                }
            }
        }

        /// <summary>
        /// フリッカーを更新します。
        /// </summary>
        private void UpdateFlicker()
        {
            // The table is rebuilt on every call, so it always uses the current color properties.
            // None has no entry, and the steady modes have only an on entry.
            var mapping = new System.Collections.Generic.Dictionary<(FlickerModeKind kind, Boolean isOn), Color>();

            // 背景色を設定する処理
            void SetBackColor(Boolean isOn)
            {
                // A missing key, such as (None, true), leaves BackColor unchanged.
                if (mapping.TryGetValue((this._flickerMode, isOn), out var color))
                {
                    this.BackColor = color;
                }
            }

            mapping.Add((FlickerModeKind.Normal, true), NormalColor);

            mapping.Add((FlickerModeKind.Warning, true), WarningColor);

            mapping.Add((FlickerModeKind.Error, true), ErrorColor);

            mapping.Add((FlickerModeKind.WarningFlicker, true), WarningColor);
            mapping.Add((FlickerModeKind.WarningFlicker, false), WarningDefaultColor);

            mapping.Add((FlickerModeKind.ErrorFlicker, true), ErrorColor);
            mapping.Add((FlickerModeKind.ErrorFlicker, false), ErrorDefaultColor);

            // Flicker modes take their phase from the wall-clock second. Even seconds show the
            // alert color and odd seconds the default, so at 12:00:07 WarningFlicker shows
            // WarningDefaultColor.
            if ((this._flickerMode == FlickerModeKind.WarningFlicker) || (this._flickerMode == FlickerModeKind.ErrorFlicker))
            {
                SetBackColor(DateTime.Now.Second % 2 == 0);
            }
            else
            {
                // Steady modes always use their single on color.
                SetBackColor(true);
            }
        }

        /// <summary>
        /// タイマーを設定します。
        /// </summary>
        private void SetTimer()
        {
            if ((this._flickerMode == FlickerModeKind.WarningFlicker) || (this._flickerMode == FlickerModeKind.ErrorFlicker))
            {
                // Aims the next tick at a second boundary. At .300 the interval is 700 ms. At
                // .970, within 50 ms of the boundary, it is 1030 ms, which skips to the following
                // boundary rather than scheduling a 30 ms tick.
                var now = DateTime.Now;

                // 1秒調整
                this._clockTimer.Interval = (now.Millisecond < 950) ? (1000 - now.Millisecond) : (1000 + (1000 - now.Millisecond));

                this._clockTimer.Enabled = true;
            }
            else
            {
                // Steady modes need no ticks, so leaving a flicker mode stops the timer.
                this._clockTimer.Enabled = false;
            }
        }

        #endregion
    }

    // IDisposable
    partial class FlickerLabel
    {
        #region [Private] Fields

        /// <summary>
        /// 破棄済みかどうかを表すフラグ。
        /// </summary>
        private Boolean _disposed;

        #endregion

        #region [Protected] Methods

        /// <summary>
        /// リソースを解放します。
        /// </summary>
        /// <param name="disposing">マネージ破棄フラグ</param>
        protected override void Dispose(Boolean disposing)
        {
            // The finally runs base.Dispose even if releasing the timer throws.
            try
            {
                lock (this._thisLock)
                {
                    // Makes a repeated Dispose do nothing. SetFlicker and the Elapsed handler read
                    // the same flag under the same lock.
                    if (!this._disposed)
                    {
                        // The timer is a managed object, so it is released only on the disposing
                        // path.
                        if (disposing)
                        {
                            // Managedインスタンスの破棄処理
                            DisposeManagedInstances();
                        }

                        // Unmanagedインスタンスの破棄処理
                        DisposeUnmanagedInstances();

                        // Set whether or not disposing is true, so later ticks and mode changes
                        // stop touching the timer.
                        this._disposed = true;
                    }
                }
            }
            finally
            {
                // 親クラスの破棄を実施
                base.Dispose(disposing);
            }
        }

        #endregion

        #region [Private] Methods

        /// <summary>
        /// Managedリソースを解放します。
        /// </summary>
        private void DisposeManagedInstances()
        {
            // タイマー停止
            this._clockTimer.Enabled = false;

            // イベントハンドル解放
            ReleaseEventHandlers();

            // タイマー終了
            this._clockTimer.Close();
            this._clockTimer.Dispose();
        }

        /// <summary>
        /// Unmanagedリソースを解放します。
        /// </summary>
        private void DisposeUnmanagedInstances()
        {
        }

        #endregion
    }

    // Events and Handles
    partial class FlickerLabel
    {
        #region [Private] Fields

        /// <summary>
        /// スレッド間の情報伝達を表現する抽象化クラスのインスタンス
        /// </summary>
        private readonly System.Threading.SynchronizationContext _context;

        /// <summary>
        /// 周期時刻タイマーのインスタンス。
        /// </summary>
        private readonly System.Timers.Timer _clockTimer = new System.Timers.Timer();

        /// <summary>
        /// フラグを表す変数。
        /// </summary>
        private FlickerModeKind _flickerMode;

        #endregion

        #region [Private] Methods

        /// <summary>
        /// イベント処理を登録します。
        /// </summary>
        private void SetupEventHandlers()
        {
            this._clockTimer.Elapsed += periodTimer_Elapsed;
        }

        /// <summary>
        /// イベント処理の登録を解除します。
        /// </summary>
        private void ReleaseEventHandlers()
        {
            this._clockTimer.Elapsed -= periodTimer_Elapsed;
        }

        #endregion

        #region [Private] Event Handles

        /// <summary>
        /// 時間が経過した際に実行される事象処理。
        /// </summary>
        /// <param name="sender">事象の発生源</param>
        /// <param name="e">イベント引数</param>
        private void periodTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // デザイン時イベント処理なし
            if (DesignMode)
            {
                // Returning before the try also skips the re-arm in finally, so in the designer
                // the timer stays stopped after its first tick.
                return;
            }

            try
            {
                // Post queues UpdateFlicker and returns without waiting. The queued call picks the
                // color from the mode and clock at the moment it runs, not at the moment of the
                // tick.
                this._context?.Post(state =>
                {
                    // 画面の属性値更新
                    UpdateFlicker();
                }, null);
            }
            finally
            {
                // Re-arming sits in finally so that it still happens if Post throws. It runs under
                // the lock so that a concurrent Dispose is respected.
                lock (this._thisLock)
                {
                    // SetTimer reads the mode again, so if it has left the flicker modes the timer
                    // is turned off instead of re-armed.
                    if (!this._disposed)
                    {
                        // 1秒調整
                        SetTimer();
                    }
                }
            }
        }

        #endregion
    }

    // Components
    partial class FlickerLabel
    {
        #region [Private] Fields

        /// <summary>
        /// オブジェクトの排他制御に使用するオブジェクトのインスタンス。
        /// </summary>
        private readonly Object _thisLock = new Object();

        #endregion
    }
}
