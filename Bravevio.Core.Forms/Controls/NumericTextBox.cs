using System;
using System.Windows.Forms;

namespace Bravevio.Core.Forms.Controls
{
    /// <summary>
    /// 数値専用のテキストボックスコントロールのクラス。
    /// </summary>
    /// <remarks>
    /// 入力値は文字列で、値は10進数のNullable型で取得することが出来ます。
    /// </remarks>
    public class NumericTextBox : CustomTextBox
    {
        /// <summary>
        /// NumericTextBoxのインスタンスを初期化します。
        /// </summary>
        public NumericTextBox()
        {
            // 日本語入力を無効化
            ImeMode = ImeMode.Disable;

            // 変更上書き表示を有効化
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        }

        /// <summary>
        /// 数値を取得または設定します。
        /// </summary>
        public Decimal? NumericValue
        {
            // Parsed again on every read, so the value always follows the current Text; the paste
            // check treats null as "not a number".
            get { return Text.ParseToNullableDecimal(); }
            // Invariant formatting writes "." as the decimal separator, which matches the period
            // keys accepted below; a null value gives empty text.
            set { Text = FormattableString.Invariant($"{value}"); }
        }

        /// <summary>
        /// キーが押下された際の処理。
        /// </summary>
        /// <param name="e">イベント引数</param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // BS、DEL、Enter以外ははじく
            if ((e.KeyCode == Keys.Back)
             || (e.KeyCode == Keys.Delete)
             || (e.KeyCode == Keys.Return)
             || (e.KeyCode == Keys.Right)
             || (e.KeyCode == Keys.Left))
            {
                // 特段の処理なし
            }
            else if (e.Control && (e.KeyCode == Keys.A))
            {
                // 特段の処理なし
            }
            else if (e.Control && (e.KeyCode == Keys.C))
            {
                // 特段の処理なし
            }
            else if (e.Control && (e.KeyCode == Keys.V))
            {
                // Clipboard access needs an STA thread, which is the normal Windows Forms UI
                // thread.
                var text = Clipboard.GetText();

                if (text.ParseToNullableDecimal() is null)
                {
                    // Only clipboard text that parses as a number is pasted by Ctrl+V.
                    e.SuppressKeyPress = true;
                }
            }
            else if (!e.Shift && (e.KeyCode >= Keys.D0) && (e.KeyCode <= Keys.D9))
            {
                // 特段の処理なし
            }
            else if ((e.KeyCode >= Keys.NumPad0) && (e.KeyCode <= Keys.NumPad9))
            {
                // 特段の処理なし
            }
            else if (!e.Shift && ((e.KeyCode == Keys.Subtract) || (e.KeyCode == Keys.Decimal) ||
                     (e.KeyCode == Keys.OemMinus) || (e.KeyCode == Keys.OemPeriod)))
            {
                // 特段の処理なし
            }
            else
            {
                // Digits (main row and keypad), minus, period and the navigation and editing keys
                // above are the only keys that get here unsuppressed; with Shift held, the digit,
                // minus and period keys type symbols and are suppressed too.
                e.SuppressKeyPress = true;
            }

            // Called even for suppressed keys, so KeyDown subscribers still see every key.
            base.OnKeyDown(e);
        }

        /// <summary>
        /// フォーカスが外れた場合に実行される事象処理。
        /// </summary>
        /// <param name="e">イベント引数</param>
        protected override void OnLeave(EventArgs e)
        {
            // Rewrites the text from the parsed value, so text that yields no value is cleared
            // when focus leaves.
            Text = FormattableString.Invariant($"{NumericValue}");

            base.OnLeave(e);
        }
    }
}
