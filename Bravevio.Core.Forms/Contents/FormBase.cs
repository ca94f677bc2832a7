/*
 * Base Windows Forms form for views. The constructor applies a fixed layout and turns on double
 * buffering. Outside design mode, OnLoad creates a FormManager for this form whose log callback
 * writes to Logger, then calls the SetupEventHandlers hook. Disposal runs under a lock and a flag
 * so the hooks run once: with disposing true it calls ReleaseEventHandlers, disposes the presenter
 * in Context, the FormManager and the designer container, and then calls the unmanaged hook.
 * Subclasses pair their SetupEventHandlers and ReleaseEventHandlers overrides. They may also set
 * Context, which this form then disposes.
 */
#nullable enable

using System;
using System.Windows.Forms;
using Bravevio.Core.Logging;

namespace Bravevio.Core.Forms.Contents
{
    #region FormBase

    // {NetFX} 画面の下位に所属するフォーム Form コンポーネントクラス
    public class FormBase : Form, IView
    {
        #region フィールド

        // 破棄されている状態かどうか
        private bool _disposed;

        // オブジェクトを比較ロックする
        private readonly object _thisLock = new();

        // デザイナーのコンポーネント
        private System.ComponentModel.IContainer? components = null;

        #endregion


        #region プロパティ

        #region Protected Property

        // Presenter コンポーネント
        protected IPresenter? Context { get; set; }


        // フォームを管理するオブジェクト
        protected IFormManager? FormManager { get; private set; }

        #endregion


        // Union コンポーネント Presenter 実装時に使用する操作選択用デリゲートを設定します。
        public Action? ActionToUpdateDisplay { get; set; }


        // Method 呼び出し元のフォームが破棄されているかどうかの属性値
        protected bool IsDisposed => _disposed;

        #endregion


        #region コンストラクター & デストラクター

        public FormBase()
        {
            // 初期化処理
            this.InitializeComponent();

            // {Windows} ダブルバッファバッファリングを使用する
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        }
        #endregion

        #region Managed resources 操作メソッド

        /// <summary>
        /// Called from OnLoad after FormManager exists, so overrides can use it; it is not called
        /// in design mode.
        /// </summary>
        protected virtual void SetupEventHandlers()
        {
        }


        /// <summary>
        /// Called only from DisposeManagedInstances, so it runs on an explicit Dispose and not when
        /// disposing is false.
        /// </summary>
        protected virtual void ReleaseEventHandlers()
        {
        }
        #endregion


        #region IDisposable 実装


        // 使用中のリソースを後始末する
        protected override void Dispose(bool disposing)
        {
            // The finally block makes base.Dispose run on every call, even when a hook throws or
            // the form was already disposed; only the hooks are guarded by the flag.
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
                            this.DisposeManagedInstances();
                        }

                        // アンマネージリソース
                        this.DisposeUnmanagedInstances();

                        // 破棄した状態に設定する
                        _disposed = true;
                    }
                }
            }
            finally
            {
                // 親クラスを解放する
                base.Dispose(disposing);
            }
        }


        #region （IDisposebaleパターンの実装メソッド）
        // 管理リソースを開放する
        // 各クラスで破棄処理を記述する場合は、このメソッドをオーバーライドする
        protected virtual void DisposeManagedInstances()
        {
            // イベントハンドラーの登録解除を行う
            this.ReleaseEventHandlers();

            // プレゼンターを解放する
            Context?.Dispose();

            // フォームマネージャーを解放する
            this.FormManager?.Dispose();
            components?.Dispose();
        }

        //非管理リソースを開放する
        //各クラスで破棄処理を記述する場合は、このメソッドをオーバーライドする
        protected virtual void DisposeUnmanagedInstances()
        {
        }
        #endregion
        #endregion


        #region イベントハンドラー

        // イベントハンドラ - Form の Load イベント
        protected override void OnLoad(EventArgs e)
        {
            if (this.DesignMode)
                return;

            // フォームを管理するオブジェクトを生成する（親フォームの ShowinTaskbar を OFF にして使用する）
            this.FormManager = new FormManager(
                this,
                (callerInfo, text) =>
                {
                    Logger.WriteInformation(callerInfo, text);
                }
            );

            // イベントハンドラーの登録を行う
            this.SetupEventHandlers();

            // Raising Load last means Load event subscribers already see FormManager and the
            // handlers registered by the hook.
            base.OnLoad(e);
        }
        #endregion


        #region デザイナー

        // フォームのレイアウトを初期化する
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "FormBase";
            this.Text = "FormBase";
            this.ResumeLayout(false);
        }
        #endregion
    }
    #endregion
}
