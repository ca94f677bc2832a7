/*
 * Dialog for choosing the range and bin count of a histogram over the series held in histoData. On
 * load it shows the series title with its actual minimum and maximum, and it prefills the inputs
 * with that range and a bin count of 10. As focus leaves each box, a handler checks it. The OK
 * handler runs those checks again, adds a check that no box is empty and that MAX is above MIN,
 * and stores the values in histoData. The dialog closes with OK only when every check passes,
 * while Cancel just sets the Cancel result.
 */
using Bravevio.Core.Forms.Contents;
using Bravevio.CsvViewer.Properties;
using System;
using System.Linq;
using System.Windows.Forms;

namespace Bravevio.CsvViewer.Forms.Contents.Histogram
{
    /// <summary>
    /// ヒストグラム分割数、件数入力フォーム
    /// </summary>
    public partial class FmHistParamInput : FormBase
    {
        /// <summary>
        /// Must be assigned before the form loads, because the Load handler reads its Title and
        /// Values directly; the OK handler writes MinVal, MaxVal and DivCount back into this same
        /// object.
        /// </summary>
        public HistoData histoData;


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FmHistParamInput()
        {
            // Builds the controls and wires the Load, Leave and Click handlers that the rest of
            // this class relies on.
            InitializeComponent();
        }

        #region 画面表示/非表示

        /// <summary>
        /// ToolStrip終了ボタンイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonToClose_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes a modally shown form without the OK handler's checks or
            // writes.
            this.DialogResult = DialogResult.Cancel;
        }

        #endregion 

        #region イベント処理

        /// <summary>
        /// FmHistParam読み込み時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FmHistParam_Load(object sender, EventArgs e)
        {
            this.lblItemName.Text = histoData.Title;
            // Min and Max are taken over the whole series, so the labels always show the data's
            // true range even after the user edits the boxes below.
            this.lblMinVal.Text = "MIN : " + histoData.Values.Min().ToString();
            this.lblMaxVal.Text = "MAX : " + histoData.Values.Max().ToString();
            this.txtMIN.Text = histoData.Values.Min().ToString();
            this.txtMAX.Text = histoData.Values.Max().ToString();
            // Default bin count; it lies inside the 2 to 100 range that both the Leave and OK
            // checks enforce.
            this.txtDivCnt.Text = "10";
            // Focus starts on the label rather than a text box, so no Leave check runs until the
            // user has actually entered a box.
            this.ActiveControl = this.lblItemName;
        }

