using Bravevio.Core.Forms.Contents;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;

namespace Bravevio.CsvViewer.Forms.Contents.ProgressDialog
{
    /// <summary>
    /// プログレスダイアログ
    /// </summary>
    public partial class ProgressDialogForm : FormBase
    {
        /// <summary>キャンセルしたかどうか</summary>
        private volatile bool _canceled;
        /// <summary>プログレスダイアログフォーム</summary>
        private volatile ProgressDialogForm form;
        /// <summary>イベント</summary>
        private ManualResetEvent startEvent;
        /// <summary>一度でも表示されていれば{true}</summary>
        public bool showed;
        /// <summary>
        /// Set only by CloseProcess. While it is false, form_Closing refuses every close and treats
        /// it as a cancel request; once it is set, the setters below leave the closed dialog alone.
        /// </summary>
        private volatile bool closing;
        /// <summary>オーナーフォーム</summary>
        private Form ownerForm;
        /// <summary>プログレスダイアログ開始中のスレッド</summary>
        private Thread thread;
        /// <summary>最小値</summary>
        private volatile int _minimum;
        /// <summary>最大値</summary>
        private volatile int _maximum = 100;
        /// <summary>値</summary>
        private volatile int _value;
        /// <summary>メッセージ1</summary>
        private volatile string _message1 = string.Empty;
        /// <summary>メッセージ2</summary>
        private volatile string _message2 = string.Empty;
        /// <summary>メッセージ3</summary>
        private double _message3;
        /// <summary>処理時間計測クラス</summary>
        private Stopwatch processingTimer;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ProgressDialogForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 最小値
        /// </summary>
        public int Minimum
        {
            get
            {
                return (this._minimum);
            }
            set
            {
                this._minimum = value;
                // Before Show the dialog form does not exist yet, so only the field is stored and
                // Run copies it across. Invoke waits until the dialog thread has applied the
                // value.
                this.InvokeOnDialog(SetProgressMinimum);
            }
        }

        /// <summary>
        /// 最大値
        /// </summary>
        public int Maximum
        {
            get
            {
                return (this._maximum);
            }
            set
            {
                this._maximum = value;
                this.InvokeOnDialog(SetProgressMaximun);
            }
        }

        /// <summary>
        /// 値
        /// </summary>
        public int Value
        {
            get
            {
                return (this._value);
            }
            set
            {
                this._value = value;
                // ProgressBar rejects a value outside Minimum..Maximum. With the default maximum
                // of 100, setting 150 throws, so callers set the range first.
                this.InvokeOnDialog(SetProgressValue);
            }
        }

        /// <summary>
        /// メッセージ1
        /// </summary>
        public string Message1
        {
            get
            {
                return (this._message1);
            }
            set
            {
                this._message1 = value;
                this.InvokeOnDialog(SetMessage1);
            }
        }

        /// <summary>
        /// メッセージ2
        /// </summary>
        public string Message2
        {
            get
            {
                return (this._message2);
            }
            set
            {
                this._message2 = value;
                this.InvokeOnDialog(SetMessage2);
            }
        }

        /// <summary>
        /// メッセージ3
        /// </summary>
        public double Message3
        {
            get
            {
                return (this._message3);
            }
            set
            {
                this._message3 = value;
                this.InvokeOnDialog(SetMessage3);
            }
        }

        /// <summary>
        /// キャンセルしたかどうか
        /// </summary>
        public bool Canceled
        {
            get
            {
                return (this._canceled);
            }
        }
        
        /// <summary>
        /// Runs an update on the dialog's thread and waits for it. Before Show there is no dialog
        /// yet, and once CloseProcess has run it is left alone.
        /// </summary>
        private void InvokeOnDialog(MethodInvoker update)
        {
            if (this.form != null && !this.closing)
                this.form.Invoke(update);
        }

        /// <summary>
        /// 時間計測クラスを設定
        /// </summary>
        public void SetProcessingTimer(Stopwatch stopwatch)
        {
            this.processingTimer = stopwatch;
        }

        /// <summary>
        /// ダイアログを表示
        /// </summary>
        public void Show(Form owner)
        {
            // An instance can be shown only once; a second call throws.
            if (this.showed)
                throw (new Exception("ダイアログは一度表示されています。"));
            this.showed = true;
            this._canceled = false;

            this.startEvent = new System.Threading.ManualResetEvent(false);
            this.ownerForm = owner;
            this.thread = new System.Threading.Thread(Run);
            // Background, so a dialog that is still open does not keep the process alive.
            this.thread.IsBackground = true;
            // Windows Forms needs an STA thread for its windows and message loop.
            this.thread.SetApartmentState(System.Threading.ApartmentState.STA);
            this.thread.Start();
            // Blocks until the dialog first activates, so setters called after Show always find
            // form set. Only that first activation sets the event, so it is released here.
            this.startEvent.WaitOne();
            this.startEvent.Dispose();
        }

        /// <summary>
        /// ダイアログを表示
        /// </summary>
        public void DialogShow()
        {
            this.Show(null);
        }

