/*
 * Lets the user pick rows of a two-level work-type table: distinct Type1 values in the upper list,
 * and Type1/Type2 rows in the checked list below. Before showing the form, the caller sets
 * WorkType and a non-null Selecting1stCondition, and may also set IsMulti and the captions. Load
 * copies WorkType into _wType, and all edits go to that copy. Selecting Type1 entries writes
 * IsVisible, which the filtered view uses to decide which rows the checked list shows. Checking an
 * item writes IsChecked. OK hands the copy and the selected indices back. Cancel never reassigns
 * WorkType.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Bravevio.Core.Data;
using Bravevio.Core.Forms.Contents;
using Bravevio.Core.Forms.Controls;
using Bravevio.CsvViewer.Properties;


namespace Bravevio.CsvViewer.Forms.Contents.HistParamInput
{
    /// <summary>
    /// 作業種別設定画面クラス
    /// </summary>
    public partial class FmWorkType : FormBase
    {
        /// <summary>
        /// An empty caption keeps the designer's label text; any other value replaces it on Load.
        /// </summary>
        public string lblType1Caption = "";
        public string lblType2Caption = "";

        /// <summary>作業種別格納用テーブル</summary>
        public DataTable WorkType;
        /// <summary>作業種別（作業用）</summary>
        private DataTable _wType;
        /// <summary>lbWorkType1 選択情報</summary>
        public List<int> Selecting1stCondition;
        /// <summary>複数選択可</summary>
        public bool IsMulti;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FmWorkType()
        {
            InitializeComponent();
        }

        /// <summary>
        /// okボタン押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonToOK_Click(object sender, EventArgs e)
        {
            //選択項目が存在しない、visible=true、かつchecked=trueが存在しなかった場合、エラーメッセージを表示
            if (lbWorkType1.SelectedItems.Count == 0 ||
                _wType.Select(PropertyName.IsChecked + "  = 'true' And " + PropertyName.IsVisible +
                              "  = 'true'").Count() == 0)
            {
                // Shown when no Type1 entry is selected or no row is both checked and visible.
                // DialogResult stays unset, so the dialog remains open.
                MessageBox.Show(Resources.MsgNotSelectCondition, Resources.Msg_Title_Warn, MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return;
            }

            //作業用のテーブル値を返す
            WorkType = _wType;
            // The list is cleared and refilled in place, so a caller holding the same reference
            // sees the new indices on the next Load.
            Selecting1stCondition.Clear();
            foreach (int i in lbWorkType1.SelectedIndices)
            {
                Selecting1stCondition.Add(i);
            }

            //DialogResult　OKで画面を終了する
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// ボタンのキャンセル押下時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonToClose_Click(object sender, EventArgs e)
        {
            //DialogResult キャンセルで終了する
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 画面初期化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FmWorkType_Load(object sender, EventArgs e)
        {
            //作業種別情報をを保持
            _wType = WorkType.Copy();

            //当初選択状態にする作業種別２設定
            DataView dv = new DataView(_wType);
            // The view re-filters as IsVisible changes, so the checked list only shows rows whose
            // Type1 is currently selected above.
            dv.RowFilter = PropertyName.IsVisible + " = true";
            clbWorkType2.DataSource = dv;
            clbWorkType2.DisplayMember = KeyName.Type2;
            clbWorkType2.ValueMember = KeyName.Type1;

            //作業種別１設定
            // Top-level entries are the distinct Type1 values in the order they first appear in
            // the rows.
            List<string> lstType1List = (from x in _wType.AsEnumerable() select x[KeyName.Type1].ToString()).Distinct().ToList();
            // Entries keep first-appearance order, so the stored indices in Selecting1stCondition
            // line up with them only while the table's row order stays the same.
            lbWorkType1.DataSource = lstType1List;
            // Drops any selection left by binding, so only the code below decides the initial
            // selection.
            lbWorkType1.ClearSelected();

            //選択方式(単数／複数)
            if (this.IsMulti)
            {
                lbWorkType1.SelectionMode = SelectionMode.MultiSimple;
            }
            else
            {
                lbWorkType1.SelectionMode = SelectionMode.One;
            }

            //（一つ目の段の）選択状態が無い場合、初期状態を選択状態にする
            if (Selecting1stCondition.Count == 0)
            {
                if (this.IsMulti)
                {
                    for (int i = 0; i < lbWorkType1.Items.Count; i++)
                    {
                        lbWorkType1.SetSelected(i, true);
                    }
                }
                else
                {
                    // In single mode with nothing saved, the first Type1 entry is selected.
                    lbWorkType1.SetSelected(0, true);
                }
            }
            else
            {
                //（一つ目の段の）既に選択状態である項目について、選択状態にする
                foreach (int i in Selecting1stCondition)
                {
                    // In single-selection mode each SetSelected replaces the previous one, so only
                    // the last saved index stays selected.
                    lbWorkType1.SetSelected(i, true);
                }
            }

            //WorkType1のラベル表記を指定文言に変更する
            if (!string.IsNullOrEmpty(this.lblType1Caption))
            {
                this.lblType1.Text = this.lblType1Caption;
            }

            //WorkType2のラベル表記を指定文言に変更する
            if (!string.IsNullOrEmpty(this.lblType2Caption))
            {
                this.lblType2.Text = this.lblType2Caption;
            }
        }

        /// <summary>
        /// 作業種別１　リストボックスアイテム変更時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lbWorkType1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Selection can change before Load has made the working copy; nothing is synced until
            // it exists.
            if (_wType == null)
            {
                return;
            }

            DataRow dr;
            // Each entry's selected state is copied to IsVisible on every row with that Type1. For
            // example, selecting only "A" makes just the A rows visible.
            for (int i = 0; i < lbWorkType1.Items.Count; i++)
            {
                //設定値取得
                var chkVal = lbWorkType1.GetSelected(i);

                //対象行の取得
                DataRow[] drs = _wType.Select(KeyName.Type1 + " = '" + EscapeFilterValue(lbWorkType1.Items[i]) + "'");

                //対象行への設定
                foreach (DataRow row in drs)
                {
                    row[PropertyName.IsVisible] = chkVal;

                }
            }

            // Items rebuilt by the re-filter get their check marks back from IsChecked. Each
            // SetItemChecked raises ItemCheck, which queues a write-back of the same values.
            for (int i = 0; i < clbWorkType2.Items.Count; i++)
            {
                dr = _wType.Select(KeyName.Type1 + " = '" + EscapeFilterValue(((DataRowView)clbWorkType2.Items[i]).Row[KeyName.Type1]) +
                                   "' And " + KeyName.Type2 + " = '" +
                                   EscapeFilterValue(((DataRowView)clbWorkType2.Items[i]).Row[KeyName.Type2]) + "'").FirstOrDefault();
                if (dr != null)
                {
                    clbWorkType2.SetItemChecked(i, Convert.ToBoolean(dr[PropertyName.IsChecked]));
                }
            }
        }

        /// <summary>
        /// 作業種別２　チェックボックスアイテム状態変更前処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void clbWorkType2_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // ItemCheck fires before the new state is applied, so GetItemChecked would still
            // return the old value here. BeginInvoke defers the sync until after the change lands.
            this.BeginInvoke(new Action(SetSecondConditionChecked));
        }

        /// <summary>
        /// 作業種別２　作業種別情報テーブルへのチェック状態設定
        /// </summary>
        private void SetSecondConditionChecked()
        {
            if (_wType == null)
            {
                return;
            }

            DataRow dr;
            // Every shown item is synced, not only the one clicked. Each row is matched on its
            // Type1 and Type2 pair, and the first match is used.
            for (int i = 0; i < clbWorkType2.Items.Count; i++)
            {
                //設定値取得
                var chkVal = clbWorkType2.GetItemChecked(i);

                //対象行の取得
                dr = _wType.Select(KeyName.Type1 + " = '" + EscapeFilterValue(((DataRowView)clbWorkType2.Items[i]).Row[KeyName.Type1]) +
                                   "' And " + KeyName.Type2 + " = '" +
                                   EscapeFilterValue(((DataRowView)clbWorkType2.Items[i]).Row[KeyName.Type2]) + "'").FirstOrDefault();

                //対象行への設定
                if (dr != null)
                {
                    // Rows whose stored state already matches are left unmodified.
                    if (Convert.ToBoolean(dr[PropertyName.IsChecked]) != chkVal)
                    {
                        dr[PropertyName.IsChecked] = chkVal;
                    }
                }

            }
            // Removes the highlight left by the click, leaving only the check marks.
            clbWorkType2.ClearSelected();
        }

        /// <summary>
        /// 抽出条件用に値の単一引用符をエスケープする
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeFilterValue(object value)
        {
            // Doubles single quotes so the value stays one filter literal, e.g. a'b becomes a''b
            // inside '...'.
            return Convert.ToString(value).Replace("'", "''");
        }
    }
}