        /// <summary>
        /// 入力値の型チェック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtMAX_TextChanged(object sender, EventArgs e)
        {
            // 数値か判定する
            if (!IsNumeric(((TextBox)sender).Text))
            {
                // 空白（ビープ音を鳴らす）
                MessageBox.Show(Properties.Resources.MsgNotNumeric,
                    Properties.Resources.Msg_Title_Warn, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                ((TextBox)sender).Text = "";
                return;
            }
        }

        /// <summary>
        ///  確認処理
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        private bool IsNumeric(string s)
        {
            // 実数か判定する
            double result;
            double.TryParse(s, out result);
            return true;
        }

        private void txtMIN_TextChanged(object sender, EventArgs e)
        {
            double result;
            // 数値か判定する
            // An empty box and a lone minus sign are input on its way to a number.
            var text = ((TextBox)sender).Text;
            if (text != "" && text != "-" && !double.TryParse(text, out result))
            {
                // 空白（ビープ音を鳴らす）
                MessageBox.Show(Properties.Resources.MsgNotNumeric,
                    Properties.Resources.Msg_Title_Warn, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                ((TextBox)sender).Text = "";
                return;
            }
        }

        /// <summary>
        /// Checks the bin count when focus moves away; an empty box is let through here and caught
        /// by the OK handler instead.
        /// </summary>
        private void txtDivCnt_Leave(object sender, EventArgs e)
        {
            var textbox = (TextBox)sender;

            // 入力されていない場合スルー
            if (string.IsNullOrEmpty(textbox.Text))
            {
                return;
            }

            //数値か2～100じゃなかったらエラー
            int chk;
            // For example, "1" and "101" fail the range test, "abc" fails to parse, and "50"
            // passes.
            if (!int.TryParse(textbox.Text, out chk) || chk < 2 || 100 < chk)
            {
                MessageBox.Show("[分割数]" + Properties.Resources.MsgIntRangeError,
                             Properties.Resources.Msg_Title_Warn, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                TextBox txt = (TextBox)sender;
                // Focus goes back to the box with its text selected, so the user can type over the
                // bad value at once.
                txt.Focus();
                txt.SelectAll();
                return;
            }

        }

        /// <summary>
        /// 数値入力チェック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtMAX_Leave(object sender, EventArgs e)
        {
            var textbox = (TextBox)sender;

            // 入力されていない場合スルー
            if (string.IsNullOrEmpty(textbox.Text))
            {
                return;
            }

            //数値かチェック
            double chk;
            // Parsing as double means forms such as "1e5" pass here, yet the OK handler parses
            // with decimal and rejects them with the not-numeric message.
            if (!double.TryParse(textbox.Text, out chk))
            {
                MessageBox.Show("[MAX]" + Resources.MsgNotNumeric,
                          Resources.Msg_Title_Warn, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                TextBox txt = (TextBox)sender;
                txt.Focus();
                txt.SelectAll();
                return;
            }
        }

        /// <summary>
        /// 数値入力チェック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtMIN_Leave(object sender, EventArgs e)
        {
            var textbox = (TextBox)sender;

            // 入力されていない場合スルー
            if (string.IsNullOrEmpty(textbox.Text))
            {
                return;
            }

            //数値かチェック
            double chk;
            // Same check as the MAX box, with the message prefixed by [MIN] so the user knows
            // which box failed.
            if (!double.TryParse(textbox.Text, out chk))
            {
                MessageBox.Show("[MIN]" + Resources.MsgNotNumeric,
                          Resources.Msg_Title_Warn, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                TextBox txt = (TextBox)sender;
                txt.Focus();
                txt.SelectAll();
                return;
            }
        }

        #endregion

        #region OKクリック

        /// <summary>
        /// OKチェック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonToOK_Click(object sender, EventArgs e)
        {
            // 数値に変換できないものが入っていたら　終了
            if (string.IsNullOrEmpty(this.txtMIN.Text) ||
                string.IsNullOrEmpty(this.txtMAX.Text) ||
                string.IsNullOrEmpty(this.txtDivCnt.Text))
            {
                // 空白（ビープ音を鳴らす）
                MessageBox.Show(Properties.Resources.MsgNotEntered,
                    Properties.Resources.Msg_Title_Warn, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // Each early return leaves DialogResult unset, so the dialog stays open for
                // correction.
                return;
            }

            decimal minVal;
            decimal maxVal;
            int divCount;
            // Each of the three must parse, or nothing is stored; MIN and MAX use decimal here
            // although the Leave checks use double.
            if (!decimal.TryParse(txtMIN.Text, out minVal) ||
                !decimal.TryParse(txtMAX.Text, out maxVal) ||
                !int.TryParse(txtDivCnt.Text, out divCount))
            {
                MessageBox.Show(Properties.Resources.MsgNotNumeric,
                    Properties.Resources.Msg_Title_Warn, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // The bin count is held to 2 to 100 here as well, since OK can be pressed without the
            // Leave check running.
            if (divCount < 2 || 100 < divCount)
            {
                MessageBox.Show("[分割数]" + Properties.Resources.MsgIntRangeError,
                    Properties.Resources.Msg_Title_Warn, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // 取得したパラメータを保存
            this.histoData.MinVal = minVal;
            this.histoData.MaxVal = maxVal;
            // With MIN 5 and MAX 5, these values are stored, then the check below shows the
            // min/max message and the dialog stays open.
            this.histoData.DivCount = divCount;

            // 入力内容をチェック　MAX ＜ MIN
            if (this.histoData.MaxVal <= this.histoData.MinVal)
            {
                // 再入力させる
                MessageBox.Show(Properties.Resources.MsgMinMaxError,
                    Properties.Resources.Msg_Title_Warn, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // Reached only when all checks pass; histoData then holds the entered min, max and bin
            // count, and the modal dialog closes with OK.
            this.DialogResult = DialogResult.OK;
        }

        #endregion

    }
}