        /// <summary>
        /// プログレスダイアログ表示
        /// </summary>
        private void Run()
        {
            // The visible window is a second instance. This one holds the state, the handlers and
            // the cancel flag read by Canceled.
            this.form = new ProgressDialogForm();
            this.form.buttonOfCancel.Click += new EventHandler(buttonOfCancel_Click);
            this.form.Closing += new CancelEventHandler(form_Closing);
            this.form.Activated += new EventHandler(form_Activated);
            // Minimum and Maximum are applied before Value, so the value is checked against the
            // intended range.
            this.form.progressBar1.Minimum = this._minimum;
            this.form.progressBar1.Maximum = this._maximum;
            this.form.progressBar1.Value = this._value;
            this.form.SetProcessingTimer(processingTimer);
            // Started on the dialog thread, whose message loop raises Tick every 300 ms. Tick
            // reads the stopwatch without a null check, so SetProcessingTimer must be called
            // before Show.
            this.timer1.Enabled = true;      // 時間経過したか
            this.timer1.Interval = 300;
            this.timer1.Start();

            if (this.ownerForm != null)
            {
                this.form.StartPosition = FormStartPosition.Manual;
                // Centres the dialog on the owner. An owner at Left 100 and Width 800 with a
                // dialog width of 352 gives Left 324.
                this.form.Left = this.ownerForm.Left + (this.ownerForm.Width - this.form.Width) / 2;
                this.form.Top = this.ownerForm.Top + (this.ownerForm.Height - this.form.Height) / 2;
            }
            this.form.ShowDialog();
            // Closing a form shown with ShowDialog does not dispose it, so it is disposed here
            // when the modal loop ends.
            this.form.Dispose();
        }

        /// <summary>
        /// ダイアログを閉じる
        /// </summary>
        public void CloseProcess()
        {
            // Set before Close so that form_Closing lets this close through. Call only after Show
            // has returned, because form is null before that. timer1 is stopped on the dialog's
            // thread, which started it in Run, so that only that thread changes its timers.
            this.closing = true;
            this.form.Invoke(new MethodInvoker(() =>
            {
                this.timer1.Stop();
                this.form.Close();
            }));
        }

        /// <summary>
        /// プログレスバーの現在値を変更
        /// </summary>
        private void SetProgressValue()
        {
            if (this.form != null && !this.form.IsDisposed)
            {
                this.form.progressBar1.Value = this._value;
            }
        }

        /// <summary>
        /// メッセージ1
        /// </summary>
        private void SetMessage1()
        {
            if (this.form != null && !this.form.IsDisposed)
            {
                this.form.labelOfMsg1.Text = this._message1;
            }
        }

        /// <summary>
        /// メッセージ2
        /// </summary>
        private void SetMessage2()
        {
            if (this.form != null && !this.form.IsDisposed)
            {
                this.form.labelOfMsg2.Text = this._message2;
            }
        }

        /// <summary>
        /// メッセージ3
        /// </summary>
        private void SetMessage3()
        {
            if (this.form != null && !this.form.IsDisposed)
            {
                this.form.labelOfMsg3.Text = this._message3.ToString("F2", System.Globalization.CultureInfo.InvariantCulture) + "sec";
            }
        }

        /// <summary>
        /// プログレスバーの最大値を変更
        /// </summary>
        private void SetProgressMaximun()
        {
            if (this.form != null && !this.form.IsDisposed)
            {
                this.form.progressBar1.Maximum = this._maximum;
            }
        }

        /// <summary>
        /// プログレスバーの最小値を変更
        /// </summary>
        private void SetProgressMinimum()
        {
            if (this.form != null && !this.form.IsDisposed)
            {
                this.form.progressBar1.Minimum = this._minimum;
            }
        }

        /// <summary>
        /// キャンセルボタンのClickイベント
        /// </summary>
        private void buttonOfCancel_Click(object sender, EventArgs e)
        {
            this._canceled = true;
        }

        /// <summary>
        /// フォームクロージン時イベント
        /// </summary>
        private void form_Closing(object sender, CancelEventArgs e)
        {
            if (!this.closing)
            {
                // A close by the user is refused and only recorded; the working code has to poll
                // Canceled and stop by itself.
                e.Cancel = true;
                this._canceled = true;
            }
        }

        /// <summary>
        /// フォームがアクティブになった時イベント
        /// </summary>
        private void form_Activated(object sender, EventArgs e)
        {
            // Unsubscribed so that only the first activation signals startEvent.
            this.form.Activated -= new EventHandler(form_Activated);
            this.startEvent.Set();
        }

        /// <summary>
        /// タイマーイベント
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // 1234.5 ms elapsed becomes 1.2345 and shows as "1.23sec". The invariant culture keeps
            // the decimal point as '.'.
            this._message3 = processingTimer.Elapsed.TotalMilliseconds / 1000;
            SetMessage3();
        }

        /// <summary>
        /// Keeps the dialog in front whenever another window takes focus.
        /// </summary>
        private void ProgressDialogForm_Deactivate(object sender, EventArgs e)
        {
            this.BringToFront();
        }
    }
}
