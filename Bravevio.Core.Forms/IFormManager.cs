#nullable enable

using System;
using System.Windows.Forms;
using Bravevio.Core.Forms.Contents;

namespace Bravevio.Core.Forms
{
    #region IFormManager

    // {BCL} フォームを管理するインターフェース
    public interface IFormManager : IDisposable
    {
        #region パブリックメソッド

        // 画面のメッセージボックスを表示する
        DialogResult ShowMessage(Enum message, MessageBoxButtons buttons, MessageBoxIcon icon);

        // 画面のメッセージボックスを表示する
        DialogResult ShowMessage(Enum message, string subMessage, MessageBoxButtons buttons, MessageBoxIcon icon);

        // 画面のメッセージボックスを表示する
        DialogResult ShowMessage(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon);

        // {Public} パラメーターを指定しないフォームを表示する
        void Show<TForm>() where TForm : FormBase, new();


        // {Public} パラメーターを指定して、フォームを表示する
        void Show<TForm>(Action<TForm> actionToSetParameters, bool isActivate) where TForm : FormBase, new();

        // {Public} パラメーターを指定して、フォームを表示する
        void Show<TForm>(Action<TForm> actionToSetParameters, bool isActivate, int? x, int? y) where TForm : FormBase, new();

        // {Public} パラメーターを指定して、フォームを表示する
        void Show<TForm>(Action<TForm> actionToSetParameters, Action<TForm>? actionToYesOk, Action<TForm>? actionToNo, Action<TForm>? actionToCancel, bool isOwnerHide, bool isActivate, int? x, int? y) where TForm : FormBase, new();


        // {Public} パラメーターを指定しないフォームを表示する
        void ShowDialog<TForm>(Action<TForm> actionToSetParameters) where TForm : FormBase, new();

        // {Public} Dialog対象の画面を Yes/OK ボタンで閉じるときに、後始末の画面処理を渡せるフォーム表示メソッド（どれか1つを指定する）
        void ShowDialog<TForm>(Action<TForm> actionToSetParameters, Action<TForm>? actionToYesOk) where TForm : FormBase, new();

        // {Public} Dialog対象の画面を Yes/OK ボタン、NO、Cancel ボタンで閉じるときに、後始末の画面処理を渡せるフォーム表示メソッド（どれか1つを指定する）
        void ShowDialog<TForm>(Action<TForm> actionToSetParameters, Action<TForm>? actionToYesOk, Action<TForm>? actionToNo, Action<TForm>? actionToCancel, bool isOwnerHide) where TForm : FormBase, new();


        // {Public} Dialog対象の画面を Yes/OK ボタンで閉じるときに、後始末の画面処理を渡せるフォーム表示メソッド（どれか1つを指定する）
        void Show(FormBase form, Action<FormBase>? actionToYesOk, Action<FormBase>? actionToNo, Action<FormBase>? actionToCancel, bool isOwnerHide);


        // 指定したフォームを終了する
        void CloseForm<TForm>() where TForm : FormBase, new();


        // 子フォーム情報管理のリストをクリアする
        void ClearChildForm();

        // 画面（フォーム）ロックをする
        void ScreenLock();

        // 画面（フォーム）ロックを解除する
        void ScreenUnlock();
        #endregion
    }
    #endregion
}
