/*
 * Shows a histogram of the values in a HistoData object in an OxyPlot view, with a numeric box on
 * the right for the number of intervals. Load is the single rebuild path. It runs
 * CreateColumnData, which splits MinVal..MaxVal into DivCount inclusive intervals and stores each
 * as a "label,count" string in histColumns. SetDispColumns then blanks the labels that would not
 * fit the plot width, and GraphRedraw parses the strings into axes and columns. Resizing the form
 * reruns Load, as does any accepted count from Leave, ValueChanged or Enter. An accepted count is
 * written back into the HistoData object, and a right click without a drag opens a menu that
 * copies the chart as an image.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using OxyPlot;
using OxyPlot.Axes;
using OxyPlot.Series;
using OxyPlot.WindowsForms;
using Bravevio.Core.Forms.Contents;
using Bravevio.CsvViewer.Properties;

namespace Bravevio.CsvViewer.Forms.Contents.Histogram
{
    /// <summary>
    /// ヒストグラムクラス
    /// </summary>
    public partial class FmHistogram : FormBase
    {
        #region 【プライベート定義】
        /// <summary>基準位置X</summary>
        private int x;
        /// <summary>基準位置Y</summary>
        private int y;
        /// <summary>ヒストグラムデータ</summary>
        private HistoData histoData;
        /// <summary>ヒストグラムデータ(カラム)</summary>
        private List<string> histColumns;
        /// <summary>Leaveイベントフラグ</summary>
        private bool LeaveChecking;
        /// <summary>ValueChangedイベントフラグ</summary>
        private bool ChangeChecking;
        #endregion

        #region 【コンストラクタ】
        /// <summary>
        /// ヒストグラムクラスコンストラクタ
        /// </summary>
        /// <param name="hData"></param>
        public FmHistogram(HistoData hData)
        {
            // The HistoData object is kept by reference, so every accepted interval count is
            // written into the caller's instance.
            this.histoData = hData;
            this.InitializeComponent();
        }
        #endregion

        #region 【イベント】
        #region ●フォーム基本動作
        /// <summary>
        /// フォームロードイベント
        /// </summary>
        private void FmHistogram_Load(object sender, EventArgs e)
        {
            // Load is also called from SizeChanged and the three count handlers, so it clears both
            // guard flags before rebuilding.
            LeaveChecking = false;
            // Setting Value to a different number raises ValueChanged, which writes the same count
            // back and runs Load once more. A DivCount outside the box's range of 2 to the default
            // maximum of 100 makes the Value setter throw.
            ChangeChecking = false;
            // ヒストグラムデータ設定
            this.CreateColumnData();
            // 分割数初期表示
            this.nudDivCount.Value = this.histoData.DivCount;
            // ヒストグラム描画
            this.GraphRedraw();
        }

        /// <summary>
        /// フォームサイズ変更イベント
        /// </summary>
        private void FmHistogram_SizeChanged(object sender, EventArgs e)
        {
            // The label thinning in SetDispColumns depends on the plot's width, so a resize
            // rebuilds every interval and redraws.
            this.FmHistogram_Load(null, null);
        }

        /// <summary>
        /// フォームクローズイベント
        /// </summary>
        private void FmHistogram_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
        #endregion

        #region ●メニュー
        /// <summary>
        /// 画像としてコピーイベント
        /// </summary>
        private void Copy_Click(object sender, EventArgs e)
        {
            // The bitmap is exported at the plot control's current pixel size on a white
            // background.
            var pngExporter = new PngExporter { Width = this.pvHistogram.Width, Height = this.pvHistogram.Height, Background = OxyPlot.OxyColors.White };
            System.Drawing.Bitmap bitmap = pngExporter.ExportToBitmap(this.pvHistogram.Model);
            // Not disposed: under Mono the clipboard keeps this bitmap and reads it only when a
            // program asks for it.
            Clipboard.SetImage(bitmap);
        }
        #endregion

        #region ●グラフ
        /// <summary>
        /// グラフマウスダウンイベント
        /// </summary>
        private void pvGraph_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a right press records the point, which MouseUp compares against to tell a click
            // from a right-drag.
            if (e.Button != MouseButtons.Right)
            {
                return;
            }
            this.x = e.X;
            this.y = e.Y;
        }

        /// <summary>
        /// グラフマウスアップイベント
        /// </summary>
        private void pvGraph_MouseUP(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
            {
                return;
            }
            // A pointer that moved between press and release means a drag on the plot, so the menu
            // is hidden instead of shown.
            if (this.x != e.X || this.y != e.Y)
            {
                this.customContextMenuStrip1.Hide();
                return;
            }
            // The menu opens at the screen cursor, because e.X and e.Y are relative to the plot.
            this.customContextMenuStrip1.Show(Cursor.Position);
        }
        #endregion

        #region ●その他
        /// <summary>
        /// 分割数変更イベント
        /// </summary>
        private void nudDivCount_Leave(object sender, EventArgs e)
        {
            // Leave and ValueChanged each raise their own flag first and quit when the other's
            // flag is up. A handler raised while the other is still running, such as during the
            // warning box or the Focus call, therefore does no second check or redraw.
            LeaveChecking = true;
            NumericUpDown nud = (NumericUpDown)sender;
            // ValueChangedイベントが走っている場合は処理しない
            if (ChangeChecking)
            {
                LeaveChecking = false;
                return;
            }
            // 入力チェック
            int val = 0;
            // The check reads the typed Text, which can differ from Value before the box commits
            // it, and val serves only for the test. Empty text, "abc", "1" or "150" all warn.
            if (string.IsNullOrEmpty(nud.Text)
                || !int.TryParse(nud.Text, out val)
                || val < 2 || val > 100)
            {
                MessageBox.Show("[分割数]" + Resources.MsgIntRangeError, Resources.Msg_Title_Warn, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // Focus returns to the box, and DivCount and the chart keep their previous values.
                nud.Focus();
                LeaveChecking = false;
                return;
            }
            LeaveChecking = false;
            this.histoData.DivCount = (int)nud.Value;
            //ヒストグラム描画
            this.FmHistogram_Load(null, null);
        }

        /// <summary>
        /// 分割数値変更イベント
        /// </summary>
        private void nudDivCount_ValueChanged(object sender, EventArgs e)
        {
            // Mirrors the Leave handler with the roles of the two flags swapped.
            ChangeChecking = true;
            int val = 0;
            NumericUpDown nud = (NumericUpDown)sender;

            // Leaveイベントが走っている場合は処理しない
            if (LeaveChecking)
            {
                ChangeChecking = false;
                return;
            }
            // 入力チェック
            if (string.IsNullOrEmpty(nud.Text)
                || !int.TryParse(nud.Text, out val)
                || val < 2 || val > 100)
            {
                MessageBox.Show("[分割数]" + Resources.MsgIntRangeError, Resources.Msg_Title_Warn, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                nud.Focus();
                ChangeChecking = false;
                return;
            }
            ChangeChecking = false;
            this.histoData.DivCount = (int)nud.Value;
            //ヒストグラム描画
            this.FmHistogram_Load(null, null);
        }

        /// <summary>
        /// 分割数Enter押下イベント
        /// </summary>
        private void nudDivCount_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only Enter triggers the check, and this path sets neither guard flag.
            if (e.KeyChar != '\r')
            {
                return;
            }
            // 入力チェック
            int val = 0;
            NumericUpDown nud = (NumericUpDown)sender;
            if (string.IsNullOrEmpty(nud.Text)
                || !int.TryParse(nud.Text, out val)
                || val < 2 || val > 100)
            {
                MessageBox.Show("[分割数]" + Resources.MsgIntRangeError, Resources.Msg_Title_Warn, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                nud.Focus();
                return;
            }
            this.histoData.DivCount = (int)nud.Value;
            //ヒストグラム描画
            this.FmHistogram_Load(null, null);
        }
        #endregion
        #endregion

        #region 【プライベートメソッド】
        /// <summary>
        /// 最小値・区間数から少数部の有効桁ビット数を算出
        /// 例)区間に分けた時に20.2356、20.7964となる場合、4桁までを最大トータル桁数とし
        /// （少数部のゼロになる部分は除外する）、
        /// 上記の場合は20.2356と20.7964になるので、3桁を最大桁数と定義（小数点以下は4桁）
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        private int GetPrecision(decimal val)
        {
            // A decimal keeps its scale in ToString, so trailing zeros are cut first. For example,
            // 2.500 gives "2.5", which is 1 digit. A whole number such as 20 has no '.' and
            // returns 0, even though trimming turns it into "2". The invariant culture keeps the
            // separator a '.' whatever the user's culture.
            string strVal = val.ToString(System.Globalization.CultureInfo.InvariantCulture).TrimEnd('0');
            // For example, 0.125 gives pos 1 and a result of 3, and -3.10 becomes "-3.1" and gives
            // 1.
            int pos = strVal.IndexOf('.');
            if (pos == -1)
            {
                return 0;
            }
            else
            {
                return strVal.Substring(pos + 1).Length;
            }
        }

        /// <summary>
        /// 少数桁あふれを避けるため、区間の最小値に増加する1桁単位の値を算出
        /// </summary>
        /// <param name="values"></param>
        /// <returns></returns>
        private decimal GetLowerIncrement(List<decimal> values)
        {
            // Starts from the decimal places of the interval width, capped to match the rounding
            // that CreateColumnData applies to that width. It is then raised to the most places of
            // any in-range value, which are not capped.
            int maxPos = GetPrecision((histoData.MaxVal - histoData.MinVal) / (decimal)histoData.DivCount);
            // 最大桁は3桁固定
            if (maxPos > 3)
            {
                maxPos = 3;
            }
            // 値ごとに小数部の最大桁数を求める
            int pos;
            foreach (decimal val in values)
            {
                pos = GetPrecision(val);
                if (maxPos < pos)
                {
                    maxPos = pos;
                }

            }
            // The result is one unit in the last kept place: maxPos 1 gives 0.1 and maxPos 3 gives
            // 0.001. It is computed in double and then converted to decimal.
            return (decimal)(1 / Math.Pow(10, maxPos));
        }

        /// <summary>
        /// ヒストグラムデータ設定
        /// </summary>
        private void CreateColumnData()
        {
            // The list is rebuilt on every call, which also discards the label blanking from the
            // previous SetDispColumns run.
            histColumns = new List<string>();
            // 区間区切りに伴い微増幅する値を桁計算で導出
            decimal lowerIncrement = GetLowerIncrement(histoData.Values.Where(x => x >= histoData.MinVal && x <= histoData.MaxVal).ToList());
            // 区間の始めの値
            decimal lower = histoData.MinVal;
            // 区間の区切り幅
            decimal range = (histoData.MaxVal - histoData.MinVal) / (decimal)histoData.DivCount;
            // 区間桁リミットチェック
            if (GetPrecision(range) > 3)
            {
                // For example, 0 to 10 in 3 intervals gives 3.333... to 28 places, which becomes
                // 3.333.
                range = Math.Round(range, 3, MidpointRounding.AwayFromZero);
            }
            // 区間の終わりの値
            decimal upper = lower; 
            // Upper bounds step from MinVal by range, independent of lowerIncrement. For example,
            // 0 to 10 in 4 intervals with whole-number values gives a range of 2.5 and an
            // increment of 0.1, so the intervals are 0～2.5, 2.6～5.0, 5.1～7.5 and 7.6～10.
            for (int i = 1; i <= histoData.DivCount; i++)
            {
                if (i == histoData.DivCount)
                {
                    // Setting the last bound to MaxVal itself keeps any rounding of range from
                    // leaving the maximum outside the final interval.
                    upper = histoData.MaxVal;
                }
                else
                {
                    upper = upper + range;
                }
                // Each entry is "lower\r\n～\r\nupper,count". SetDispColumns cuts at the first
                // "\r\n" and GraphRedraw splits at the last ',', since a bound can hold a decimal
                // comma, so both rely on this shape. Both bounds are inclusive.
                histColumns.Add($"{lower.ToString()}\r\n～\r\n{upper.ToString()}," +
                                $"{histoData.Values.Where(x => x >= lower && x <= upper).Count().ToString()}");
                // The next interval starts one increment above this upper bound, so a value equal
                // to the bound is counted only in this interval.
                lower = upper + lowerIncrement;
            }
            this.SetDispColumns();
        }

        /// <summary>
        /// コンポーネントの幅に合わせて、
        /// グラフで表示する区間の表示間隔を決定する(先頭を表示するようにする)。
        /// </summary>
        private void SetDispColumns()
        {
            // ヒストグラムのコンポーネントの幅を取得
            int width = this.pvHistogram.Width;
            // 最大文字列の長さを算出
            int clmWidth = 0;
            List<string> columns = new List<string>();
            foreach (string hc in histColumns)
            {
                // Only the lower bound, up to the first "\r\n", is measured.
                columns.Add(hc.Substring(0, hc.IndexOf("\r\n")));
            }
            // Each character is estimated at 8 pixels, plus 8 pixels of spacing, so a longest
            // lower bound of "12.345" gives 56.
            clmWidth = (columns.Max(x => x.Length) * 8) + 8;
            // 可能列数がリミットを超えているか
            int max = width / clmWidth;
            if (max < 1)
            {
                max = 1;
            }
            int mod = 0;
            // For example, 20 intervals, a plot 554 pixels wide and a 56-pixel column give max 9
            // and mod 3, so labels stay on intervals 1, 4, 7, ..., 19.
            if(max < this.histColumns.Count)
            {
                // max数で割り、不足分を補えるのであればそれを最適値とし、補えないのであれば
                // 1つ加算する
                mod = (int)Math.Ceiling((decimal)this.histColumns.Count / (decimal)max);
                // A blanked entry keeps only ",count", so GraphRedraw reads an empty category
                // label but the same count.
                for (int i = 1; i <= this.histColumns.Count; i++)
                {
                    // The 1st, (1 + mod)th, ... labels are kept, so the first range is always named.
                    if((i - 1) % mod == 0)
                    {
                        continue;
                    }
                    else
                    {
                        // 最初は・も含めて消していたが、後ろに補てんされてしまうので・は残すように設定を変更
                        this.histColumns[i-1] = this.histColumns[i-1].Substring(this.histColumns[i - 1].LastIndexOf(","));
                    }
                }
            }
        }

        /// <summary>
        /// ヒストグラムを描画する。
        /// </summary>
        public void GraphRedraw()
        {
            // カテゴリー設定
            List<string> histHeaders = new List<string>();
            // 値設定
            List<double> histVals = new List<double>();
            // histColumns must already have been built by CreateColumnData.
            foreach (string hc in histColumns)
            {
                // Splitting at the last comma keeps any comma inside the bounds in the label.
                histHeaders.Add(hc.Substring(0, hc.LastIndexOf(",")));
                // The count text was produced from an int, so it parses as a whole number.
                histVals.Add(double.Parse(hc.Substring(hc.LastIndexOf(",") + 1)));
            }

            PlotModel pModel = new PlotModel()
            {
                Title = this.histoData.Title,
                PlotAreaBackground = OxyColors.White,
            };
            // Setting Maximum to 1.2 times the tallest column leaves headroom above the bars.
            pModel.Axes.Add(new LinearAxis
                {
                    Position = AxisPosition.Left,
                    MajorGridlineStyle = LineStyle.Solid,
                    Maximum = histVals.Max()*1.2,
                });
            pModel.Axes.Add(new CategoryAxis
                {
                    ItemsSource = histHeaders,
                    Position = AxisPosition.Bottom,
                });
            // A category index of -1 lets each column take its position in the list, which lines
            // it up with histHeaders.
            ColumnSeries column = new ColumnSeries
            {
                ItemsSource = histVals.Select(i => new ColumnItem(i, -1))
            };
            pModel.Series.Add(column);

            // Each redraw replaces the whole model, so no columns from an earlier count remain.
            this.pvHistogram.Model = pModel;
            // グラフ破損防止
            pModel.InvalidatePlot(true);
        }
        #endregion
    }
}
