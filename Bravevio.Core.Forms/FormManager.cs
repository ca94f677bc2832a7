using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows.Forms;
using Bravevio.Core.Forms.Contents;

namespace Bravevio.Core.Forms
{
	/// <summary>
	/// フォームコントロールクラス
	/// </summary>
	public class FormManager : IFormManager, IDisposable
	{
		#region メンバ

		/// <summary>
		/// 親フォーム取得用
		/// </summary>
		private readonly FormBase _owner;
		/// <summary>
		/// ログ出力アクション
		/// </summary>
		private readonly Action<CallerInfo, string> _actionWriteLog;

		/// <summary>
		/// 表示中の画面リスト
		/// </summary>
		private readonly IList<ShowFormItem> _showFormItems = new List<ShowFormItem>();

		/// <summary>
		/// Dispose済みフラグ
		/// </summary>
		private bool _disposed;

		#region 画面ロック用フォーム

		/// <summary>
		/// 画面ロック用フォーム
		/// </summary>
		private LockForm _lockForm;

		#endregion

		/// <summary>
		/// 排他制御用
		/// </summary>
		private readonly object _thisLock = new object();

		#endregion

		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="owner">親フォーム</param>
		public FormManager(FormBase owner)
			: this(owner, null)
		{
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="owner">親フォーム</param>
		/// <param name="actionWriteLog">ログ出力アクション</param>
		public FormManager(FormBase owner, Action<CallerInfo, string> actionWriteLog)
		{
			// A null log action is allowed; every log call below uses ?.Invoke, so logging is
			// simply skipped.
			this._owner = owner;
			this._actionWriteLog = actionWriteLog;
		}

		/// <summary>
		/// デストラクタ
		/// </summary>
		/// <remarks>ファイナライタ</remarks>
		~FormManager()
		{
			// Called from the finalizer with false, so child forms and the lock overlay are not
			// touched here; only an explicit Dispose closes them.
			this.Dispose(false);
		}

		#endregion

		#region Public

		/// <summary>
		/// フォームのタイトルを取得する
		/// </summary>
		/// <param name="form"></param>
		/// <returns></returns>
		public static string GetFormTitle(FormBase form)
		{
			// Only an attribute declared directly on the concrete form type counts, because
			// inherit is false.
			var customAttribute = form.GetType().GetCustomAttributes(typeof(FormAttribute), false)
				.OfType<FormAttribute>().FirstOrDefault();

			// Falls back to the class name when there is no attribute or its Title is null, so log
			// lines always name the form.
			return customAttribute?.Title ?? form.GetType().Name;
		}

		/// <summary>
		/// 現在の Screen を返します
		/// </summary>
		/// <param name="form">画面</param>
		/// <returns></returns>
		public static Screen GetCurrentScreen(Form form)
		{
			// 背景色が透明のアプリ( OSにより自動で追加される )が誤判定されないように、オフセットを取って判定する。
			int offset = 8;

			// The primary screen is the default when no form is given; with a form, the primary
			// screen is not the fallback.
			var screens = Screen.AllScreens.ToList();
			var defaultScreen = screens.FirstOrDefault(item => item.Primary);
			var currentScreen = defaultScreen;

			// A screen matches when the point 8 pixels right of and below the form's top-left
			// corner lies inside its bounds. For example, a form at (-4, 10) is tested at (4, 18).
			if(form != null)
			{
				// フォームの位置を含むスクリーンを取得する
				currentScreen =
					screens.Where(item => item.Bounds.X <= form.Location.X + offset)
						.Where(item => item.Bounds.Y <= form.Location.Y + offset)
						.Where(item => item.Bounds.X + item.Bounds.Width > form.Location.X + offset)
						.Where(item => item.Bounds.Y + item.Bounds.Height > form.Location.Y + offset)
						.FirstOrDefault();
			}

			// 対象なければ原点(0,0)にあるスクリーンを取得
			return currentScreen ?? screens.Where(item => item.Bounds.X == 0 && item.Bounds.Y == 0).FirstOrDefault();
		}

		/// <summary>
		/// 画面を表示する
		/// </summary>
		/// <param name="owner"></param>
		/// <param name="form"></param>
		public static void SetShowScreen(Form owner, Form form)
		{
			SetShowScreen(owner, form, null, null);
		}

		/// <summary>
		/// 画面を表示する
		/// </summary>
		/// <param name="owner"></param>
		/// <param name="form"></param>
		/// <param name="x"></param>
		/// <param name="y"></param>
		public static void SetShowScreen(Form owner, Form form, int? x, int? y)
		{
			// When the owner's point lies on no screen, the screen at the origin is used instead.
			// The code below assumes that a screen was found.
			var screen = GetCurrentScreen(owner);

			form.StartPosition = FormStartPosition.Manual;
			// A point is used only when both coordinates are given; a single coordinate falls
			// through to centring.
			if(x.HasValue && y.HasValue)
			{
				var formX = x.Value;
				// If the form would run past the right edge of the working area, it opens to the
				// left of x instead. For example, x=1800 with width 300 on a 1920-wide area at X 0
				// gives 1500; on a second screen at X 1920 the same form fits at x=3600.
				if(formX + form.Width > screen.WorkingArea.Right)
				{
					formX = formX - form.Width;
				}
				var formY = y.Value;
				// The Y overflow clamps the form to the bottom edge instead of flipping it. For
				// example, height 200 on a 1040-high area at Y 0 gives 840.
				if(formY + form.Height > screen.WorkingArea.Bottom)
				{
					formY = screen.WorkingArea.Bottom - form.Height;
				}

				form.Location = new System.Drawing.Point(formX, formY);
			}
			else
			{
				// Centres the form on the full bounds, not the working area, and offsets by the
				// screen origin so that secondary monitors work.
				form.Location = new System.Drawing.Point((screen.Bounds.Width / 2 - form.Width / 2) + screen.Bounds.X,
					(screen.Bounds.Height / 2 - form.Height / 2) + screen.Bounds.Y);
			}
		}

		#endregion

		#region Implementing IDisposable

		/// <summary>
		/// オブジェクトの破棄
		/// </summary>
		public void Dispose()
		{
			// The same lock and _disposed flag as everywhere else make a repeated Dispose do
			// nothing.
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// デストラクタで呼ばれるメソッド
		/// </summary>
		/// <param name="disposing">
		///     明示的な破棄か、ファイナライザから呼ばれたか
		/// </param>
		private void Dispose(bool disposing)
		{
			lock(this._thisLock)
			{
				// まだ破棄されていない場合、処理を行う
				if(this._disposed == false)
				{
					// 外部から呼ばれた場合
					if(disposing)
					{
						// マネージ情報開放
						this.DisposeManagedInstances();
					}

					// アンマネージ情報開放
					this.DisposeUnmanagedInstances();

					// 破棄済フラグを立てる
					this._disposed = true;
				}
			}
		}

		/// <summary>
		/// マネージ情報開放
		/// </summary>
		private void DisposeManagedInstances()
		{
			// 子画面をクローズ
			foreach(var showFormPair in this._showFormItems)
			{
				// Runs each item's close action, which disposes modeless forms. Modal items carry
				// a null close action.
				showFormPair.Close();
			}
			this._showFormItems.Clear();
			// The lock overlay is released together with the children so that it does not outlive
			// the manager.
			this.ScreenUnlock();
		}

		/// <summary>
		/// アンマネージ情報開放
		/// </summary>
		private void DisposeUnmanagedInstances()
		{
		}

		#endregion

		#region メッセージボックスを表示する

		/// <summary>
		/// メッセージボックスを表示する
		/// </summary>
		/// <param name="message">メッセージ</param>
		/// <param name="buttons">ボタン</param>
		/// <param name="icon">アイコン</param>
		/// <returns>選択肢</returns>
		public DialogResult ShowMessage(Enum message,
			MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			return this.ShowMessage(EnumTextAttribute.GetText(message), EnumTextAttribute.GetSubText(message), buttons, icon);
		}

		/// <summary>
		/// メッセージボックスを表示する
		/// </summary>
		/// <param name="message">メッセージ</param>
		/// <param name="subMessage">サブメッセージ</param>
		/// <param name="buttons">ボタン</param>
		/// <param name="icon">アイコン</param>
		/// <returns>選択肢</returns>
		public DialogResult ShowMessage(Enum message, string subMessage,
			MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			// The sub-text shown as the caption still comes from the enum; subMessage is appended
			// to the body on a new line.
			return this.ShowMessage($"{EnumTextAttribute.GetText(message)}{Environment.NewLine}{subMessage}", EnumTextAttribute.GetSubText(message), buttons, icon);
		}

		/// <summary>
		/// メッセージボックスを表示する
		/// </summary>
		/// <param name="text">メッセージ</param>
		/// <param name="caption">キャプション</param>
		/// <param name="buttons">ボタン</param>
		/// <param name="icon">アイコン</param>
		/// <returns>選択肢</returns>
		public DialogResult ShowMessage(string text,
			string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			var result = MessageBox.Show(this._owner, text, caption, buttons, icon);

			// Line breaks are flattened so that each message stays on a single log line. A null
			// text is logged as empty.
			var logText = (text ?? string.Empty).Replace(Environment.NewLine, "<NewLine>");
			this._actionWriteLog?.Invoke(CallerInfo.New(), $"メッセージウィンドウを表示しました。text={logText} result={result}");

			return result;
		}

		#endregion

		#region 非モードフォームを表示する

		/// <summary>
		/// 非モードフォームを表示する
		/// </summary>
		/// <typeparam name="TForm">フォーム型</typeparam>
		public void Show<TForm>()
			where TForm : FormBase, new()
		{
			this.Show<TForm>((dialog) => { }, (dialog) => { }, (dialog) => { }, (dialog) => { }, false, false, null, null);
		}

		/// <summary>
		/// 非モードフォームを表示する
		/// </summary>
		/// <typeparam name="TForm">フォーム型</typeparam>
		/// <param name="actionToSetParameters">パラメータ設定アクション</param>
		/// <param name="isActivate">再表示するか</param>
		public void Show<TForm>(Action<TForm> actionToSetParameters, bool isActivate)
			where TForm : FormBase, new()
		{
			this.Show(actionToSetParameters,
				(dialog) => { }, (dialog) => { }, (dialog) => { }, false, isActivate, null, null);
		}

		/// <summary>
		/// 非モードフォームを表示する
		/// </summary>
		/// <typeparam name="TForm">フォーム型</typeparam>
		/// <param name="actionToSetParameters">パラメータ設定アクション</param>
		/// <param name="isActivate">再表示するか</param>
		/// <param name="x">表示位置X</param>
		/// <param name="y">表示位置Y</param>
		public void Show<TForm>(Action<TForm> actionToSetParameters, bool isActivate, int? x, int? y)
			where TForm : FormBase, new()
		{
			this.Show(actionToSetParameters,
				(dialog) => { }, (dialog) => { }, (dialog) => { }, false, isActivate, x, y);
		}

		/// <summary>
		/// 非モードフォームを表示する
		/// </summary>
		/// <typeparam name="TForm">フォーム型</typeparam>
		/// <param name="actionToSetParameters">パラメータ設定アクション</param>
		/// <param name="actionToYesOk">OKボタン相当のアクション</param>
		/// <param name="actionToNo">Noボタン相当のアクション</param>
		/// <param name="actionToCancel">キャンセルボタン相当のアクション</param>
		/// <param name="isOwnerHide">親フォームを非表示とするか</param>
		/// <param name="isActivate">再表示するか(デフォルトがfalse)</param>
		/// <param name="x">表示位置X</param>
		/// <param name="y">表示位置Y</param>
		/// <remarks>各dialogResult発生時に実行する処理はここで記述</remarks>
		public void Show<TForm>(Action<TForm> actionToSetParameters,
			Action<TForm> actionToYesOk, Action<TForm> actionToNo, Action<TForm> actionToCancel, bool isOwnerHide, bool isActivate, int? x, int? y)
			where TForm : FormBase, new()
		{
			lock(this._thisLock)
			{
				// Only one instance per form type is allowed. An open one is reused, and this
				// call's result callbacks are discarded.
				var showForm = this._showFormItems.Where(item => object.Equals(item.ShowForm.GetType(), typeof(TForm))).FirstOrDefault();
				if(showForm != null)
				{
					// With isActivate false, a second request for an open type does nothing at
					// all.
					if(isActivate)
					{
						if(showForm.ShowForm is TForm targetForm)
						{
							if(x != null && y != null)
							{
								FormManager.SetShowScreen(this._owner, targetForm, x, y);
							}
							actionToSetParameters?.Invoke(targetForm);
							targetForm.ActionToUpdateDisplay?.Invoke();
							targetForm.Activate();
						}
					}

					return;
				}
			}

			if(isOwnerHide)
			{
				// The owner is hidden before the child is created and shown again only in the
				// result action, when the form closes.
				this._owner.Hide();
			}

			// コントロールを作成
			var form = new TForm();

			// 設定用アクションを実行
			actionToSetParameters?.Invoke(form);

			// クローズ時の後処理を登録する
			form.FormClosed += this.form_FormClosed;

			lock(this._thisLock)
			{
				// The result action runs from form_FormClosed. That handler has already removed
				// the item, so the callbacks run once.
				this._showFormItems.Add(ShowFormItem.New(form, () =>
				{
					// A form closed with no DialogResult set reads as None and therefore reaches
					// the cancel branch.
					var result = form.DialogResult;

					this._actionWriteLog?.Invoke(CallerInfo.New(), $"{GetFormTitle(form)}を終了しました。result={result}");

					// 結果を基にしたアクションを処理する
					if(result == DialogResult.Yes || result == DialogResult.OK)
					{
						actionToYesOk?.Invoke(form);
					}
					else if(result == DialogResult.No)
					{
						actionToNo?.Invoke(form);
					}
					else
					{
						actionToCancel?.Invoke(form);
					}

					// 子コントロール呼び出し時にオーナーを非表示にした場合はオーナー表示
					if(isOwnerHide)
					{
						this._owner.Show();
					}
				}, () =>
				{
					// フォームクローズイベントを削除し、GCが動作するようにして、直接明示的にコントロールを破棄する
					form.FormClosed -= this.form_FormClosed;
					// Unhooks the handler before disposing, so that the manager no longer holds
					// the form through the event.
					form.Dispose();
				}));
			}

			// オーナーのスクリーン上でスクリーンを作る
			SetShowScreen(this._owner, form, x, y);

			this._actionWriteLog?.Invoke(CallerInfo.New(), $"{GetFormTitle(form)}を表示します。");

			// 子コントロールを表示
			form.Show(this._owner);
		}

		#endregion

		#region モーダルフォームを表示する

		/// <summary>
		/// モーダルフォームを表示する
		/// </summary>
		/// <typeparam name="TForm">フォーム型</typeparam>
		/// <param name="actionToSetParameters">パラメータ設定アクション</param>
		public void ShowDialog<TForm>(Action<TForm> actionToSetParameters)
			where TForm : FormBase, new()
		{
			this.ShowDialog<TForm>(actionToSetParameters, (dialog) => { }, (dialog) => { }, (dialog) => { }, false);
		}

		/// <summary>
		/// モーダルフォームを表示する
		/// </summary>
		/// <typeparam name="TForm">フォーム型</typeparam>
		/// <param name="actionToSetParameters">パラメータ設定アクション</param>
		/// <param name="actionToYesOk">OKボタン相当のアクション</param>
		public void ShowDialog<TForm>(Action<TForm> actionToSetParameters,
			Action<TForm> actionToYesOk)
			where TForm : FormBase, new()
		{
			this.ShowDialog<TForm>(actionToSetParameters, actionToYesOk, (dialog) => { }, (dialog) => { }, false);
		}

		/// <summary>
		/// モーダルフォームを表示する
		/// </summary>
		/// <typeparam name="TForm">フォーム型</typeparam>
		/// <param name="actionToSetParameters">パラメータ設定アクション</param>
		/// <param name="actionToYesOk">OKボタン相当のアクション</param>
		/// <param name="actionToNo">Noボタン相当のアクション</param>
		/// <param name="actionToCancel">キャンセルボタン相当のアクション</param>
		/// <param name="isOwnerHide">親フォームを非表示とするか</param>
		public void ShowDialog<TForm>(Action<TForm> actionToSetParameters,
			Action<TForm> actionToYesOk, Action<TForm> actionToNo, Action<TForm> actionToCancel, bool isOwnerHide)
			where TForm : FormBase, new()
		{
			lock(this._thisLock)
			{
				// A second modal of the same type does not open; the existing one is only
				// activated.
				var showForm = this._showFormItems.Where(item => object.Equals(item.ShowForm.GetType(), typeof(TForm))).FirstOrDefault();
				if(showForm != null)
				{
					showForm.ShowForm.Activate();
					return;
				}
			}

			if(isOwnerHide)
			{
				this._owner.Hide();
			}

			try
			{
				using(var form = new TForm())
				{
					lock(this._thisLock)
					{
						// The item is registered with no actions, because the result handling and
						// disposal happen inline here through ShowDialog and using.
						this._showFormItems.Add(ShowFormItem.New(form, null, null));
					}

					DialogResult result;
					try
					{
						// オーナーのスクリーン上にスクリーンを作る
						SetShowScreen(this._owner, form);

						// 設定用アクションを実行
						actionToSetParameters?.Invoke(form);

						// Parameters are set after positioning here, while the modeless path sets them
						// before positioning.
						this._actionWriteLog?.Invoke(CallerInfo.New(), $"{GetFormTitle(form)}を表示します。");

						// 子コントロールを表示
						result = form.ShowDialog(this._owner);

						// ShowDialog blocks until the dialog closes, so everything below runs after the
						// user has finished.
						this._actionWriteLog?.Invoke(CallerInfo.New(), $"{GetFormTitle(form)}を終了しました。result={result}");
					}
					finally
					{
						lock(this._thisLock)
						{
							// The item is removed before the callbacks run, so a callback can open the
							// same form type again; a parameter action that throws removes it as well.
							var showForm = this._showFormItems.Where(item => object.Equals(item.ShowForm, form)).FirstOrDefault();
							if(showForm != null)
							{
								this._showFormItems.Remove(showForm);
							}
						}
					}

					// 結果を基にしたアクションを処理する
					if(result == DialogResult.Yes || result == DialogResult.OK)
					{
						actionToYesOk?.Invoke(form);
					}
					else if(result == DialogResult.No)
					{
						actionToNo?.Invoke(form);
					}
					else
					{
						actionToCancel?.Invoke(form);
					}
				}
			}
			finally
			{
				// 子コントロール呼び出し時にオーナーを非表示にした場合はオーナー表示
				if(isOwnerHide)
				{
					// Runs after the using block, so the owner reappears only after the form has been
					// disposed, also when an action throws.
					this._owner.Show();
				}
			}
		}

		#endregion

		#region モーダルフォームを非モードのように使う

		/// <summary>
		///  モーダルフォームを非モードで使用する
		/// </summary>
		/// <param name="form">ダイアログ</param>
		/// <param name="actionToYesOk">OKボタン相当の処理</param>
		/// <param name="actionToNo">Noボタン相当の処理</param>
		/// <param name="actionToCancel">キャンセルボタン相当の処理</param>
		/// <param name="isOwnerHide">親フォームを非表示とするか</param>
		public void Show(FormBase form,
			Action<FormBase> actionToYesOk,
			Action<FormBase> actionToNo,
			Action<FormBase> actionToCancel, bool isOwnerHide)
		{
			lock(this._thisLock)
			{
				// Duplicate detection matches on the runtime type of the passed instance. A
				// rejected instance is neither shown nor disposed.
				var showForm = this._showFormItems.Where(item => object.Equals(item.ShowForm.GetType(), form.GetType())).FirstOrDefault();
				if(showForm != null)
				{
					showForm.ShowForm.Activate();
					return;
				}
			}

			if(isOwnerHide)
			{
				this._owner.Hide();
			}

			// The caller's instance is owned from here on: it is disposed when it closes.
			form.FormClosed += this.form_FormClosed;

			lock(this._thisLock)
			{
				this._showFormItems.Add(ShowFormItem.New(form, () =>
				{
					var result = form.DialogResult;

					this._actionWriteLog?.Invoke(CallerInfo.New(), $"{GetFormTitle(form)}を終了しました。result={result}");

					// 結果を基にしたアクションを処理する
					if(result == DialogResult.Yes || result == DialogResult.OK)
					{
						actionToYesOk?.Invoke(form);
					}
					else if(result == DialogResult.No)
					{
						actionToNo?.Invoke(form);
					}
					else
					{
						actionToCancel?.Invoke(form);
					}

					// 子コントロール呼び出し時にオーナーを非表示にした場合はオーナー表示
					if(isOwnerHide)
					{
						this._owner.Show();
					}
				}, () =>
				{
					// フォームクローズイベントを削除し、GCが動作するようにして、直接明示的にコントロールを破棄する
					form.FormClosed -= this.form_FormClosed;
					form.Dispose();
				}));
			}

			// オーナーのスクリーン上でスクリーンを作る
			SetShowScreen(this._owner, form);

			// Shown without an owner, unlike the generic modeless path.
			this._actionWriteLog?.Invoke(CallerInfo.New(), $"{GetFormTitle(form)}を表示します。");

			// 子コントロールを表示
			form.Show();
		}

		#endregion

		#region 画面クローズ

		/// <summary>
		/// 子画面をクローズ
		/// </summary>
		public void CloseForm<TForm>()
			where TForm : FormBase, new()
		{
			lock(this._thisLock)
			{
				var showForm = this._showFormItems.Where(item => object.Equals(item.ShowForm.GetType(), typeof(TForm))).FirstOrDefault();
				if(showForm != null)
				{
					// Closing through the manager runs the result action, which reaches the cancel
					// callback and shows a hidden owner again, then the dispose action. The
					// FormClosed handler is unhooked before Dispose, so nothing runs twice.
					this._showFormItems.Remove(showForm);
					showForm.Result();
					showForm.Close();
				}
			}
		}

		/// <summary>
		/// 子画面をクローズ
		/// </summary>
		public void ClearChildForm()
		{
			// Unlike CloseForm, the result callbacks are skipped here; each form is only unhooked
			// and disposed.
			lock(this._thisLock)
			{
				foreach(var showForm in this._showFormItems)
				{
					showForm.Close();
				}
				this._showFormItems.Clear();
			}
		}
		#endregion

		#region 画面ロック機能

		/// <summary>
		/// 全面ロック開始処理
		/// </summary>
		public void ScreenLock()
		{
			// Repeated calls are ignored while an overlay exists, so lock calls do not nest or
			// count.
			if(this._lockForm == null)
			{
				this._lockForm = new LockForm();
				// The overlay copies the owner's bounds once and does not follow a later move or
				// resize.
				this._lockForm.Location = new System.Drawing.Point(this._owner.Location.X, this._owner.Location.Y);
				this._lockForm.Size = new System.Drawing.Size(this._owner.Size.Width, this._owner.Size.Height);
				this._lockForm.Show(this._owner);
			}
		}

		/// <summary>
		/// 全面ロック解除
		/// </summary>
		public void ScreenUnlock()
		{
			if(this._lockForm != null)
			{
				this._lockForm.Close();
				this._lockForm.Dispose();
				this._lockForm = null;
			}
		}

		#endregion

		#region イベントハンドラ

		/// <summary>
		/// 子画面クローズイベントハンドラ
		/// </summary>
		/// <param name="sender">送信者</param>
		/// <param name="e">イベント引数</param>
		private void form_FormClosed(object sender, FormClosedEventArgs e)
		{
			lock(this._thisLock)
			{
				// Forms closed through CloseForm or ClearChildForm have already left the list or
				// been unhooked, so nothing runs twice.
				var showForm = this._showFormItems.Where(item => object.Equals(item.ShowForm, sender)).FirstOrDefault();

				if(showForm != null)
				{
					this._showFormItems.Remove(showForm);
					// The result action runs before the close action, so the callbacks still see a
					// form that has not been disposed.
					showForm.Result();
					showForm.Close();
				}
			}
		}

		#endregion

		/// <summary>
		/// 表示フォーム一覧用クラス
		/// </summary>
		private class ShowFormItem
		{
			/// <summary>
			/// 子画面
			/// </summary>
			public FormBase ShowForm { get; private set; }

			/// <summary>
			/// 結果アクション
			/// </summary>
			private Action _actionToResult;

			/// <summary>
			/// 閉じるアクション
			/// </summary>
			private Action _actionToClose;

			/// <summary>
			/// インスタンスを生成する
			/// </summary>
			/// <param name="form">コントロール</param>
			/// <param name="actionToResult">結果処理</param>
			/// <param name="actionToClose">クローズ処理</param>
			public static ShowFormItem New(FormBase form, Action actionToResult, Action actionToClose)
			{
				return new ShowFormItem()
				{
					ShowForm = form
					, _actionToResult = actionToResult
					, _actionToClose = actionToClose
				};
			}

			/// <summary>
			/// 後始末
			/// </summary>
			public void Result()
			{
				this._actionToResult?.Invoke();
			}

			/// <summary>
			/// クローズ
			/// </summary>
			public void Close()
			{
				this._actionToClose?.Invoke();
			}
		}
	}
}
