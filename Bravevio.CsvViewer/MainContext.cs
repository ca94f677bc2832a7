/*
 * Sets up logging, reads the system settings through DataManager, and then opens one form: the
 * loader form when BootMode is DB or FENNENEX and AppKnId is set, otherwise the main form. The
 * form is shown through a Post to the current SynchronizationContext, so it appears only after the
 * message loop started in Program is pumping. Closing that form unhooks the handlers, disposes the
 * form and calls ProcessExit, which flushes the logger, waits for it to stop and ends the
 * context's thread. A failure during construction sets IsInitializeError, shows an error box and
 * exits, so the caller checks that flag before running.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Bravevio.Core;
using Bravevio.Core.Forms;
using Bravevio.Core.Logging;
using Bravevio.CsvViewer.Data;
using Bravevio.CsvViewer.Forms.Contents.Loader;
using Bravevio.CsvViewer.Forms.Contents.Main;

namespace Bravevio.CsvViewer
{
   /// <summary>
   /// クラス情報：通常モード初期化処理
   /// </summary>
   public sealed class MainContext : ApplicationContext
   {
      #region Instance variables
      /// <summary>
      /// Captured in the constructor after the form is created, and used only to defer the first
      /// Show until the message loop runs.
      /// </summary>
      private readonly SynchronizationContext _context;
      /// <summary>
      /// After a successful constructor, at most one of _mainForm and _loaderForm is non-null, and
      /// the handler code checks for null before using either one.
      /// </summary>
      private readonly Fm_Main _mainForm;
      private readonly FmDBLoader _loaderForm;
      /// <summary>
      /// Read and set only under _thisLock, so the Dispose body runs once even if Dispose is called
      /// twice or from two threads.
      /// </summary>
      private bool _disposed;
      private readonly object _thisLock = new object();
      #endregion

      #region Constructors

      /// <summary>
      /// クラス情報：MainContext(コンストラクタ)
      /// </summary>
      public MainContext()
      {
         try
         {
            //Logging
            Logger.Initialize(
                    Properties.Settings.Default.LogFileNameFormat,
                    Properties.Settings.Default.LogDirectoryPath,
                    Properties.Settings.Default.LogFileRetentionPeriodOfDay,
                    Properties.Settings.Default.DebugFileNameFormat,
                    Properties.Settings.Default.DebugDirectoryPath,
                    Properties.Settings.Default.DebugFileRetentionPeriodOfDay);

            // CSV Viewerを開始します。
            Logger.WriteInformation(CallerInfo.New(), "CSV Viewerを開始します。");

            // システムファイル情報取得(CSV形式ファイル名一覧)
            // USBメモリ接続モードかどうかの情報を取得
            if (DataManager.Initialize() != 1)
            {
               // A return value other than 1 is only logged, and startup continues with whatever
               // BootMode and AppKnId DataManager holds.
               Logger.WriteInformation(CallerInfo.New(), FormattableString.Invariant($"設定ファイル(System.inf)が既定のディレクトリに存在しません。通常モードで起動します。"));
            }
            // The loader is chosen only when both BootMode and AppKnId are set and BootMode is
            // exactly "DB" or "FENNENEX", case-sensitive.
            if ((!string.IsNullOrEmpty(DataManager.BootMode)) && (!string.IsNullOrEmpty(DataManager.AppKnId)))
            {
               // BootMode:DB  or  BootMode:FENNENEX
               if ((DataManager.BootMode.Equals("DB")) || (DataManager.BootMode.Equals("FENNENEX")))
               {
                  // If this stays null, the else branch below opens the main form instead.
                  _loaderForm = new FmDBLoader();
               }
            }

            if (_loaderForm != null)
            {
               // イベントハンドラを有効化
               this.SetupEventHandlers();

               // Read after the form is constructed; creating a WinForms control installs a
               // WindowsFormsSynchronizationContext on the thread, so the Post below has a target.
               _context = SynchronizationContext.Current;

               // 起動するのはFmDBLoaderのみ
               Logger.WriteInformation(CallerInfo.New(), FormattableString.Invariant($"{FormManager.GetFormTitle(_loaderForm)}を表示します。"));
               // Post only queues the Show, which runs once Application.Run starts pumping
               // messages; the constructor returns before any form is visible.
               _context.Post(state => _loaderForm.Show(), null);
            }
            else
            {
               _mainForm = new Fm_Main(null, "", "");

               // イベントハンドラを有効化
               this.SetupEventHandlers();

               _context = SynchronizationContext.Current;

               // FrmMainを表示します。
               Logger.WriteInformation(CallerInfo.New(), FormattableString.Invariant($"{FormManager.GetFormTitle(_mainForm)}を表示します。"));
               _context.Post(state => _mainForm.Show(), null);
            }
         }
         catch (Exception ex)
         {
            // Program checks this flag and skips Application.Run when it is set.
            this.IsInitializeError = true;
            Logger.WriteError(CallerInfo.New(), ex);
            // 致命的なエラーが発生しました。
            MessageBox.Show(FormattableString.Invariant($"{EnumTextAttribute.GetText(MessageKind.CommonError00001)}{Environment.NewLine}{ex.Message}"),
                      EnumTextAttribute.GetSubText(MessageKind.CommonError00001), MessageBoxButtons.OK, MessageBoxIcon.Error);
            // ProcessExit stops the logger and calls ExitThread, because no form was shown that
            // could end the context later.
            this.ProcessExit();
         }
      }
      #endregion

      #region Public methods and operators

      /// <summary>
      /// IsInitializeErrorプロパティ
      /// </summary>
      public bool IsInitializeError { get; set; }
      #endregion

      #region Methods
      /// <summary>
      /// イベントハンドラを有効化
      /// </summary>
      private void SetupEventHandlers()
      {
         // Both hooks only log the exception; the application is not stopped by them.
         Application.ThreadException += this.Application_ThreadException;
         Thread.GetDomain().UnhandledException += this.Application_UnhandledException;

         // Only the form created in the constructor gets a FormClosed handler, and its closing is
         // what ends the application.
         if (_mainForm != null)
         {
            _mainForm.FormClosed += this.mainForm_FormClosed;
         }

         if (_loaderForm != null)
         {
            _loaderForm.FormClosed += this.loaderForm_FormClosed;
         }
      }

      /// <summary>
      /// イベントハンドラを無効化
      /// </summary>
      private void ReleaseEventHandlers()
      {
         // Mirrors SetupEventHandlers, so the static Application and AppDomain events stop
         // referencing this context once the form has closed.
         Application.ThreadException -= this.Application_ThreadException;
         Thread.GetDomain().UnhandledException -= this.Application_UnhandledException;

         if (_mainForm != null)
         {
            _mainForm.FormClosed -= this.mainForm_FormClosed;
         }

         if (_loaderForm != null)
         {
            _loaderForm.FormClosed -= this.loaderForm_FormClosed;
         }
      }

      /// <summary>
      /// メソッド：Dispose
      /// </summary>
      ///
      /// <param name="disposing">
      /// 破棄中かどうかを示す値
      /// </param>
      protected override void Dispose(bool disposing)
      {
         try
         {
            // The lock and the _disposed flag make repeated calls harmless: only the first call
            // runs the cleanup.
            lock (_thisLock)
            {
               if (!_disposed)
               {
                  /* release managed resources */
                  if (disposing)
                  {
                     this.DisposeManagedInstances();
                  }

                  /* release unmanaged resources */
                  this.DisposeUnmanagedInstances();

                  _disposed = true;
               }
            }
         }
         finally
         {
            // Kept in finally so the base context is released even if cleanup throws; it runs on
            // every call, not only the first.
            base.Dispose(disposing);
         }
      }

      /// <summary>
      /// メソッド：DisposeManagedInstances
      /// </summary>
      private void DisposeManagedInstances()
      {
      }

      /// <summary>
      /// メソッド：DisposeUnmanagedInstances
      /// </summary>
      private void DisposeUnmanagedInstances()
      {
      }

      /// <summary>
      /// メソッド：ProcessExit
      /// </summary>
      private void ProcessExit()
      {
         try
         {
            // CSV Viewerを終了します。
            Logger.WriteInformation(CallerInfo.New(), "CSV Viewerを終了します。");

            // 所有しているInternalBufferに残っているログを出力し、ロギング スレッドを停止させます。
            Logger.Terminate();

            // ロギング スレッドの停止を指定した秒数（10秒）待機します。
            for (int i = 0; i < Properties.Settings.Default.LoggingExitMonitorOfSecond * 10; i++)
            {
               // The loop polls every 100 ms up to LoggingExitMonitorOfSecond × 10 times; with the
               // default of 10 that is 100 polls, about 10 seconds, and it ends early once
               // Logger.IsEnable turns false.
               if (!Logger.IsEnable)
               {
                  break;
               }

               Thread.Sleep(100); // 0.1秒待機
            }
         }
         finally
         {
            // Kept in finally so the message loop ends even if logging shutdown throws, which lets
            // Application.Run in Program return.
            this.ExitThread();
         }
      }
      /// <summary>
      /// メソッド：イベントハンドラmainForm_FormClosed
      /// </summary>
      private void mainForm_FormClosed(object sender, FormClosedEventArgs e)
      {
         // The title and DialogResult are logged only when the sender is the main form type.
         if (sender is Fm_Main form)
         {
            // {0}を終了しました。result={1}
            Logger.WriteInformation(CallerInfo.New(), FormattableString.Invariant($"{FormManager.GetFormTitle(form)}を終了しました。result={form.DialogResult}"));
         }

         // Handlers are unhooked before the form is disposed and the process exits, so later
         // exceptions no longer go to the logger being shut down.
         this.ReleaseEventHandlers();

         _mainForm?.Dispose();

         this.ProcessExit();
      }


      /// <summary>
      /// メソッド：イベントハンドラloaderForm_FormClosed
      /// </summary>
      private void loaderForm_FormClosed(object sender, FormClosedEventArgs e)
      {
         if (sender is FmDBLoader form)
         {
            // {0}を終了しました。result={1}
            Logger.WriteInformation(CallerInfo.New(), FormattableString.Invariant($"{FormManager.GetFormTitle(form)}を終了しました。result={form.DialogResult}"));
         }

         // Same shutdown order as mainForm_FormClosed: unhook, dispose, then exit.
         this.ReleaseEventHandlers();

         _loaderForm?.Dispose();

         this.ProcessExit();
      }

      /// <summary>
      /// メソッド：イベントハンドラApplication_ThreadException
      /// </summary>
      private void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
      {
         // Only logged; because a handler is attached, WinForms does not show its default error
         // dialog and the message loop keeps running.
         Logger.WriteError(CallerInfo.New(), e.Exception);
      }

      /// <summary>
      /// メソッド：イベントハンドラApplication_UnhandledException
      /// </summary>
      private void Application_UnhandledException(object sender, UnhandledExceptionEventArgs e)
      {
         // If ExceptionObject is not an Exception, the as cast passes null to the logger.
         Logger.WriteError(CallerInfo.New(), e.ExceptionObject as Exception);
      }
      #endregion
   }
}
