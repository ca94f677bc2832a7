/*
 * Builds a search form at run time from the item definitions held by a DBLoaderPresenter. On load
 * it lays out labels and input controls for the search-category items in panelSearchParam.
 * Choosing a report type in one of that panel's combo boxes rebuilds panelParameterParent with the
 * image-category items whose AppknSbId matches the choice, and combos with ApiTiming.SearchParam
 * are refilled from the values above them whenever a control changes. Two name maps, InputList for
 * the search panel and InputResultList for the parameter panel, link each item's KshnColmnNm to
 * its control name. The search button walks those maps to collect UpdateList, checks required
 * items, and asks the presenter for CSV rows. It then shows the rows in Fm_Main as a modal dialog
 * while this form is hidden.
 */
using Logger = Bravevio.Core.Logging.Logger;
using Bravevio.CsvViewer.Data;
using Bravevio.CsvViewer.Forms.Contents.Main;
using Bravevio.CsvViewer.Properties;
using Bravevio.Core;
using Bravevio.Core.Data;
using Bravevio.Core.Forms.Contents;
using Bravevio.Core.Forms.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Bravevio.CsvViewer.Forms.Contents.Loader
{
    /// <summary>
    /// Every builder and handler below reads item definitions from Context.CsvViewerDispItems by
    /// index, so any itemNum passed around must be a valid index into that list.
    /// </summary>
    public class FmDBLoader : FormBase
    {
        #region Variable

        /// <summary>
        /// Set from DataManager.AppKnId on each Load and sent with every display-data and
        /// combo-list request made to the presenter.
        /// </summary>
        private string AppknId = "";

        /// <summary>
        /// 各種タスクを管理
        /// </summary>
        private List<Task> OnInitTasks = new List<Task>();
        /// <summary>
        /// Tasks that fill the parameter-panel combos built by ControlsAddAsync; the list is
        /// cleared at the start of each rebuild and awaited as a whole at its end.
        /// </summary>
        private List<Task> OnStartTasks = new List<Task>();
        private List<Task> OnEditTasks = new List<Task>();
        //動的ComboBox算出用のタスク
        private List<Task> RefreshComboTasks = new List<Task>();

        //日常点検ヘッダ情報取得API
        private string ConfirmApiNm = "";
        //csvファイル名＆ファイルパス
        private string csvTitle = "";

        //更新対象
        private Dictionary<string, string> UpdateList = new Dictionary<string, string>();

        //入力形態取得用
        private string NyuryokuPtn = "";

        //器種入力用コントロール
        private Dictionary<string, string> InputList = new Dictionary<string, string>();
        //ほかすべてのコントロール
        private Dictionary<string, string> InputResultList = new Dictionary<string, string>();
        //これは　必須確認用にコントロールをいじるかもしれない
        private Dictionary<string, string> CheckInputList = new Dictionary<string, string>();
        /// <summary>
        /// Allowed digit count after the point for the Numeric2 box last typed into; CheckInptPtn
        /// sets it and TextBoxKeyPress reads it, and it keeps its earlier value when an item's
        /// DecimalPoint is empty.
        /// </summary>
        private int DecimalPoint;

        //必須チェック用
        private string emptyKmkNm = "";

        private int HeaderCount;
        private bool IsFennenex = false;

        #endregion

        public FmDBLoader()
        {
            InitializeComponent();
            // True only when DataManager.BootMode is exactly "FENNENEX".
            IsFennenex = string.Equals(DataManager.BootMode, "FENNENEX");
            // Assigned once here; the Context property casts base.Context back to
            // DBLoaderPresenter, so any other presenter type stored in base.Context would make
            // every later access throw InvalidCastException.
            Context = new DBLoaderPresenter();
        }
        /// <summary>
        /// Hides the base Context with the concrete presenter type, so the item list and request
        /// methods can be reached without a cast at each use.
        /// </summary>
        protected new DBLoaderPresenter Context
        {
            get { return (DBLoaderPresenter)base.Context; }
            set { base.Context = value; }
        }

        /// <summary>
        /// 閉じるボタンクリック時の処理です。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonToClose_Click(object sender, EventArgs e)
        {
            // Cancel is the result a ShowDialog caller receives when the form is closed through
            // this button.
            DialogResult = DialogResult.Cancel;
            Close();
        }
        /// <summary>
        /// OracleDB設定画面読込時の処理です。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FmDBLoader_Load(object sender, EventArgs e)
        {
            AppknId = DataManager.AppKnId;
            // Runs before any control is built; ControlsAddFirst reads Context.CsvViewerDispItems
            // immediately after this request.
            Context.RequestDisplayData(AppknId, "");
            OnInitTasks.Clear();
            OnEditTasks.Clear();
            OnStartTasks.Clear();
            // Search stays off until a report type with a non-empty name is picked in the search
            // panel, see FirstComboBoxSelectionChangeCommitted.
            btnSearch.Enabled = false;
            HeaderCount = 0;

            // Not awaited, but the loop inside runs synchronously up to its final await, so the
            // search panel is fully built before Load returns.
            ControlsAddFirst();
        }

        /// <summary>
        /// 機種棚用コントロールを作成します
        /// </summary>
        /// <returns></returns>
        private async Task ControlsAddFirst()
        {
            // One row counter is shared by labels and inputs, so each label sits beside its
            // control. linkNum stays 0 here, so row n starts at y = (n - 1) * 50 + 20; for
            // example, the third row starts at y = 120.
            int labelCount = 0;
            int linkNum = 0;
            int textNum = 0;
            int calNum = 0;

            //Combolistを初期化
            Context.ComboList.Clear();

            // Items are visited in list order, which fixes the row order and, through the order of
            // Controls.Add, the TabIndex values that RefreshComboSource compares.
            for (int i = 0; i <= Context.CsvViewerDispItems.Count - 1; i++)
            {
                //検索条件
                if (Context.CsvViewerDispItems[i].CtgrTyp == EnumTextAttribute.GetText(CtgrTyp.Search))
                {
                    // Only these two HyjFlg values produce a control; a search-category item with
                    // any other flag gets nothing.
                    if (Context.CsvViewerDispItems[i].HyjFlg == HyjFlg.TextBoxOrComboBoxOrCalenderOrTextBoxDouble || Context.CsvViewerDispItems[i].HyjFlg == HyjFlg.TextBoxOrComboBoxOrCalender)
                    {
                        if (Context.CsvViewerDispItems[i].KmkTyp == EnumTextAttribute.GetText(KmkTyp.TextBox))
                        {
                            labelCount++;
                            textNum++;
                            SetLabel(labelCount, linkNum, i, panelSearchParam);
                            SetTextBox(labelCount, linkNum, i, textNum, panelSearchParam);
                        }
                        else if (Context.CsvViewerDispItems[i].KmkTyp == EnumTextAttribute.GetText(KmkTyp.ComboBox))
                        {
                            try
                            {
                                //OracleDBから取得する
                                labelCount++;

                                SetLabel(labelCount, linkNum, i, panelSearchParam);
                                // SetComboBox adds the combo to the panel before the value map
                                // below is built, so the map already contains this combo's own
                                // entry.
                                CustomComboBox combo = SetComboBox(labelCount, linkNum, i, panelSearchParam);

                                // Maps each tagged control's KshnColmnNm to its current value: the
                                // text of a CustomTextBox, the SelectedValue of a CustomComboBox,
                                // and null for anything else, such as a DateTimePicker. Labels
                                // carry no Tag and drop out. ToDictionary throws ArgumentException
                                // if two tagged controls share a KshnColmnNm.
                                Dictionary<string, string> dic = panelSearchParam.Controls.OfType<Control>().Where(x => x.Tag is CsvViewerDispItem).ToDictionary(x => (x.Tag as CsvViewerDispItem).KshnColmnNm, x => x is CustomTextBox ? x.Text : x is CustomComboBox ? (x as CustomComboBox).SelectedValue?.ToString() : null);

                                // Items with ApiTiming.SearchParam are filled later by
                                // RefreshComboSource from the values above them; every other combo
                                // is filled once here.
                                if (Context.CsvViewerDispItems[i].ApiTiming != ApiTiming.SearchParam)
                                {
                                    //ComboBoxにに値を設定する
                                    Context.RequestComboRptType(Context.CsvViewerDispItems[i].ApiNm, AppknId, "", Context.CsvViewerDispItems[i].TableNm, Context.CsvViewerDispItems[i].ColmnVal, Context.CsvViewerDispItems[i].ColmnNm, dic);
                                    // Read from Context.ComboListRpt after the synchronous request
                                    // above. ToList copies it, so the blank entry is never
                                    // inserted into the presenter's own list.
                                    List<ComboDispItemRptType> comboList = Context.ComboListRpt.ToList();
                                    // The blank entry lets the user clear the choice, and its
                                    // empty Name is what FirstComboBoxSelectionChangeCommitted
                                    // treats as nothing selected.
                                    comboList.Insert(0, new ComboDispItemRptType("", "", ""));

                                    // Comparison happens only against an existing
                                    // List<ComboDispItemRptType> source. A combo with no source,
                                    // or one holding only its default item in Items, takes the new
                                    // list directly.
                                    if (combo.DataSource is List<ComboDispItemRptType> sourceList)
                                    {
                                        //リストが同じならDataSource変更しない
                                        if (!comboList.SequenceEqual(sourceList))
                                        {
                                            //削除される可能性あり
                                            ComboDispItemRptType selected = combo.SelectedItem as ComboDispItemRptType;

                                            // A new DataSource replaces the items and can move the
                                            // selection, so the previous item is saved first and
                                            // restored only if the new list holds an equal item.
                                            combo.DataSource = comboList;

                                            //同名リストあったらそっち指定する
                                            if (comboList.Contains(selected))
                                            {
                                                combo.SelectedItem = selected;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        combo.DataSource = comboList;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // A failed list request is shown and logged, and the loop moves on
                                // to the next item, so the remaining controls are still built.
                                FormManager.ShowMessage(EnumTextAttribute.GetText(ArgumentMessage.Combobox) + "項目の取得に失敗しました", EnumTextAttribute.GetText(ArgumentMessage.CsvViewer), MessageBoxButtons.OK, MessageBoxIcon.Error);

                                Logger.WriteError(CallerInfo.New(), ex);
                            }
                        }
                        else if (Context.CsvViewerDispItems[i].KmkTyp == EnumTextAttribute.GetText(KmkTyp.Calender))
                        {
                            labelCount += 1;
                            calNum += 1;

                            SetLabel(labelCount, linkNum, i, panelSearchParam);
                            SetCalenderBox(labelCount, linkNum, i, calNum, panelSearchParam);
                        }
                    }
                }
            }
            await Task.WhenAll(OnInitTasks);
        }

        /// <summary>
        /// 日常点検用
        /// </summary>
        /// <param name="appKnSbId"></param>
        /// <returns></returns>
        private async Task ControlsAddAsync(string appKnSbId)
        {
            int labelCount = 0;
            int linkNum = 0;
            int calNum = 0;
            int keyNum = 0;

            Context.ComboList.Clear();
            // Tasks of an earlier selection belong to controls already removed.
            OnStartTasks.Clear();

            // Only items for the chosen report type's AppknSbId get a control; rows count from 1
            // again because the parameter panel is emptied before each call.
            for (int i = 0; i <= Context.CsvViewerDispItems.Count - 1; i++)
            {
                //按分CDが同じならコントロールを作成
                if (Context.CsvViewerDispItems[i].AppknSbId != appKnSbId)
                {
                    continue;
                }

                //参照カテゴリをチェックする
                if (Context.CsvViewerDispItems[i].CtgrTyp == EnumTextAttribute.GetText(CtgrTyp.Image))
                {
                    if (Context.CsvViewerDispItems[i].HyjFlg == HyjFlg.TextBoxOrComboBoxOrCalenderOrTextBoxDouble || Context.CsvViewerDispItems[i].HyjFlg == HyjFlg.TextBoxOrComboBoxOrCalender)
                    {
                        if (Context.CsvViewerDispItems[i].KmkTyp == EnumTextAttribute.GetText(KmkTyp.TextBox))
                        {
                            labelCount++;
                            keyNum++;
                            SetLabel(labelCount, linkNum, i, panelParameterParent);
                            SetTextBox(labelCount, linkNum, i, keyNum, panelParameterParent);
                        }
                        else if (Context.CsvViewerDispItems[i].KmkTyp == EnumTextAttribute.GetText(KmkTyp.ComboBox))
                        {
                            try
                            {
                                //OracleDBから取得する
                                labelCount++;

                                SetLabel(labelCount, linkNum, i, panelParameterParent);
                                CustomComboBox combo = SetComboBox(labelCount, linkNum, i, panelParameterParent);


                                // Takes every tagged control in both panels, search panel first.
                                // The map is built once here and handed to the task, so later
                                // edits do not change what this request sends.
                                Dictionary<string, string> dic = panelSearchParam.Controls.OfType<Control>().Where(x => x.Tag is CsvViewerDispItem).ToDictionary(x => (x.Tag as CsvViewerDispItem).KshnColmnNm, x => x is CustomTextBox ? x.Text : x is CustomComboBox ? (x as CustomComboBox).SelectedValue?.ToString() : null);

                                dic.AddRange(panelParameterParent.Controls.OfType<Control>().Where(x => x.Tag is CsvViewerDispItem).ToDictionary(x => (x.Tag as CsvViewerDispItem).KshnColmnNm, x => x is CustomTextBox ? x.Text : x is CustomComboBox ? (x as CustomComboBox).SelectedValue?.ToString() : null));

                                if (Context.CsvViewerDispItems[i].ApiTiming != ApiTiming.SearchParam)
                                {
                                    // The loop index and the combo's current text are copied
                                    // before the task starts, since a for loop shares one i across
                                    // iterations and the lambda runs after the loop has moved on.
                                    int selectNum = i;
                                    // At creation the text is the default value when DefaultVal is
                                    // set, and empty otherwise; it is used to reselect the same
                                    // entry in the fetched list.
                                    string itemTxt = combo.Text;
                                    Task comboTask = Task.Factory.StartNew(() =>
                                    {
                                        // The list is built inside the task, and every change to
                                        // the combo is posted to the UI thread with BeginInvoke
                                        // below.
                                        List<ComboDispItem> comboList = Context.RequestComboForAsync(Context.CsvViewerDispItems[selectNum].ApiNm, AppknId, "", Context.CsvViewerDispItems[selectNum].TableNm, Context.CsvViewerDispItems[selectNum].ColmnVal, Context.CsvViewerDispItems[selectNum].ColmnNm, dic);
                                        comboList.Insert(0, new ComboDispItem("", ""));

                                        // When the form is not visible, the fetched list is
                                        // dropped and the combo keeps what it already has.
                                        if (Visible)
                                        {
                                            BeginInvoke(new Action(() =>
                                            {
                                                combo.DataSource = comboList;
                                                // FindStringExact returns -1 when no entry displays
                                                // itemTxt, which leaves the combo with no selection;
                                                // a default of X is reselected only if the fetched
                                                // list has an entry showing X.
                                                combo.SelectedIndex = combo.FindStringExact(itemTxt);
                                            }));
                                        }
                                    });
                                    // Added so the await at the end waits for this fill.
                                    // BeginInvoke only queues the assignment, so the DataSource
                                    // may be set after the task counts as complete.
                                    OnStartTasks.Add(comboTask);
                                }
                            }
                            catch (Exception ex)
                            {
                                FormManager.ShowMessage(EnumTextAttribute.GetText(ArgumentMessage.Combobox) + "項目の取得に失敗しました", EnumTextAttribute.GetText(ArgumentMessage.CsvViewer), MessageBoxButtons.OK, MessageBoxIcon.Error);

                                Logger.WriteError(CallerInfo.New(), ex);
                            }
                        }
                        else if (Context.CsvViewerDispItems[i].KmkTyp == EnumTextAttribute.GetText(KmkTyp.Calender))
                        {
                            labelCount += 1;
                            calNum += 1;

                            SetLabel(labelCount, linkNum, i, panelParameterParent);
                            SetCalenderBox(labelCount, linkNum, i, calNum, panelParameterParent);
                        }

                        else if (Context.CsvViewerDispItems[i].KmkTyp == EnumTextAttribute.GetText(KmkTyp.SqlSentence1))
                        {
                            // The SqlSentence1 item builds no control. Its ApiNm is what
                            // buttonToOK_Click passes to GetCsvData and uses to pick the file-name
                            // prefix. If the chosen type has no such item, the name from the
                            // earlier selection remains.
                            ConfirmApiNm = Context.CsvViewerDispItems[i].ApiNm;
                        }
                    }
                }
            }
            // A list request that fails on its worker is reported here, so the caller goes on and
            // enables the form again.
            try
            {
                await Task.WhenAll(OnStartTasks);
            }
            catch (Exception ex)
            {
                FormManager.ShowMessage(EnumTextAttribute.GetText(ArgumentMessage.Combobox) + "項目の取得に失敗しました", EnumTextAttribute.GetText(ArgumentMessage.CsvViewer), MessageBoxButtons.OK, MessageBoxIcon.Error);

                Logger.WriteError(CallerInfo.New(), ex);
            }
        }

        /// <summary>
        /// ラベルを作成し、パネルに追加します
        /// </summary>
        /// <param name="num"></param>
        private void SetLabel(int num, int linkNum, int itemNum, CustomPanel targetPanel)
        {
            var label = new CustomLabel();
            label.Text = Context.CsvViewerDispItems[itemNum].KmkLblNm;
            label.Name = EnumTextAttribute.GetText(ControlNm.Label) + num;
            // Labels at x = 30 and inputs at x = 200 use the same row formula, so a label and its
            // control line up; num 2 gives y = 70.
            label.Location = new Point(30, ((num - 1) * 50) + (linkNum * 30) + 20);
            label.Size = new Size(150, 50);

            //ラベルをパネル上に配置
            targetPanel.Controls.Add(label);
        }
        /// <summary>
        /// カレンダーを作成し、パネルに追加します。
        /// </summary>
        private void SetCalenderBox(int num, int linkNum, int itemNum, int calNum, CustomPanel targetPanel)
        {
            var calender = new DateTimePicker();
            // The panel's name keeps the search and parameter panels, which both number from 1,
            // from giving two controls one name.
            calender.Name = targetPanel.Name + EnumTextAttribute.GetText(ControlNm.Cal) + num;
            calender.Location = new Point(200, ((num - 1) * 50) + (linkNum * 30) + 20);
            calender.Format = DateTimePickerFormat.Short;
            var data = Context.CsvViewerDispItems[itemNum];
            calender.Width = 200;
            // HnsyFlg "1" disables the picker; any other value, including null, leaves it enabled.
            if (data.HnsyFlg == "1")
            {
                calender.Enabled = false;
            }
            else
            {
                calender.Enabled = true;
            }
            // The Tag links the control back to its item; the value maps built elsewhere select
            // controls by this Tag.
            calender.Tag = data;

            if (!string.IsNullOrWhiteSpace(data.DefaultVal))
            {
                // Applied only for a non-blank DefaultVal, which has to be text the picker accepts
                // as a date.
                calender.Text = data.DefaultVal;
            }

            //DictionaryにKey(DB上で持つキー),Value(入力パネルで使われるキー)を追加する。
            // Search-panel entries go with the search combos, which a new report type keeps.
            (targetPanel.Name.Equals(panelSearchParam.Name) ? InputList : InputResultList).Add(data.KshnColmnNm, calender.Name);

            targetPanel.Controls.Add(calender);
        }
        /// <summary>
        /// テキストボックスを作成し、パネルに追加します。
        /// </summary>
        private void SetTextBox(int num, int linkNum, int itemNum, int textNum, CustomPanel targetPanel)
        {
            var textBox = new CustomTextBox();
            // The name joins the panel name, the control kind and the row number; SetParam and
            // CheckInptPtn find the box again only through this name.
            textBox.Name = targetPanel.Name + EnumTextAttribute.GetText(ControlNm.Text) + num;
            textBox.Location = new Point(200, ((num - 1) * 50) + (linkNum * 30) + 20);
            var data = Context.CsvViewerDispItems[itemNum];
            textBox.Width = 200;

            //int型格納用変数declare
            int outputMaxLength;

            // A MaxLength that is not an integer leaves the box's default length limit in place.
            if (int.TryParse(data.MaxLength, out outputMaxLength))
            {
                textBox.MaxLength = outputMaxLength;
            }

            // HnsyFlg "1" makes the box editable; any other value, including null, makes it
            // read-only.
            if (data.HnsyFlg == "1")
            {
                textBox.ReadOnly = false;
            }
            else
            {
                textBox.ReadOnly = true;
            }

            // A StrAliment matching none of the three texts keeps the default alignment.
            if (data.StrAliment == EnumTextAttribute.GetText(StrAliment.Left))
            {
                textBox.TextAlign = HorizontalAlignment.Left;
            }
            else if (data.StrAliment == EnumTextAttribute.GetText(StrAliment.Center))
            {
                textBox.TextAlign = HorizontalAlignment.Center;
            }
            else if (data.StrAliment == EnumTextAttribute.GetText(StrAliment.Right))
            {
                textBox.TextAlign = HorizontalAlignment.Right;
            }

            textBox.ImeMode = SetImeMode(itemNum);
            textBox.Tag = data;
            // KeyPress filters keys by the item's input pattern; Validated clears an invalid
            // number and refreshes the combos that depend on this box.
            textBox.KeyPress += new KeyPressEventHandler(TextBoxKeyPress);
            textBox.Validated += TextBoxValidated;


            //パスワードタイプだったらマスク
            if (data.InptPtn == EnumTextAttribute.GetText(InptPtn.Password))
            {
                textBox.PasswordChar = '*';
            }

            if (!string.IsNullOrWhiteSpace(data.DefaultVal))
            {
                textBox.Text = data.DefaultVal;
            }

            //DictionaryにKey(DB上で持つキー),Value(入力パネルで使われるキー)を追加する。
            (targetPanel.Name.Equals(panelSearchParam.Name) ? InputList : InputResultList).Add(data.KshnColmnNm, textBox.Name);

            // The map entry above is added first. Dictionary.Add throws ArgumentException on a
            // repeated KshnColmnNm, and in that case the box is never placed on the panel.
            targetPanel.Controls.Add(textBox);
        }

        /// <summary>
        /// 入力値検証
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBoxValidated(object sender, EventArgs e)
        {
            var txtBox = (CustomTextBox)sender;

            //指定した形態じゃないなら  一文字詰めなおし、逆に言えば意図しないカットされた文字は送信されない
            if (NyuryokuPtn == EnumTextAttribute.GetText(InptPtn.Numeric2) && !Regex.IsMatch(txtBox.Text, @"^[-+]?[0-9]*\.?[0-9]+$"))
            {
                // NyuryokuPtn is the pattern of the box that last got a non-backspace key press.
                // For Numeric2 the regex needs at least one digit at the end, so 12. or an empty
                // box is cleared, while -0.5 and .5 stay.
                txtBox.Text = "";
            }
            else if (NyuryokuPtn == EnumTextAttribute.GetText(InptPtn.Numeric1) && !int.TryParse(txtBox.Text, out int i))
            {
                // For Numeric1, any text that int.TryParse rejects is cleared, such as a lone
                // minus sign or 3000000000, which exceeds the int range.
                txtBox.Text = "";
            }

            // Called without await, so focus moves on while dependent combos refill; failures on
            // the workers are reported inside RefreshComboSource.
            RefreshComboSource(sender as Control);
        }

        /// <summary>
        /// 入力形態チェック
        /// </summary>
        /// <param name="textNm"></param>
        /// <returns></returns>
        private string CheckInptPtn(string textNm)
        {
            // Both maps are merged so a box on either panel can be found; the lookup is by control
            // name, which is the map value.
            Dictionary<string, string> list = new Dictionary<string, string>();
            list.AddRange(InputList);
            list.AddRange(InputResultList);
            foreach (KeyValuePair<string, string> input in list)
            {
                if (input.Value == textNm)
                {
                    for (int i = 0; i <= Context.CsvViewerDispItems.Count - 1; i++)
                    {
                        // Returns the item's pattern; a Numeric2 item that has a DecimalPoint also
                        // stores that digit count for the key handler. int.Parse throws if
                        // DecimalPoint is not numeric.
                        if (input.Key == Context.CsvViewerDispItems[i].KshnColmnNm)
                        {
                            if (Context.CsvViewerDispItems[i].InptPtn == EnumTextAttribute.GetText(InptPtn.Numeric2) && Context.CsvViewerDispItems[i].DecimalPoint != "")
                            {
                                DecimalPoint = int.Parse(Context.CsvViewerDispItems[i].DecimalPoint);
                            }
                            return Context.CsvViewerDispItems[i].InptPtn;
                        }
                    }
                }
            }
            // An empty string is returned when no map entry names this box or no item carries its
            // key.
            return "";
        }

        /// <summary>
        /// KeyPressイベントハンドラです（入力形態制限 文字かどうか）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBoxKeyPress(object sender, KeyPressEventArgs e)
        {
            var txtBox = (CustomTextBox)sender;

            // 入力された文字がBackSpaceの時は常に許可する
            // BackSpaceの入力を許可しないと、一旦入力を始めると削除できなくなる
            if (e.KeyChar == 0x08)
            {
                return;
            }
            //入力形態取得
            NyuryokuPtn = CheckInptPtn(txtBox.Name);

            // Moji and Password accept only ASCII digits and letters; spaces, symbols, non-ASCII
            // characters and control keys other than backspace are all cancelled.
            if (NyuryokuPtn == EnumTextAttribute.GetText(InptPtn.Moji) || NyuryokuPtn == EnumTextAttribute.GetText(InptPtn.Password))
            {
                //初期除去文字以外の文字の処理
                if (e.KeyChar < '0' || '9' < e.KeyChar)
                {
                    if (e.KeyChar < 'a' || 'z' < e.KeyChar)
                    {
                        if (e.KeyChar < 'A' || 'Z' < e.KeyChar)
                        {
                            e.Handled = true;
                        }
                    }
                }
            }

            // Numeric accepts digits only, with no sign and no point.
            if (NyuryokuPtn == EnumTextAttribute.GetText(InptPtn.Numeric))
            {
                if (e.KeyChar < '0' || '9' < e.KeyChar)
                {
                    e.Handled = true;
                }
            }

            // Numeric1 also allows a minus sign, but only while the box is empty, so -12 can be
            // typed and 1-2 cannot.
            if (NyuryokuPtn == EnumTextAttribute.GetText(InptPtn.Numeric1))
            {
                if (e.KeyChar < '0' || '9' < e.KeyChar)
                {
                    if (txtBox.TextLength != 0 || e.KeyChar != '-')
                    {
                        e.Handled = true;
                    }

                }
            }

            if (NyuryokuPtn == EnumTextAttribute.GetText(InptPtn.Numeric2))
            {
                // Numeric2 cancels a non-digit unless it is a point typed into a non-empty box,
                // and it cancels any second point; a point typed first is refused, and 3 followed
                // by a point is accepted.
                if ((e.KeyChar < '0' || '9' < e.KeyChar) && (txtBox.TextLength == 0 || e.KeyChar != '.') || txtBox.Text.Contains(".") && e.KeyChar == '.')
                {
                    e.Handled = true;
                    return;
                }

                // Once a point is present, further digits are refused when the fraction already
                // has DecimalPoint digits, wherever the caret is. With DecimalPoint 2, 3.14 takes
                // no more digits, while 3. still does. A DecimalPoint of 0 never matches a
                // non-empty fraction, so it sets no limit.
                if (txtBox.Text.Contains("."))
                {
                    //小数点設定以上の入力制限
                    string[] text = txtBox.Text.Split('.');
                    if (text[1] != "" && text[1].Length == DecimalPoint)
                    {
                        e.Handled = true;
                    }

                }
            }
        }

        /// <summary>
        /// ComboBoxを作成し、パネルに追加します。
        /// </summary>
        private CustomComboBox SetComboBox(int num, int linkNum, int itemNum, CustomPanel targetPanel)
        {
            var combo = new CustomComboBox();
            combo.Name = targetPanel.Name + EnumTextAttribute.GetText(ControlNm.Combo) + num;
            combo.Location = new Point(200, ((num - 1) * 50) + (linkNum * 30) + 20);
            var data = Context.CsvViewerDispItems[itemNum];
            combo.Width = 200;
            combo.DropDownWidth = 300;
            // The list items expose Code and Name; SelectedValue gives the Code, and the visible
            // text is the Name.
            combo.ValueMember = "Code";
            combo.DisplayMember = "Name";
            // DropDownList limits the text to list entries, so Text is empty when nothing or the
            // blank entry is selected, and SetParam records that as a missing value.
            combo.DropDownStyle = ComboBoxStyle.DropDownList;
            combo.Tag = data;
            // Search-panel combos rebuild the parameter panel on change, while parameter-panel
            // combos only refresh dependent lists.
            if (targetPanel.Name.Equals(panelSearchParam.Name))
            {
                combo.SelectedIndexChanged += FirstComboBoxSelectionChangeCommitted;
                //DictionaryにKey(DB上で持つキー),Value(入力パネルで使われるキー)を追加する。
                if (!InputList.ContainsKey(data.KshnColmnNm))
                {
                    // The ContainsKey check stops a repeated KshnColmnNm in the search panel from
                    // throwing; the first combo with that key stays mapped.
                    InputList.Add(data.KshnColmnNm, combo.Name);
                }
            }
            else
            {
                // InputResultList is cleared before each parameter rebuild, so its Add throws only
                // when a single rebuild has two items with the same KshnColmnNm.
                combo.SelectedIndexChanged += ComboBoxSelectionChangeCommitted;
                //DictionaryにKey(DB上で持つキー),Value(入力パネルで使われるキー)を追加する。
                InputResultList.Add(data.KshnColmnNm, combo.Name);
            }

            //アイテムタグへのセット値があれば、コンボボックスに追加する
            if (!string.IsNullOrWhiteSpace(data.DefaultVal))
            {
                // The default item goes into Items, not DataSource. A later DataSource assignment
                // replaces it, and ControlsAddAsync then reselects by its text.
                combo.Items.Add(new ComboDispItem(data.DefaultVal, data.DefaultVal));
                combo.SelectedIndex = 0;
            }
            else
            {
                combo.SelectedIndex = -1;
            }
            targetPanel.Controls.Add(combo);
            return combo;
        }

        /// <summary>
        /// ImeModeを設定
        /// </summary>
        /// <param name="num"></param>
        /// <returns></returns>
        private ImeMode SetImeMode(int num)
        {
            // An item with an input pattern gets the IME disabled; only an empty pattern leaves
            // the IME uncontrolled.
            if (Context.CsvViewerDispItems[num].InptPtn == "")
            {
                return ImeMode.NoControl;
            }
            else
            {
                return ImeMode.Disable;
            }
        }
        /// <summary>
        /// 検索条件ComboBoxの選択変更時の処理です。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void FirstComboBoxSelectionChangeCommitted(object sender, EventArgs e)
        {
            // While the form is disabled, selection changes are ignored, such as those raised when
            // a refresh assigns a DataSource, so one change cannot start another rebuild.
            if (!Enabled)
            {
                return;
            }

            Cursor = Cursors.WaitCursor;
            Enabled = false;

            // The old parameter controls are removed even when the blank entry is chosen, which
            // leaves the parameter panel empty.
            RefreshParameterPanel();
            // Cleared because ControlsAddAsync adds every parameter item again with
            // Dictionary.Add, which would throw on keys left over from the previous type.
            InputResultList.Clear();

            //添え字にあたる本体を取得する
            ComboDispItemRptType selectedItem = (sender as CustomComboBox).SelectedItem as ComboDispItemRptType;

            // A null item or the blank first entry turns search off and builds no parameters.
            if (selectedItem == null || string.IsNullOrEmpty(selectedItem.Name))
            {
                btnSearch.Enabled = false;
            }
            else
            {
                btnSearch.Enabled = true;
                // The build is awaited before the refresh so that RefreshComboSource sees the new
                // parameter controls.
                await ControlsAddAsync(selectedItem.AppKnSbID);
                await RefreshComboSource(sender as Control);
            }

            Enabled = true;
            Cursor = Cursors.Default;
        }

        private void RefreshParameterPanel()
        {
            // The children are copied first because Clear empties the collection; each removed
            // control is then disposed, since Clear alone does not dispose them.
            var removed = panelParameterParent.Controls.Cast<Control>().ToList();
            panelParameterParent.Controls.Clear();
            removed.ForEach(control => control.Dispose());
        }
        private async void ComboBoxSelectionChangeCommitted(object sender, EventArgs e)
        {
            if (!Enabled)
            {
                return;
            }

            Cursor = Cursors.WaitCursor;
            Enabled = false;

            // Only SearchParam combos at or after the changed one are refilled, see
            // RefreshComboSource.
            await RefreshComboSource(sender as Control);

            Enabled = true;
            Cursor = Cursors.Default;
        }
        private async Task RefreshComboSource(Control sender)
        {
            //前回の影響が残る恐れがあったため初期化
            RefreshComboTasks.Clear();
            //パラメータ領域内のすべてのControlから、Comboだけ取り出す
            foreach (var combo in panelParameterParent.Controls.OfType<CustomComboBox>())
            {
                //機能は同じだけど、Sqlで実行するかC#で実行するかが違うから　引数渡し+分岐処理の量が増えるのを嫌った結果　コードがかなり似たものになっている
                // TabIndex同士を比較することで、より上の行の情報のみリフレッシュするように指定している

                if (sender.TabIndex <= combo.TabIndex)
                {
                    // SetComboBox set the Tag to the combo's item. Only items with
                    // ApiTiming.SearchParam are fetched again; the others keep the list they were
                    // filled with when built.
                    CsvViewerDispItem data = combo.Tag as CsvViewerDispItem;
                    if (data.ApiTiming == ApiTiming.SearchParam)
                    {
                        //選択対象の「上にある」行が対象
                        Dictionary<string, string> dic = panelSearchParam.Controls.OfType<Control>().Where(x => x.TabIndex < combo.TabIndex && x.Tag is CsvViewerDispItem).ToDictionary(x => (x.Tag as CsvViewerDispItem).KshnColmnNm, x => x is CustomTextBox ? x.Text : x is CustomComboBox ? (x as CustomComboBox).SelectedValue?.ToString() : null);

                        // Values come from tagged controls in both panels that have a lower
                        // TabIndex than this combo. For a combo at TabIndex 5, a text box at 3 is
                        // sent, and the combo's own value is not.
                        dic.AddRange(panelParameterParent.Controls.OfType<Control>().Where(x => x.TabIndex < combo.TabIndex && x.Tag is CsvViewerDispItem).ToDictionary(x => (x.Tag as CsvViewerDispItem).KshnColmnNm, x => x is CustomTextBox ? x.Text : x is CustomComboBox ? (x as CustomComboBox).SelectedValue?.ToString() : null));

                        try
                        {
                            // The task captures this iteration's combo, data and dic, because
                            // foreach gives each iteration its own variable.
                            Task comboTask = Task.Factory.StartNew(() =>
                            {
                                List<ComboDispItem> comboList = Context.RequestComboForAsync(data.ApiNm, AppknId, "", data.TableNm, data.ColmnVal, data.ColmnNm, dic);

                                // Invoke waits for the UI thread, which is free because the caller
                                // is awaiting Task.WhenAll below rather than blocking.
                                Invoke(new Action(() =>
                                {
                                    // The blank entry is inserted before the comparison, so
                                    // SequenceEqual compares the full lists with the blank entry
                                    // included.
                                    comboList.Insert(0, new ComboDispItem("", ""));

                                    // DataSource is reassigned only when SequenceEqual, using
                                    // ComboDispItem's Equals, finds a difference, so an unchanged
                                    // list leaves the current selection alone.
                                    if (combo.DataSource is List<ComboDispItem> sourceList)
                                    {
                                        //リストが同じならDataSource変更しない
                                        if (!comboList.SequenceEqual(sourceList))
                                        {
                                            //削除される可能性あり
                                            ComboDispItem selected = combo.SelectedItem as ComboDispItem;

                                            combo.DataSource = comboList;

                                            //同名リストあったらそっち指定する
                                            if (comboList.Contains(selected))
                                            {
                                                combo.SelectedItem = selected;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // A combo with no list source takes the new list as it is,
                                        // and no earlier selection is restored.
                                        combo.DataSource = comboList;
                                    }
                                }));
                            });
                            RefreshComboTasks.Add(comboTask);
                        }
                        catch (Exception ex)
                        {
                            // Only an exception thrown while the task is being started lands here.
                            FormManager.ShowMessage(ex.Message, EnumTextAttribute.GetText(ArgumentMessage.CsvViewer), MessageBoxButtons.OK, MessageBoxIcon.Error);

                            Logger.WriteError(CallerInfo.New(), ex);
                        }
                    }
                }
            }
            // With no dependent combo to refill, nothing is awaited and the method finishes at
            // once.
            if (RefreshComboTasks.Any())
            {
                // Awaits every refresh, so the form is enabled again only after all lists are in;
                // a request that failed on its worker is reported here.
                try
                {
                    await Task.WhenAll(RefreshComboTasks);
                }
                catch (Exception ex)
                {
                    FormManager.ShowMessage(ex.Message, EnumTextAttribute.GetText(ArgumentMessage.CsvViewer), MessageBoxButtons.OK, MessageBoxIcon.Error);

                    Logger.WriteError(CallerInfo.New(), ex);
                }
            }
        }
        /// <summary>
        /// handle the event when the OK button is clicked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonToOK_Click(object sender, EventArgs e)
        {
            //リストを初期化
            UpdateList = new Dictionary<string, string>();
            // Order matters. The search entries are checked against the search panel first, then
            // the parameter entries are added and the whole list is checked against the parameter
            // panel. Find looks only at a panel's direct children, and control names carry their
            // panel's name, so the search entries are not found there again.
            CheckInputList.Clear();

            CheckInputList.AddRange(InputList);

            SetParam(panelSearchParam);

            CheckInputList.AddRange(InputResultList);

            SetParam(panelParameterParent);

            // CheckHissu looks only at the UpdateList built above, so a required item without an
            // entry there passes.
            int result = CheckHissu();

            // A result of 1 means a required text box is empty and 2 means a required item of
            // another kind is empty; emptyKmkNm names that item for the message.
            if (result == 1)
            {
                FormManager.ShowMessage(emptyKmkNm + EnumTextAttribute.GetText(MessageKind.PRS00203), EnumTextAttribute.GetText(ArgumentMessage.CsvViewer), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else if (result == 2)
            {
                FormManager.ShowMessage(emptyKmkNm + EnumTextAttribute.GetText(MessageKind.PRS00204), EnumTextAttribute.GetText(ArgumentMessage.CsvViewer), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            else
            {
                try
                {
                    //Values保存用
                    Dictionary<string, string> updateInp = SetRow();

                    // Runs on the UI thread, so the form does not respond until the rows arrive.
                    List<string[]> csvList = Context.GetCsvData(updateInp, ConfirmApiNm);

                    // An empty result stops here with a message and leaves the form as it is,
                    // ready for another search.
                    if (!csvList.Any())
                    {
                        FormManager.ShowMessage("検索条件に合致する帳票データ" + EnumTextAttribute.GetText(MessageKind.PRS00009), EnumTextAttribute.GetText(ArgumentMessage.CsvViewer), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    string ctg = "";
                    // Both daily check API names share one file-name prefix; any API other than
                    // these three leaves the prefix empty.
                    if (string.Equals(ConfirmApiNm, APIName.DairyCheckApiNm) || string.Equals(ConfirmApiNm, APIName.DairyCheckFennenexApiNm))
                    {
                        ctg = Resources.FileNameDairyCheck;
                    }
                    else if (string.Equals(ConfirmApiNm, APIName.ProductRecordApiNm))
                    {
                        ctg = Resources.FileNameProduction;
                    }

                    // SetParam reset csvTitle during this click, so the prefix is added once;
                    // prefix P with values A,B gives PA,B.
                    csvTitle = ctg + csvTitle;

                    // The form is hidden while the viewer is open and shown again after it closes,
                    // or after an error in this block.
                    Hide();

                    // The "mode" key is set only when a combo shows one of the two daily check
                    // texts; other report types open the viewer in neither mode.
                    using (Fm_Main f = new Fm_Main(csvList, csvTitle, updateInp.ContainsKey("mode") ? updateInp["mode"] : ""))
                    {
                        f.ShowDialog();
                    }

                    Show();

                }
                catch (Exception ex)
                {
                    // GetCsvData, SetRow or the viewer may throw; the message is shown and logged,
                    // and the form comes back.
                    FormManager.ShowMessage(ex.Message, EnumTextAttribute.GetText(ArgumentMessage.CsvViewer), MessageBoxButtons.OK, MessageBoxIcon.Error);

                    Logger.WriteError(CallerInfo.New(), ex);

                    Show();
                }
            }
        }

        /// <summary>
        /// 必須チェックを行う
        /// </summary>
        private int CheckHissu()
        {
            // Items are checked in list order, and the first required item whose UpdateList value
            // is null decides the result.
            for (int i = 0; i <= Context.CsvViewerDispItems.Count - 1; i++)
            {
                // Only image-category items that show a control can be required, and HssFlg "1"
                // marks them as required.
                if (string.Equals(Context.CsvViewerDispItems[i].CtgrTyp, EnumTextAttribute.GetText( CtgrTyp.Image)))
                {
                    if (Context.CsvViewerDispItems[i].HyjFlg == HyjFlg.TextBoxOrComboBoxOrCalenderOrTextBoxDouble || Context.CsvViewerDispItems[i].HyjFlg == HyjFlg.TextBoxOrComboBoxOrCalender)
                    {
                        if (Context.CsvViewerDispItems[i].HssFlg == "1")
                        {
                            foreach (KeyValuePair<string, string> input in UpdateList)
                            {
                                // SetParam stores null for an empty text, so a blank text box or a
                                // combo on its blank entry counts as missing.
                                if (Context.CsvViewerDispItems[i].KshnColmnNm == input.Key && input.Value == null)
                                {
                                    emptyKmkNm = Context.CsvViewerDispItems[i].KmkLblNm;
                                    // Text boxes give 1 and every other control type gives 2;
                                    // buttonToOK_Click shows a different message for each.
                                    if (Context.CsvViewerDispItems[i].KmkTyp == EnumTextAttribute.GetText(KmkTyp.TextBox))
                                    {
                                        return 1;
                                    }
                                    else
                                    {
                                        return 2;
                                    }


                                }
                            }
                        }
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// 行データを作成する
        /// </summary>
        /// <returns></returns>
        private Dictionary<string, string> SetRow()
        {
            // Copies UpdateList into a new dictionary. The filter reads row while it is still the
            // empty starting dictionary, so no pair is dropped.
            Dictionary<string, string> row = new Dictionary<string, string>();
            if (UpdateList != null)
            {
                row = row.Concat(UpdateList.Where(pair => !row.ContainsKey(pair.Key))).ToDictionary(pair => pair.Key, pair => pair.Value);
            }

            return row;
        }

        /// <summary>
        /// パネルを受け取り、検索によりDBに書き込めるよう整形します。
        /// </summary>
        /// <param name="panel">Controlsが格納されたパネル</param>
        private void SetParam(CustomPanel panel)
        {
            //パラメータを初期化
            csvTitle = "";

            // Find with searchAllChildren false looks only at the panel's direct children, so
            // entries for the other panel are skipped. csvTitle is emptied on each call, so after
            // the two calls from buttonToOK_Click it holds only the parameter-panel texts.
            foreach (KeyValuePair<string, string> input in CheckInputList)
            {
                Control[] ctrl = panel.Controls.Find(input.Value, false);

                if (ctrl.Any())
                {
                    //コンボボックスの場合
                    if (ctrl[0].GetType().Equals(typeof(CustomComboBox)))
                    {
                        // The exact type is compared, so a subclass of CustomComboBox would fall
                        // through to the text branch.
                        CustomComboBox boxCtr = (ctrl[0] as CustomComboBox);
                        // An empty text stores null, which CheckHissu reports as a missing
                        // required value.
                        if (boxCtr.Text == "")
                        {
                            UpdateList.Add(input.Key, null);
                        }
                        else
                        {
                            // The stored value is the Code through ValueMember; the title uses the
                            // displayed Name. A combo still showing only its default item has no
                            // data source, so that item's Code is taken.
                            UpdateList.Add(input.Key, boxCtr.SelectedValue?.ToString() ?? (boxCtr.SelectedItem as ComboDispItem)?.Code);
                        }
                        // These two display texts add a mode entry, DATA or SUM, which
                        // buttonToOK_Click passes to Fm_Main.
                        if (boxCtr.Text == "日常点検(生データ)")
                        {
                            UpdateList.Add("mode", "DATA");
                        }

                        else if (boxCtr.Text == "日常点検(集計)")
                        {
                            UpdateList.Add("mode", "SUM");
                        }
                        // Texts are joined with commas in map order, so A then B gives A,B. An
                        // empty text after the first still adds a comma, as in A,,B.
                        if (!string.IsNullOrEmpty(csvTitle))
                        {
                            csvTitle += ",";
                        }
                        csvTitle += boxCtr.Text;
                    }
                    else
                    {
                        // Text boxes and pickers store their Text, or null when it is empty.
                        if (ctrl[0].Text == "")
                        {
                            UpdateList.Add(input.Key, null);
                        }
                        else
                        {
                            UpdateList.Add(input.Key, ctrl[0].Text);
                        }
                        if (!string.IsNullOrEmpty(csvTitle))
                        {
                            csvTitle += ",";
                        }
                        csvTitle += ctrl[0].Text;
                    }
                }
            }
        }

        /// <summary>
        /// リソースを破棄してもよいか確認し、リソースを破棄する
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose; base.Dispose then releases the
            // form and its child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        #region デザイナで追加したコントロールの初期化

        /// <summary>
        /// Stays null because InitializeComponent never creates it; the null check in Dispose
        /// allows for that.
        /// </summary>
        private IContainer components;
        private CustomTableLayoutPanel tableLayoutPanelOfControl;
        private CustomButton buttonToClose;
        private CustomButton btnSearch;
        /// <summary>
        /// Fills the space that the docked search panel and button row leave, and is emptied and
        /// rebuilt for each chosen report type.
        /// </summary>
        private CustomPanel panelParameterParent;
        //開いた時点で処理されるような検索条件の設定（例：器種、機種棚チェック）
        private CustomPanel panelSearchParam;

        #endregion

        /// <summary>
        /// デザイナによって生成されたコード
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FmDBLoader));
            tableLayoutPanelOfControl = new CustomTableLayoutPanel();
            buttonToClose = new CustomButton();
            btnSearch = new CustomButton();
            panelParameterParent = new CustomPanel();
            panelSearchParam = new CustomPanel();
            tableLayoutPanelOfControl.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanelOfControl
            //
            tableLayoutPanelOfControl.ColumnCount = 3;
            tableLayoutPanelOfControl.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanelOfControl.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 95F));
            tableLayoutPanelOfControl.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 95F));
            tableLayoutPanelOfControl.Controls.Add(buttonToClose, 1, 0);
            tableLayoutPanelOfControl.Controls.Add(btnSearch, 2, 0);
            tableLayoutPanelOfControl.Dock = DockStyle.Bottom;
            tableLayoutPanelOfControl.Location = new Point(0, 470);
            tableLayoutPanelOfControl.Margin = new Padding(0);
            tableLayoutPanelOfControl.Name = "tableLayoutPanelOfControl";
            tableLayoutPanelOfControl.RowCount = 1;
            tableLayoutPanelOfControl.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanelOfControl.Size = new Size(463, 35);
            tableLayoutPanelOfControl.TabIndex = 9;
            // 
            // buttonToClose
            // 
            buttonToClose.ButtonType = CustomButton.ButtonTypeKind.Back;
            buttonToClose.Cursor = Cursors.Hand;
            buttonToClose.Dock = DockStyle.Fill;
            buttonToClose.IsSelected = false;
            buttonToClose.IsSwitch = false;
            buttonToClose.Location = new Point(273, 0);
            buttonToClose.Margin = new Padding(0, 0, 5, 5);
            buttonToClose.Name = "buttonToClose";
            buttonToClose.Size = new Size(90, 30);
            buttonToClose.TabIndex = 3;
            buttonToClose.TabStop = false;
            buttonToClose.Text = "閉じる";
            buttonToClose.UseVisualStyleBackColor = true;
            buttonToClose.Click += buttonToClose_Click;
            // 
            // btnSearch
            // 
            btnSearch.ButtonType = CustomButton.ButtonTypeKind.Ok;
            btnSearch.Cursor = Cursors.Hand;
            btnSearch.Dock = DockStyle.Fill;
            btnSearch.IsSelected = false;
            btnSearch.IsSwitch = false;
            btnSearch.Location = new Point(368, 0);
            btnSearch.Margin = new Padding(0, 0, 5, 5);
            btnSearch.Name = "btnSearch";
            btnSearch.Size = new Size(90, 30);
            btnSearch.TabIndex = 4;
            btnSearch.TabStop = false;
            btnSearch.Text = "検索";
            btnSearch.UseVisualStyleBackColor = true;
            btnSearch.Click += buttonToOK_Click;
            // 
            // panelParameterParent
            //
            panelParameterParent.BorderColor = SystemColors.Control;
            panelParameterParent.Dock = DockStyle.Fill;
            panelParameterParent.Location = new Point(0, 68);
            panelParameterParent.Margin = new Padding(0);
            panelParameterParent.Name = "panelParameterParent";
            panelParameterParent.Size = new Size(463, 402);
            panelParameterParent.TabIndex = 11;
            // 
            // panelSearchParam
            //
            panelSearchParam.BorderColor = SystemColors.Control;
            panelSearchParam.Dock = DockStyle.Top;
            panelSearchParam.Location = new Point(0, 0);
            panelSearchParam.Margin = new Padding(0);
            panelSearchParam.Name = "panelSearchParam";
            panelSearchParam.Size = new Size(463, 68);
            panelSearchParam.TabIndex = 12;
            // 
            // FmDBLoader
            //
            ClientSize = new Size(463, 505);
            Controls.Add(panelParameterParent);
            Controls.Add(panelSearchParam);
            Controls.Add(tableLayoutPanelOfControl);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = ((Icon)(resources.GetObject("$this.Icon")));
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FmDBLoader";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "検索条件設定";
            Load += FmDBLoader_Load;
            tableLayoutPanelOfControl.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
