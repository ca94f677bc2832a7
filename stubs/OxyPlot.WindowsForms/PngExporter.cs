// Stand-in for the OxyPlot.WindowsForms package (not served by any registry here): renders a
// plot model into a bitmap with the same render context as PlotView.
using System.Drawing;

namespace OxyPlot.WindowsForms
{
    /// <summary>
    /// Renders a plot model to a <see cref="Bitmap"/>.
    /// </summary>
    public class PngExporter
    {
        public int Width { get; set; } = 700;

        public int Height { get; set; } = 400;

        public OxyColor Background { get; set; } = OxyColors.White;

        public Bitmap ExportToBitmap(IPlotModel model)
        {
            var bitmap = new Bitmap(System.Math.Max(this.Width, 1), System.Math.Max(this.Height, 1));
            using (var graphics = Graphics.FromImage(bitmap))
            {
                if (this.Background.IsVisible())
                {
                    graphics.Clear(Color.FromArgb(this.Background.A, this.Background.R, this.Background.G, this.Background.B));
                }

                model.Update(true);
                model.Render(new GraphicsRenderContext(graphics), this.Width, this.Height);
            }

            return bitmap;
        }
    }
}
