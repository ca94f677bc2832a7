// Stand-in for the OxyPlot.WindowsForms package (not served by any registry here): a control that
// shows a PlotModel, drawn by OxyPlot.Core through GraphicsRenderContext. Mouse interaction
// (tracker, zoom, pan) is not rebuilt.
using System.Drawing;
using System.Windows.Forms;

namespace OxyPlot.WindowsForms
{
    /// <summary>
    /// Shows a <see cref="PlotModel"/>.
    /// </summary>
    public class PlotView : Control, IPlotView
    {
        private PlotModel _model;

        public PlotView()
        {
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            this.BackColor = Color.White;
        }

        /// <summary>
        /// The model shown; setting it attaches the model to this view and repaints.
        /// </summary>
        public PlotModel Model
        {
            get => _model;
            set
            {
                if (ReferenceEquals(_model, value))
                {
                    return;
                }

                ((IPlotModel)_model)?.AttachPlotView(null);
                _model = value;
                ((IPlotModel)_model)?.AttachPlotView(this);
                this.InvalidatePlot(true);
            }
        }

        public IPlotController Controller { get; set; }

        public Cursor PanCursor { get; set; }

        public Cursor ZoomHorizontalCursor { get; set; }

        public Cursor ZoomRectangleCursor { get; set; }

        public Cursor ZoomVerticalCursor { get; set; }

        public PlotModel ActualModel => _model;

        Model IView.ActualModel => _model;

        /// <summary>
        /// Gives null while Controller is unset, unlike OxyPlot's PlotView, which falls back to a
        /// default PlotController.
        /// </summary>
        public IController ActualController => this.Controller;

        public OxyRect ClientArea => new OxyRect(0, 0, this.ClientSize.Width, this.ClientSize.Height);

        public void InvalidatePlot(bool updateData = true)
        {
            ((IPlotModel)_model)?.Update(updateData);
            this.Invalidate();
        }

        /// <summary>
        /// The tracker, zoom-rectangle and cursor methods do nothing in this stub, whereas
        /// OxyPlot's PlotView shows the tracker, draws the zoom rectangle and sets the cursor.
        /// </summary>
        public void HideTracker()
        {
        }

        public void ShowTracker(TrackerHitResult trackerHitResult)
        {
        }

        public void HideZoomRectangle()
        {
        }

        public void ShowZoomRectangle(OxyRect rectangle)
        {
        }

        public void SetCursorType(CursorType cursorType)
        {
        }

        public void SetClipboardText(string text) => Clipboard.SetText(text);

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_model == null)
            {
                return;
            }

            var background = _model.Background.IsVisible() ? _model.Background : OxyColors.White;
            e.Graphics.Clear(Color.FromArgb(background.A, background.R, background.G, background.B));
            ((IPlotModel)_model).Render(new GraphicsRenderContext(e.Graphics), this.ClientSize.Width, this.ClientSize.Height);
        }
    }
}
