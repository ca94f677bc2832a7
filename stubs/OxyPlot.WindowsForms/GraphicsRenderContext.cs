// Stand-in for the OxyPlot.WindowsForms package (not served by any registry here): a small
// render context that lets OxyPlot.Core draw a plot model onto System.Drawing.Graphics.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace OxyPlot.WindowsForms
{
    /// <summary>
    /// Draws what OxyPlot.Core lays out onto a <see cref="Graphics"/>.
    /// </summary>
    public class GraphicsRenderContext : RenderContextBase
    {
        private const string DefaultFont = "Segoe UI";

        private readonly Graphics _graphics;

        public GraphicsRenderContext(Graphics graphics)
        {
            _graphics = graphics;
            _graphics.SmoothingMode = SmoothingMode.AntiAlias;
            _graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            this.RendersToScreen = true;
        }

        /// <summary>
        /// The aliased argument is ignored in this stub and lines are always anti-aliased, unlike
        /// OxyPlot's own GraphicsRenderContext, which switches smoothing off for aliased drawing.
        /// </summary>
        public override void DrawLine(IList<ScreenPoint> points, OxyColor stroke, double thickness, double[] dashArray, LineJoin lineJoin, bool aliased)
        {
            if (points.Count < 2 || !stroke.IsVisible() || thickness <= 0)
            {
                return;
            }

            using (var pen = CreatePen(stroke, thickness, dashArray, lineJoin))
            {
                _graphics.DrawLines(pen, ToPoints(points));
            }
        }

        public override void DrawPolygon(IList<ScreenPoint> points, OxyColor fill, OxyColor stroke, double thickness, double[] dashArray, LineJoin lineJoin, bool aliased)
        {
            if (points.Count < 2)
            {
                return;
            }

            var polygon = ToPoints(points);
            this.FillAndStroke(fill, stroke, thickness, dashArray, lineJoin, brush => _graphics.FillPolygon(brush, polygon), pen => _graphics.DrawPolygon(pen, polygon));
        }

        public override void DrawEllipse(OxyRect rect, OxyColor fill, OxyColor stroke, double thickness)
        {
            var bounds = ToRectangle(rect);
            this.FillAndStroke(fill, stroke, thickness, null, LineJoin.Miter, brush => _graphics.FillEllipse(brush, bounds), pen => _graphics.DrawEllipse(pen, bounds));
        }

        public override void DrawRectangle(OxyRect rect, OxyColor fill, OxyColor stroke, double thickness)
        {
            var bounds = ToRectangle(rect);
            this.FillAndStroke(fill, stroke, thickness, null, LineJoin.Miter, brush => _graphics.FillRectangle(brush, bounds), pen => _graphics.DrawRectangle(pen, bounds.X, bounds.Y, bounds.Width, bounds.Height));
        }

        public override void DrawText(ScreenPoint p, string text, OxyColor fill, string fontFamily, double fontSize, double fontWeight, double rotate, HorizontalAlignment halign, VerticalAlignment valign, OxySize? maxSize)
        {
            if (string.IsNullOrEmpty(text) || !fill.IsVisible())
            {
                return;
            }

            using (var font = CreateFont(fontFamily, fontSize, fontWeight))
            using (var brush = new SolidBrush(ToColor(fill)))
            using (var format = StringFormat.GenericTypographic)
            {
                var size = _graphics.MeasureString(text, font, PointF.Empty, format);
                if (maxSize.HasValue)
                {
                    size = new SizeF(Math.Min(size.Width, (float)maxSize.Value.Width), Math.Min(size.Height, (float)maxSize.Value.Height));
                }

                var dx = halign == HorizontalAlignment.Center ? -size.Width / 2 : halign == HorizontalAlignment.Right ? -size.Width : 0;
                var dy = valign == VerticalAlignment.Middle ? -size.Height / 2 : valign == VerticalAlignment.Bottom ? -size.Height : 0;

                var state = _graphics.Save();
                _graphics.TranslateTransform((float)p.X, (float)p.Y);
                _graphics.RotateTransform((float)rotate);
                _graphics.DrawString(text, font, brush, new RectangleF(dx, dy, size.Width + 1, size.Height + 1), format);
                _graphics.Restore(state);
            }
        }

        public override OxySize MeasureText(string text, string fontFamily, double fontSize, double fontWeight)
        {
            if (string.IsNullOrEmpty(text))
            {
                return OxySize.Empty;
            }

            using (var font = CreateFont(fontFamily, fontSize, fontWeight))
            using (var format = StringFormat.GenericTypographic)
            {
                var size = _graphics.MeasureString(text, font, PointF.Empty, format);
                return new OxySize(size.Width, size.Height);
            }
        }

        public override bool SetClip(OxyRect rect)
        {
            _graphics.SetClip(ToRectangle(rect));
            return true;
        }

        public override void ResetClip() => _graphics.ResetClip();

        /// <summary>Fills a shape where the fill is visible, then outlines it where the stroke is.</summary>
        private void FillAndStroke(OxyColor fill, OxyColor stroke, double thickness, double[] dashArray, LineJoin lineJoin, Action<Brush> fillShape, Action<Pen> drawShape)
        {
            if (fill.IsVisible())
            {
                using (var brush = new SolidBrush(ToColor(fill)))
                {
                    fillShape(brush);
                }
            }

            if (stroke.IsVisible() && thickness > 0)
            {
                using (var pen = CreatePen(stroke, thickness, dashArray, lineJoin))
                {
                    drawShape(pen);
                }
            }
        }

        private static Font CreateFont(string fontFamily, double fontSize, double fontWeight) =>
            new Font(fontFamily ?? DefaultFont, (float)Math.Max(fontSize, 1), fontWeight >= FontWeights.Bold ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Pixel);

        private static Pen CreatePen(OxyColor stroke, double thickness, double[] dashArray, LineJoin lineJoin)
        {
            var pen = new Pen(ToColor(stroke), (float)thickness);
            if (dashArray != null && dashArray.Length > 0)
            {
                // OxyPlot gives dashes in pixels, GDI+ in multiples of the pen width.
                pen.DashPattern = dashArray.Select(dash => (float)Math.Max(dash / thickness, 0.1)).ToArray();
            }

            pen.LineJoin = lineJoin == LineJoin.Round ? System.Drawing.Drawing2D.LineJoin.Round
                : lineJoin == LineJoin.Bevel ? System.Drawing.Drawing2D.LineJoin.Bevel
                : System.Drawing.Drawing2D.LineJoin.Miter;
            return pen;
        }

        private static Color ToColor(OxyColor color) => Color.FromArgb(color.A, color.R, color.G, color.B);

        private static PointF[] ToPoints(IList<ScreenPoint> points) => points.Select(point => new PointF((float)point.X, (float)point.Y)).ToArray();

        private static RectangleF ToRectangle(OxyRect rect) => new RectangleF((float)rect.Left, (float)rect.Top, (float)rect.Width, (float)rect.Height);
    }
}
