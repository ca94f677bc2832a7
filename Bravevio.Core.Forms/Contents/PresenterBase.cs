/*
 * Abstract presenter base that captures the UI task scheduler when constructed, runs background
 * work with success, failure and final callbacks, and marshals actions back to the UI thread.
 * TaskScheduler.FromCurrentSynchronizationContext throws if the constructing thread has no
 * synchronization context, so instances must be created on the UI thread. The constructor calls
 * the SetupEventHandlers hook. Disposal is guarded by a lock and a flag and calls
 * ReleaseEventHandlers only on an explicit Dispose; the finalizer runs only the unmanaged hook.
 */
#nullable enable

using System;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Bravevio.Core.Logging;

namespace Bravevio.Core.Forms.Contents
{
    #region PresenterBase

    // {BCL} Presenter コンポーネントインターフェースの基本クラス
    public abstract class PresenterBase : IPresenter
    {
        #region フィールド

        // オブジェクトを比較ロックする
        private readonly object _thisLock = new();

        // 破棄されている状態かどうか
        private bool _disposed;

        // FormDispatcher メソッドで使用する、タスクのスケジューラー
        private readonly TaskScheduler _taskScheduler = TaskScheduler.FromCurrentSynchronizationContext();

        #endregion


        #region コンストラクタ & デストラクタ

        /// <summary>
        /// The virtual hook runs before a derived constructor's body, so an override sees only
        /// fields already set by initializers.
        /// </summary>
        protected PresenterBase()
        {
            // 初期化処理
            this.SetupEventHandlers();
        }


        ~PresenterBase()
        {
            this.Dispose(false);
        }
        #endregion

        #region Managed resources 操作メソッド

        protected virtual void SetupEventHandlers()
        {
        }


        protected virtual void ReleaseEventHandlers()
        {
        }
        #endregion


        #region IDisposable 実装

        // {BCL Explicit} オブジェクトの通常の解放 ※ DisposebaleパターンをC#で実装する
        public void Dispose()
        {
            // Suppressing the finalizer skips the later ~PresenterBase call, whose Dispose(false)
            // would find the flag already set anyway.
            this.Dispose(true);

            // {Note} Finilizer の実行を抑止する
            GC.SuppressFinalize(this);
        }


        // 使用中のリソースを後始末する
        private void Dispose(bool disposing)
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
                        this.DisposeManagedInstances();
                    }

                    // アンマネージリソース
                    this.DisposeUnmanagedInstances();

                    // 破棄した状態に設定する
                    _disposed = true;
                }
            }
        }


        #region （IDisposebaleパターンの実装メソッド）
        // 管理リソースを開放する
        // 各クラスで破棄処理を記述する場合は、このメソッドをオーバーライドする
        protected virtual void DisposeManagedInstances()
        {
            // イベントハンドラーの登録解除を行う
            this.ReleaseEventHandlers();
        }

        // 非管理リソースを開放する
        // 各クラスで破棄処理を記述する場合は、このメソッドをオーバーライドする
        protected virtual void DisposeUnmanagedInstances()
        {
        }
        #endregion
        #endregion


        #region RequestAsync メソッドの下位手続

        // Model/Cloud 非同期通信要求を引き継ぐ
        protected void RequestAsync(Action async, Action success, Action<Exception> failure)
        {
            this.RequestAsyncInternal(async, success, failure);
        }


        // Model/Cloud 非同期通信要求を引き継ぐ
        protected void RequestAsync(Action async, Action success, Action<Exception> failure, Action? finalizer)
        {
            this.RequestAsyncInternal(async, success, failure, finalizer);
        }


        // Model/Cloud 非同期通信要求を引き継ぐ
        private async void RequestAsyncInternal(Action async, Action? success, Action<Exception> failure, Action? finalizer = null)
        {
            // The callbacks run after the await, so when this is called on the UI thread they
            // resume there. An exception thrown by the action resurfaces at the await and goes to
            // failure instead of success, and finalizer runs either way. StartNew queues to
            // TaskScheduler.Current, which is the thread pool unless the caller is itself inside a
            // task on another scheduler.
            try
            {
                // 要求された非同期処理を実行する
                await Task.Factory.StartNew(async);

                // 成功時の処理を呼び出す
                success?.Invoke();
            }
            catch (Exception caught)
            {
                // 失敗時の処理を呼び出す
                failure?.Invoke(caught);
            }
            finally
            {
                // 要求された非同期処理の事後処理を呼び出す
                finalizer?.Invoke();
            }
        }
        #endregion

        #region Method （UI影響操作）

        // {GUI influence} UIスレッドのスレッドプールに追加された処理を引き受ける
        protected void FormDispatcher(Action? action)
        {
            // The returned task is discarded, so the method returns at once and the action runs
            // later on the scheduler captured at construction.
            _ = Task.Factory.StartNew(
                () =>
                {
                    // アクションを呼び出す
                    action?.Invoke();
                },
                CancellationToken.None,
                TaskCreationOptions.None,
                _taskScheduler
            );
        }
        #endregion
    }
    #endregion
}
