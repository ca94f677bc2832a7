/*
 * Status-strip label that shows the current local date and time, refreshed by a one-shot
 * System.Timers.Timer that its own Elapsed handler re-arms every 500 ms. The handler runs on a
 * thread-pool thread and posts the text change to the SynchronizationContext captured in the
 * constructor. Dispose and the handler share one lock and the _disposed flag, so once disposal has
 * run the timer is never re-armed.
 */
using System;
using System.Threading;
using System.Timers;
using System.Windows.Forms;

namespace Bravevio.Core.Forms.Controls
{
    public class ToolStripStatusClock : CustomToolStripStatusLabel
    {
        private const Int32 TimerInterval = 500;

        private readonly System.Timers.Timer _clockTimer = new System.Timers.Timer();

        /// <summary>
        /// This is null when the label is constructed on a thread with no context; the
        /// null-conditional Post then skips every text update while the timer keeps running.
        /// </summary>
        private readonly SynchronizationContext _context;

        private readonly Object _thisLock = new Object();           // オブジェクトを比較ロックする

        private Boolean _disposed;          // 破棄されている状態かどうか


        public ToolStripStatusClock()
        {
            // 外部スレッドからのイベントを受け取るコントロールの動作を変更する場合、
            // Winformsのコントロール使用時のマルチスレッド時のAPIのルール、指針に従う場合、
            // このクラスを使用するスレッドの初期化コードで、SynchronizationContext.SetSynchronizationContextメソッドを
            // 呼び出して、SynchronizationContextを初期化しておく必要がある
            _context = SynchronizationContext.Current;


            // イベントハンドラーの登録を行う
            SetupEventHandlers();

            // 時刻表示タイマーを動作させる
            _clockTimer.AutoReset = false;
            // Interval is not set here, so the first tick uses the timer's default of 100 ms;
            // later ticks use TimerInterval.
            _clockTimer.Enabled = true;
        }


        #region Managed resources 操作メソッド

        /// <summary>
        /// イベントハンドラーの登録を行う
        /// </summary>
        private void SetupEventHandlers()
        {
            _clockTimer.Elapsed += periodTimer_Elapsed;
        }


        /// <summary>
        /// イベントハンドラーの登録の解除を行う
        /// </summary>
        private void ReleaseEventHandlers()
        {
            _clockTimer.Elapsed -= periodTimer_Elapsed;
        }
        #endregion


        #region IDisposable 実装

        /// <summary>
        /// 使用中のリソースを後始末する
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            try
            {
                lock (_thisLock)
                {
                    // 重複して解放しないようにガードする
                    if (_disposed == false)
                    {
                        // {Note} 注）デストラクタ（ファイナライザ）から、ここの処理が呼び出された場合、除外する
                        if (disposing)
                        {
                            // 管理リソースを開放する
                            DisposeManagedInstances();
                        }

                        // アンマネージリソース
                        DisposeUnmanagedInstances();

                        // 破棄した状態に設定する
                        _disposed = true;
                    }
                }
            }
            finally
            {
                base.Dispose(disposing);    // 親クラスを解放する
            }
        }


        #region （IDisposebaleパターンのメソッド）

        /// <summary>
        /// 管理リソースを開放する
        /// </summary>
        private void DisposeManagedInstances()
        {
            // イベントハンドラーの登録解除を行う
            _clockTimer.Enabled = false;
            ReleaseEventHandlers();

            _clockTimer.Close();
            _clockTimer.Dispose();
        }


        /// <summary>
        /// 非管理リソースを開放する
        /// </summary>
        private void DisposeUnmanagedInstances()
        {
        }
        #endregion
        #endregion


        #region イベントハンドラー

        /// <summary>
        /// 更新をかける
        /// </summary>
        private void periodTimer_Elapsed(Object sender, ElapsedEventArgs e)
        {
            // In design mode the method returns before the try, so the finally never re-arms the
            // timer and the clock stops after its first tick.
            if (this.DesignMode)
                return;

            try
            {
                // 日付、時刻文字列を取得した後に、この処理をスケジュールする
                _context?.Post(state => Text = FormattableString.Invariant($"{DateTime.Now:yyyy/MM/dd HH:mm:ss}"), null);
            }
            finally
            {
                // Taking the same lock as Dispose means the timer is either re-armed before
                // disposal begins, and then disabled by it, or left off because _disposed is
                // already set.
                lock (_thisLock)
                {
                    // 重複して解放しないようにガードする
                    if (_disposed == false)
                    {
                        // 次回処理をスケジューリングする
                        _clockTimer.Interval = TimerInterval;
                        _clockTimer.Enabled = true;
                    }
                }
            }
        }
        #endregion
    }
}
