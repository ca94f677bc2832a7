/*
 * Draws chart data from a list of string rows with OxyPlot as a line, pie or column chart, in one
 * of four plot views docked on top of each other. FileMode, GraphMode and GraphData are public and
 * are read when the form loads. FmGraph_Load resets the Y-axis state and the radio caption, then
 * calls GraphRedraw, which picks the visible panel and the target view and passes control to
 * DrawLine, DrawCircle or DrawBar. Each draw builds a new PlotModel in _pModel, and the copy menu
 * exports that model to the clipboard as a bitmap. The nudScope handlers and the sum/count radio
 * buttons validate the user's input and call GraphRedraw again.
 */
using Bravevio.Core.Data;
using Bravevio.Core.Logging;
using Bravevio.CsvViewer.Forms.Contents.Main;
using Bravevio.CsvViewer.Properties;
using OxyPlot;
using OxyPlot.Axes;
using OxyPlot.Series;
using OxyPlot.WindowsForms;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Bravevio.CsvViewer.Forms.Contents.Graph
{
    public partial class FmGraph : Bravevio.Core.Forms.Contents.FormBase
    {
        /// <summary>
        /// Holds an InputFileType value as a plain int, so each switch casts the enum members to
        /// int to compare them.
        /// </summary>
        public int FileMode;
        public GraphType GraphMode;
        /// <summary>
        /// Y-axis range from the last SetLineYAxisScope call, before the user scale is applied;
        /// graphMid is the centre that scaling zooms around. MaxValue, MinValue and 0 mean that no
        /// range has been computed yet.
        /// </summary>
        private double graphMax;
        private double graphMin;
        private double graphMid;
        /// <summary>
        /// Caption of the sum radio button; DrawBar and DrawCircle also add it to the chart title
        /// when sum is selected.
        /// </summary>
        private string rdoSumText;
        /// <summary>
        /// Changes the line chart only: where the legend sits, how the gridlines look, and which
        /// converter builds the date labels for the X axis.
        /// </summary>
        private bool IsFennenex;
        /// <summary>
        /// Where the right button went down on pvGraph, compared on release to tell a click from a
        /// drag.
        /// </summary>
        private Int32 x;
        private Int32 y;
        /// <summary>
        /// Guards between nudScope_Leave and nudScope_ValueChanged: each handler sets its own flag
        /// while it validates, and the other handler returns at once if it sees that flag set, so
        /// one edit doesn't produce two warnings or two redraws.
        /// </summary>
        private Boolean LeaveChecking = false;
        private Boolean ChangeChecking = false;
        /// <summary>
        /// The model drawn last; every Draw method replaces it, and Copy_Click exports whatever it
        /// holds at that moment.
        /// </summary>
        private PlotModel _pModel = new PlotModel();
        /// <summary>
        /// Row 0 is a header whose first cell is the chart or component title and whose other cells
        /// are labels. Rows from 1 on are series with their name in column 0. For inventory charts,
        /// column 1 holds the sum and column 2 the count.
        /// </summary>
        public List<List<String>> GraphData = new List<List<String>>();

        /// <summary>
        /// コンストラクター
        /// </summary>
        public FmGraph(bool _isFennenex)
        {
            InitializeComponent();

            IsFennenex = _isFennenex;
        }

        /// <summary>
        /// This method is for this form load event handler
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">eventargs</param>
        private void FmGraph_Load(object sender, EventArgs e)
        {
            // Both flags start cleared, so neither nudScope handler skips its first check.
            this.LeaveChecking = false;
            this.ChangeChecking = false;

            // Sentinel values meaning no Y range has been computed yet; SetLineYAxisScope
            // overwrites them.
            this.graphMax = double.MaxValue;
            this.graphMin = double.MinValue;
            this.graphMid = 0;

            // Sum is the default measure for inventory and pallet charts.
            this.rdoSum.Checked = true;
            this.rdoCnt.Checked = false;

            // The inventory and pallet modes only change the caption of the sum radio button. For
            // other modes it is blank, but those modes never show that panel.
            switch (FileMode)
            {
                case (int)InputFileType.ZaikoShuzai:
                case (int)InputFileType.ZaikoFuku:
                case (int)InputFileType.ZaikoHanSeihin:
                case (int)InputFileType.ZaikoBuhin:
                case (int)InputFileType.ZaikoJikougu:
                    this.rdoSumText = Bravevio.CsvViewer.Properties.Resources.ColNmSum;
                    break;
                case (int)InputFileType.Pallet:
                    this.rdoSumText = Bravevio.CsvViewer.Properties.Resources.ColNmPalletSum;
                    break;
                default:
                    this.rdoSumText = "";
                    break;
            }
            this.rdoSum.Text = this.rdoSumText;

            // The first draw uses the default scale of 1, which matches the control's designer
            // value of 1.0.
            GraphRedraw();
        }

        /// <summary>
        /// This method is for drawing graph
        /// </summary>
        /// <param name="scope">scope appointed by user</param>
        public void GraphRedraw(double scope = 1)
        {
            // Exactly one parent panel ends up visible, because all of them are docked Fill in the
            // same container. Inventory and pallet files always show the zaiko panel, even for a
            // line graph. In that case both the line panel and the zaiko panel are visible and the
            // one in front wins.
            this.panelLineParent.Visible = this.GraphMode == GraphType.Line;
            // The Y-scale box beside the chart makes sense only for the line chart, so it follows
            // the line panel's visibility.
            this.panelRightInfo.Visible = this.panelLineParent.Visible;
            Boolean isZaiko = false;
            // Set to one of the designer views before anything is drawn on it.
            PlotView _pView = null;

            // Inventory and pallet file types route pie and bar drawing to pvZaiko, which has the
            // sum/count radio strip above it.
            switch (FileMode)
            {
                case (int)InputFileType.ZaikoShuzai:
                case (int)InputFileType.ZaikoFuku:
                case (int)InputFileType.ZaikoHanSeihin:
                case (int)InputFileType.ZaikoBuhin:
                case (int)InputFileType.ZaikoJikougu:
                case (int)InputFileType.Pallet:
                    isZaiko = true;
                    _pView = this.pvZaiko;
                    break;
            }
            this.panelCircleParent.Visible = this.GraphMode == GraphType.Circle && !isZaiko;
            this.panelBarParent.Visible = this.GraphMode == GraphType.Bar && !isZaiko;
            this.panelZaikoParent.Visible = isZaiko;

            // The line chart ignores _pView and always draws into pvGraph.
            if (GraphMode == GraphType.Line)
            {
                DrawLine(scope);
            }
            else if (GraphMode == GraphType.Circle)
            {
                // Pie charts for other file types use pvCircle. For inventory files, _pView still
                // points at pvZaiko from the switch above.
                if (!isZaiko)
                {
                    _pView = this.pvCircle;
                }
                DrawCircle(_pView, isZaiko);
            }
            else if (GraphMode == GraphType.Bar)
            {
                if (!isZaiko)
                {
                    _pView = this.pvBar;
                }
                DrawBar(_pView, isZaiko);
            }
        }

        /// <summary>
        /// This method is for drawing bar
        /// </summary>
        /// <param name="pv">draw targed plot</param>
        /// <param name="isZaiko">is zaiko?</param>
        private void DrawBar(PlotView pv, Boolean isZaiko)
        {
            // The controller is detached first and replaced further down, after the null check.
            pv.Controller = null;
            // Without data the bar and inventory panels are hidden, so an empty view is not left
            // on screen.
            if (GraphData == null)
            {
                this.panelBarParent.Visible = false;
                this.panelZaikoParent.Visible = false;
                return;
            }

            //装飾品の処理
            List<String> _gd = new List<string>(GraphData[0]);
            // A fresh model each time, so series and axes from an earlier draw are not stacked
            // onto this one.
            _pModel = new PlotModel
            {
                //コンポーネント名を取得し、表示する
                Title = _gd[0],
                TextColor = OxyColors.Black,
                PlotAreaBackground = OxyColors.White
            };
            // The title gets the selected measure appended, for example "Title_" plus the sum
            // caption or the count caption.
            if (isZaiko == true)
            {
                var temp = this.rdoSum.Checked ? "_" + rdoSumText : "_" + Bravevio.CsvViewer.Properties.Resources.ColNmCnt;
                this._pModel.Title += temp;
            }
            // Left-button press is unbound, so a left click no longer shows the tracker;
            // HoverSnapTrack shows the value of the nearest point while the mouse is over the
            // plot.
            var pc = new PlotController();
            pc.UnbindMouseDown(OxyMouseButton.Left);
            pc.BindMouseEnter(PlotCommands.HoverSnapTrack);
            pv.Controller = pc;

            _pModel.Padding = new OxyThickness(15, 15, 15, 15);//全方向に間を開ける

            //現在のコンポーネントに発見された回数を見るための辞書型
            Dictionary<String, Double> dikBar = new Dictionary<string, double>();
            // Inventory: one bar per distinct key in column 0 of the rows from 1 on, and the first
            // row with a given key wins. The value comes from column 1 (sum) or column 2 (count);
            // Double.Parse throws if that cell is not a number.
            if (isZaiko == true)
            {
                foreach (List<String> line in GraphData.Skip(1))
                {
                    Double _rate = 0;
                    if (!dikBar.ContainsKey(line[0])) //まだリストにないなら追加する
                    {
                        _rate = this.rdoSum.Checked ? Double.Parse(line[1]) : Double.Parse(line[2]);
                        dikBar.Add(line[0], _rate);
                    }
                }
            }
            else
            {
                // Other files: counts how often each distinct non-empty cell occurs in the header
                // after the title. For example, "A","B","A","" gives A=2 and B=1.
                foreach (String line in _gd.Skip(1))//一行目（１列目）は不要なので省く
                {
                    if (!string.IsNullOrEmpty(line))
                    {
                        if (!dikBar.ContainsKey(line)) //まだリストにないなら追加する
                        {
                            dikBar.Add(line, _gd.Where(x => x.Equals(line)).Count());
                        }
                    }
                }
            }

            // Splits the dictionary into two lists by index, so category label i pairs with column
            // value i. The Y maximum is set to 1.2 times the largest value, for example 5 gives 6,
            // which leaves room above the tallest column.
            List<String> containers = new List<String>();
            List<Double> cntList = new List<Double>();

            foreach (KeyValuePair<String, Double> item in dikBar)
            {
                containers.Add(item.Key);
                cntList.Add(item.Value);
            }

            //バーグラフのY軸を設定する処理
            // With no bars the axis keeps its automatic range (NaN).
            _pModel.Axes.Add(new LinearAxis { Position = AxisPosition.Left, MajorGridlineStyle = LineStyle.Automatic, Maximum = cntList.Any() ? cntList.Max() * (1.2) : double.NaN });

            _pModel.Axes.Add(new CategoryAxis { Position = AxisPosition.Bottom, ItemsSource = containers });

            var barseries = new ColumnSeries
            {
                ItemsSource = cntList.Select(i => new ColumnItem(i)),
            };
            _pModel.Series.Add(barseries);

            // InvalidatePlot(true) makes OxyPlot reread the ItemsSource data instead of only
            // repainting.
            pv.Model = _pModel;
            this._pModel.InvalidatePlot(true);
        }

        /// <summary>
        /// This method is for drawing circle
        /// </summary>
        /// <param name="pv">draw targed plot</param>
        /// <param name="isZaiko">is zaiko?</param>
        private void DrawCircle(PlotView pv, Boolean isZaiko)
        {
            // Same null handling as DrawBar, applied to the pie and inventory panels.
            if (GraphData == null)
            {
                this.panelCircleParent.Visible = false;
                this.panelZaikoParent.Visible = false;
                return;
            }

            //コンポーネント名を取得し、表示する
            List<String> _gd = new List<string>(GraphData[0]);
            _pModel = new PlotModel
            {
                Title = _gd[0]
            };
            if (isZaiko == true)
            {
                var temp = this.rdoSum.Checked ? "_" + rdoSumText : "_" + Bravevio.CsvViewer.Properties.Resources.ColNmCnt;
                this._pModel.Title += temp;
            }
            var pc = new PlotController();
            pc.UnbindMouseDown(OxyMouseButton.Left);
            pc.BindMouseEnter(PlotCommands.HoverSnapTrack);
            pv.Controller = pc;
            _pModel.Padding = new OxyThickness(15, 15, 15, 15);//全方向に間を開ける

            // The slices cover a full 360-degree circle at 0.8 of the available diameter, with
            // labels halfway along each slice's radius.
            var circle = new PieSeries
            {
                StrokeThickness = 2.0,
                InsideLabelPosition = 0.5,
                AngleSpan = 360,
                StartAngle = 270,
                Diameter = 0.8
            };

            //現在のコンポーネントに発見された回数を見るための辞書型
            Dictionary<String, Double> dik = new Dictionary<string, double>();
            // Collects data the same way as DrawBar: one value per key for inventory rows,
            // otherwise the number of times each header cell occurs.
            if (isZaiko == true)
            {
                foreach (List<String> line in GraphData.Skip(1))
                {
                    Double _rate = 0;
                    if (!dik.ContainsKey(line[0])) //まだリストにないなら追加する
                    {
                        _rate = this.rdoSum.Checked ? Double.Parse(line[1]) : Double.Parse(line[2]);
                        dik.Add(line[0], _rate);
                    }
                }
            }
            else
            {
                foreach (String line in _gd.Skip(1))//一行目（１列目）は不要なので省く
                {
                    if (!string.IsNullOrEmpty(line))
                    {
                        if (!dik.ContainsKey(line)) //まだリストにないなら追加する
                        {
                            dik.Add(line, _gd.Where(x => x.Equals(line)).Count());
                        }
                    }
                }
            }

            // Each key becomes one slice, whose angle is its value's share of the total of all
            // values.
            foreach (KeyValuePair<String, double> item in dik)
            {
                //sections
                circle.Slices.Add(new PieSlice(item.Key, item.Value));
            }

            _pModel.Series.Add(circle);

            pv.Model = _pModel;
            this._pModel.InvalidatePlot(true);
        }

        /// <summary>
        /// This method is for drawing line
        /// </summary>
        /// <param name="scope">scope appointed by user</param>
        private void DrawLine(double scope = 1)
        {
            // Without data the line panel and its scale box are hidden.
            if (GraphData == null)
            {
                this.panelLineParent.Visible = false;
                this.panelRightInfo.Visible = false;
                return;
            }
            // When the caller's scale differs from the control, the control is updated and the
            // stored range is reset. Assigning Value raises nudScope_ValueChanged, which can call
            // GraphRedraw again; on that call the values already match, so this block is not
            // entered a second time. The decimal cast must stay within the control's 0.1 to 10
            // range.
            if ((double)this.nudScope.Value != scope)
            {
                this.nudScope.Value = (decimal)scope;
                this.graphMax = double.MaxValue;
                this.graphMin = double.MinValue;
                this.graphMid = 0;
            }

            var pc = new PlotController();
            pc.UnbindMouseDown(OxyMouseButton.Left);
            pc.BindMouseEnter(PlotCommands.HoverSnapTrack);
            this.pvGraph.Controller = pc;

            // With IsFennenex the legend sits below the plot, otherwise at the top left; it is
            // placed outside the plot area in both cases.
            var pos = IsFennenex ? LegendPosition.BottomCenter : LegendPosition.TopLeft;
            _pModel = new PlotModel
            {
                LegendPosition = pos,
                LegendPlacement = LegendPlacement.Outside,
                LegendOrientation = LegendOrientation.Horizontal,
                LegendPadding = 0,
                LegendFontSize = 10,

                TextColor = OxyColors.Black,
                PlotAreaBackground = OxyColors.White
            };
            // The extra bottom padding leaves room for the multi-line date labels.
            _pModel.Padding = new OxyThickness(8, 8, 16, 8);

            if (GraphData == null)
            {
                this._pModel.Series.Clear();

                this.pvGraph.Model = _pModel;
                this._pModel.InvalidatePlot(true);
                return;
            }

            // Only daily checks and production records treat the header row as date-time labels.
            // Every other mode keeps plain numeric X positions.
            switch (FileMode)
            {
                case (int)InputFileType.DairyCheck:
                case (int)InputFileType.ProductRecord:
                    CreateLineCommon(scope, true);
                    break;
               default:
                    CreateLineCommon(scope);
                    break;
            }

            // Assigned only after CreateLineCommon has filled the model, then invalidated so the
            // new series and axes are read.
            this.pvGraph.Model = _pModel;
            this._pModel.InvalidatePlot(true);
        }

        /// <summary>
        /// Builds the X axis (numeric positions, optionally labelled from the header), a Y axis,
        /// and one LineSeries per data row, then fits the Y range to every value that parsed.
        /// </summary>
        private void CreateLineCommon(double scope, Boolean isXDate = false)
        {
            LinearAxis linearXAxis;
            // With IsFennenex there are no X gridlines and OxyPlot picks the steps; otherwise a
            // major line every 5 points and a minor line every 1.
            if (this.IsFennenex)
            {
                linearXAxis = new LinearAxis { 
                    Position = AxisPosition.Bottom, 
                    MinorGridlineStyle = LineStyle.None, 
                    MajorGridlineStyle = LineStyle.None 
                };
            }
            else
            {
                linearXAxis = new LinearAxis
                {
                    Position = AxisPosition.Bottom,
                    MajorStep = 5,
                    MinorStep = 1,
                    MinorGridlineStyle = LineStyle.Dot,
                    MinorGridlineColor = OxyColors.Gray,
                    MajorGridlineStyle = LineStyle.Dot,
                    MajorGridlineColor = OxyColors.Black
                };
            }
            // Date labels force a step of 1 so each column gets its own tick. The formatter maps
            // X=i to xTitle[i-1], so X=3 shows the third header label after the title cell;
            // positions outside 1..Count show nothing.
            if (isXDate != false)
            {
                linearXAxis.MajorStep = 1;
                linearXAxis.MinorStep = 1;
                List<String> xTitle;
                if (IsFennenex)
                {
                    xTitle = ConvertXLabelFennenex(GraphData[0].Skip(1).ToList());
                }
                else
                {
                    xTitle = ConvertXLabel(GraphData[0].Skip(1).ToList());
                }
                linearXAxis.LabelFormatter = (x) => (x >= 1 && x <= xTitle.Count) ? xTitle[(Int32)x - 1] : "";
            }
            _pModel.Axes.Add(linearXAxis);

            // Under IsFennenex the minor Y gridlines are hidden and white; the major lines are
            // dotted black in both cases.
            var minorStyle = IsFennenex ? LineStyle.None : LineStyle.Dot;
            var minorColor = IsFennenex ? OxyColors.White : OxyColors.Gray;
            var majorStyle = LineStyle.Dot;
            var majorColor = OxyColors.Black;

            var linearYAxis = new LinearAxis
            {
                Position = AxisPosition.Left,
                Title = "入力値",
                MinorGridlineStyle = minorStyle,
                MinorGridlineColor = minorColor,
                MajorGridlineStyle = majorStyle,
                MajorGridlineColor = majorColor
            };
            _pModel.Axes.Add(linearYAxis);

            // Data rows only; the header row was used for the title and labels.
            List<List<string>> corList = GraphData.Skip(1).ToList();
            var lineSeries = new LineSeries();
            // Kept across all series, so the Y range covers every line. If no cell parses, min
            // stays greater than max.
            double min = double.MaxValue;
            double max = double.MinValue;
            foreach (List<string> list in corList)
            {
                // 2. 系列データの作成
                lineSeries = new LineSeries
                {
                    CanTrackerInterpolatePoints = false,
                    TrackerFormatString = "{Y}",
                    RenderInLegend = true,
                    Title = list[0]//系統名を取得し、タイトルに表示する
                };
                lineSeries.MarkerType = MarkerType.Circle;
                // Column 0 holds the series name, so values start at index 1. That keeps the X
                // value equal to the label index used by the formatter. Empty and non-numeric
                // cells are skipped and leave gaps.
                for (int i = 1; i < list.Count; i++)
                {
                    if (Double.TryParse(list[i], out var value))
                    {
                        lineSeries.Points.Add(new DataPoint(i, value));
                        min = min > value ? value : min;
                        max = max < value ? value : max;
                    }
                }
                _pModel.Series.Add(lineSeries);
            }
            // Runs after every series is added, once the overall min and max are known.
            SetLineYAxisScope(min, max, linearYAxis, scope);
        }

        /// <summary>
        /// Each header must be "date time" with a single space. The first label gets its time plus
        /// the year and date; later labels get their time, and the backward loop then adds the date
        /// only where it differs from the previous column's date. For headers "D1 T1","D1 T2","D2
        /// T1" this gives T1 with D1, then T2 with no date, then T3 with D2.
        /// </summary>
        private List<String> ConvertXLabelFennenex(List<String> source)
        {
            List<String> dates = new List<string>();
            List<String> result = new List<string>();
            foreach (var item in source)
            {
                var temp = item.Split(' ').ToList();
                // One malformed header makes the whole list fall back to the raw header text, so
                // partly converted labels are never mixed in.
                if (temp.Count() != 2) return source;
                if (!DateTime.TryParse(temp[0], out DateTime date)) return source;
                if (!string.IsNullOrEmpty(temp[1]))
                {
                    if (result.Any()) result.Add(temp[1] + "\n");
                    else result.Add(temp[1] + "\n" + date.ToString("yyyy\nM/d"));
                }
                dates.Add(date.ToString("yyyy\nM/d"));
            }
            // When every time part is empty, each label is just the year and date.
            if (!result.Any()) return dates;
            for (int i = result.Count() - 1; i > 0; i--)
            {
                if (string.Equals(dates[i], dates[i - 1]))
                {
                    dates[i] = "";
                }
                if (!string.IsNullOrEmpty(dates[i]))
                {
                    result[i] = "  " + result[i] + dates[i];
                }
            }
            // Label 0 already contains its date from the first pass, so it only gets the same
            // two-space indent as the others.
            result[0] = "  " + result[0];
            return result;
        }

        /// <summary>
        /// Turns each "date time" header into three lines: year, month/day and the time text as
        /// given. Any header that doesn't split into two parts, or whose date doesn't parse,
        /// returns the original list unchanged.
        /// </summary>
        private List<String> ConvertXLabel(List<String> source)
        {
            List<String> result = new List<String>();
            foreach (var item in source)
            {
                var temp = item.Split(' ');
                if (temp.Count() != 2) return source;
                var date = temp[0];
                var time = temp[1];
                DateTime t;
                if (DateTime.TryParse(date, out t))
                {
                    result.Add(t.ToString("yyyy\r\nM/d") + "\r\n" + time);
                }
                else return source;
            }
            return result;
        }

        /// <summary>
        /// This method is for settin Y axis scope
        /// </summary>
        /// <param name="min"></param>
        /// <param name="max"></param>
        /// <param name="linerYAxis"></param>
        /// <param name="scope"></param>
        private void SetLineYAxisScope(double min, double max, LinearAxis linerYAxis, double scope)
        {
            // With no points at all, min and max are still the double sentinels; the axis then
            // keeps its automatic range.
            if (min > max)
            {
                return;
            }
            // When every value is equal, the axis is scaled by 10% around that value instead of
            // padded by the range: 5 gives about 4.55 to 5.5, -5 gives -5.5 to about -4.55, and 0
            // gives -1 to 1.
            if (max.Equals(min))
            {
                linerYAxis.Maximum = max == 0 ? 1 : Math.Max(max * 1.1, max / 1.1);
                linerYAxis.Minimum = min == 0 ? -1 : Math.Min(min * 1.1, min / 1.1);
            }
            else
            {
                // Adds 10% of the range on each side: min 0 and max 10 give -1 to 11.
                linerYAxis.Maximum = max + (max - min) / 10;
                linerYAxis.Minimum = min - (max - min) / 10;
            }
            // Stores the unscaled range so the scale step below zooms around its centre.
            this.graphMax = linerYAxis.Maximum;
            this.graphMin = linerYAxis.Minimum;
            this.graphMid = (graphMax - graphMin) / 2 + graphMin;
            // Divides the half-height by the scale around the centre. Continuing the example:
            // centre 5, half-height 6; scale 2 gives 2 to 8 (zoomed in), and scale 0.5 gives -7 to
            // 17.
            if (scope != 1)
            {
                var dif = graphMax - graphMid;
                linerYAxis.Maximum = graphMid + (dif / scope);
                linerYAxis.Minimum = graphMid - (dif / scope);
            }
        }

        /// <summary>
        /// This method is for creating line
        /// </summary>
        /// <param name="scope">scope appointed by user</param>
        private void CreateLineDate(double scope)
        {
            // 1. X軸の作成
            List<String> header = GraphData[0];
            // The date part of the first and last data headers bounds the axis; DateTime.Parse
            // throws if either doesn't parse.
            DateTime dayOfFirst = DateTime.Parse(header[1].Split(' ')[0]);
            DateTime dayOfLast = DateTime.Parse(header[header.Count - 1].Split(' ')[0] + " 23:59");//一日の最後に設定しておく
            String suffix = "";
            var linearXAxis = new DateTimeAxis()
            {
                Minimum = DateTimeAxis.ToDouble(dayOfFirst),
                Maximum = DateTimeAxis.ToDouble(dayOfLast),
                Position = AxisPosition.Bottom,
                Title = header[0],//ヘッダー行の１列目を表示
                MajorGridlineStyle = LineStyle.Dot,
                MajorGridlineColor = OxyColors.Black,
                LabelFormatter = (x) =>
                 {
                     DateTime dt = DateTimeAxis.ToDateTime(x);

                     // Production records show only the year and date; other modes add a suffix
                     // based on the time of day.
                     if (this.FileMode == (int)InputFileType.ProductRecord)
                     {
                         //折り返しを図る
                         return dt.ToString("yyyy\r\nM/d");
                     }

                     // Midnight gets "昼", noon gets "夜", and any other time gets no suffix. The
                     // suffix variable is shared by every call of the formatter and is reassigned
                     // each time.
                     if (dt.Hour == 0 && dt.Minute == 0 && dt.Second == 0) suffix = "昼";
                     else if (dt.Hour == 12 && dt.Minute == 0 && dt.Second == 0) suffix = "夜";
                     else suffix = "";

                     return dt.ToString("yyyy\r\nM/d") + suffix;
                 }
            };
            this._pModel.Axes.Add(linearXAxis);

            //y軸追加
            List<List<String>> corList = GraphData.Skip(1).ToList();//二行目以降は各系統の追加の必要あり
            var linearYAxis = new LinearAxis
            {
                Position = AxisPosition.Left,
                Title = "入力値",
                MinorGridlineStyle = LineStyle.Dot,
                MinorGridlineColor = OxyColors.Gray,
                MajorGridlineStyle = LineStyle.Dot,
                MajorGridlineColor = OxyColors.Black
            };
            this._pModel.Axes.Add(linearYAxis);
            // 2. 系列データの作成
            var lineSeries = new LineSeries();
            double min = double.MaxValue;
            double max = double.MinValue;
            foreach (List<String> list in corList)
            {
                lineSeries = new LineSeries
                {
                    CanTrackerInterpolatePoints = false,
                    TrackerFormatString = "{Y}",
                    RenderInLegend = true,
                    Title = list[0]//系統名を取得し、タイトルに表示する
                };
                lineSeries.MarkerType = MarkerType.Circle;
                for (int i = 1; i < list.Count; i++)
                {
                    if (Double.TryParse(list[i], out var value))
                    {
                        // Unlike CreateLineCommon, X is the header's full date-time converted to
                        // OxyPlot's double scale, so points are spaced by real time rather than by
                        // column index.
                        lineSeries.Points.Add(new DataPoint(
                            DateTimeAxis.ToDouble(Convert.ToDateTime(header[i])), value)//X軸はdatetimeに変換していることに注意
                            );
                        min = min > value ? value : min;
                        max = max < value ? value : max;
                    }
                }
                this._pModel.Series.Add(lineSeries);
            }
            SetLineYAxisScope(min, max, linearYAxis, scope);
        }

        /// <summary>
        /// This method is for form closing event handler
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">form closingeventarg</param>
        private void Fm_Graph_FormClosing(object sender, FormClosingEventArgs e)
        {
            ((Fm_Main)Owner).graphDialog = null;
        }

        /// <summary>
        /// This method is for copy event handler
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">eventargs</param>
        private void Copy_Click(object sender, EventArgs e)
        {
            // The image takes pvGraph's current width and height, with a white background instead
            // of a transparent one.
            var exporter = new PngExporter
            {
                Width = this.pvGraph.Width,
                Height = this.pvGraph.Height,
                Background = OxyColors.White
            };
            // Renders _pModel, the model from the most recent draw.
            Bitmap bitmap = exporter.ExportToBitmap(_pModel);
            // Not disposed: under Mono the clipboard keeps this bitmap and reads it only when a
            // program asks for it.
            Clipboard.SetImage(bitmap);
        }


        /// <summary>
        /// This method is for detecting right button event
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">event args</param>
        private void pvGraph_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the right button is tracked; other buttons leave the stored position unchanged.
            if (e.Button != MouseButtons.Right)
            {
                return;
            }

            this.x = e.X;
            this.y = e.Y;
        }


        /// <summary>
        /// This method is pvGraphMouseUP
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">event args</param>
        private void pvGraph_MouseUP(object sender, MouseEventArgs e)
        {
            //右クリックかどうか
            if (e.Button != MouseButtons.Right)
            {
                return;
            }

            //マウスのボタンが押されたところと、離したところが同じか、違うかによる処理
            if (this.x != e.X || this.y != e.Y)
            {
                //ドラッグしただけなら、メニューは表示させない
                this.customContextMenuStrip1.Hide();
                return;
            }

            //ドラッグ以外ならメニュー表示
            var pos = Cursor.Position;
            // The menu opens at the screen position of the cursor, not at the coordinates in e,
            // which are relative to the control.
            this.customContextMenuStrip1.Show(pos);
        }


        /// <summary>
        /// This method is for nudScope leave event handler
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">eventargs</param>
        private void nudScope_Leave(object sender, EventArgs e)
        {
            // Set before anything else, so a ValueChanged raised while this handler runs (for
            // example during the message box or Focus) returns early.
            this.LeaveChecking = true;

            var nud = (NumericUpDown)sender;
            double val = 0;
            // If ValueChanged is already validating, this handler leaves the check and redraw to
            // it.
            if (ChangeChecking)
            {
                this.LeaveChecking = false;
                return;
            }

            //未入力or倍率が小さすぎる、大きすぎるときの処理
            if (string.IsNullOrEmpty(nud.Text) || !double.TryParse(nud.Text, out val) || val < 0.1 || val > 10)
            {
                MessageBox.Show("[Y軸倍率]" + Bravevio.CsvViewer.Properties.Resources.MsgScopeRangeError, Bravevio.CsvViewer.Properties.Resources.Msg_Title_Warn, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Focus returns to the box so the user can correct the value before moving on.
                nud.Focus();
                this.LeaveChecking = false;
                return;
            }
            this.LeaveChecking = false; // チェック終了フラグをfalseに
            // Redraws with the control's Value, which the control keeps within its own limits,
            // rather than with the typed text.
            this.GraphRedraw((double)nud.Value);
        }


        /// <summary>
        /// Mirror of nudScope_Leave: it raises its own flag and backs off while Leave is
        /// validating.
        /// </summary>
        private void nudScope_ValueChanged(object sender, EventArgs e)
        {
            this.ChangeChecking = true;

            var nud = (NumericUpDown)sender;
            double val = 0;
            // Leave is handling this edit, so the change is neither warned about nor drawn twice.
            if (this.LeaveChecking)
            {
                this.ChangeChecking = false;
                return;
            }

            //未入力or倍率が小さすぎる、大きすぎるときの処理
            if (string.IsNullOrEmpty(nud.Text) || !double.TryParse(nud.Text, out val) || val < 0.1 || val > 10)
            {
                MessageBox.Show("[Y軸倍率]" + Bravevio.CsvViewer.Properties.Resources.MsgScopeRangeError, Bravevio.CsvViewer.Properties.Resources.Msg_Title_Warn, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                nud.Focus();
                this.ChangeChecking = false;
                return;
            }
            this.ChangeChecking = false; // チェック終了フラグをfalseに
            this.GraphRedraw((double)nud.Value);
        }

        /// <summary>
        /// This method is for nudScope key press event handler
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">key press event args</param>
        private void nudScope_KeyPress(object sender, KeyPressEventArgs e)
        {
            //エンターが押されたかどうか
            if (e.KeyChar != '\r')
            {
                return;
            }

            var nud = (NumericUpDown)sender;
            double val = 0;
            //未入力or倍率が小さすぎる、大きすぎるときの処理
            if (string.IsNullOrEmpty(nud.Text) || !double.TryParse(nud.Text, out val) || val < 0.1 || val > 10)
            {
                MessageBox.Show("[Y軸倍率]" + Bravevio.CsvViewer.Properties.Resources.MsgScopeRangeError, Bravevio.CsvViewer.Properties.Resources.Msg_Title_Warn, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                nud.Focus();
                return;
            }
            // Same redraw as the other handlers, using the control's Value.
            this.GraphRedraw((double)nud.Value);
        }

        private void rdoSumCnt_Click(object sender, EventArgs e)
        {
            // Switching between sum and count redraws at scale 1. DrawBar and DrawCircle read
            // rdoSum.Checked to pick column 1 or column 2.
            this.GraphRedraw(1);
        }
    }
}
