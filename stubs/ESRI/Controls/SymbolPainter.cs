// A plain stand-in for ArcGIS Engine (ESRI.ArcGIS.Controls): plumbing that draws stand-in symbols and
// geometries plainly with System.Drawing, for the map, table-of-contents and symbology controls.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.Geometry;

namespace ESRI.ArcGIS.Controls
{
    internal static class SymbolPainter
    {
        internal static readonly Color SelectionColor = Color.Cyan;

        /// <summary>ESRI RGB (red + green*256 + blue*65536) to a System.Drawing colour; a null colour gives Color.Empty.</summary>
        internal static Color ToColor(IColor color, int alpha)
        {
            if (color == null || color.NullColor)
            {
                return Color.Empty;
            }
            int rgb = color.RGB;
            return Color.FromArgb(alpha, rgb & 0xFF, (rgb >> 8) & 0xFF, (rgb >> 16) & 0xFF);
        }

        /// <summary>Symbol sizes are in points; the screen is taken at 96 dpi.</summary>
        internal static float PointsToPixels(double points)
        {
            return (float)(points * 96.0 / 72.0);
        }

        /// <summary>The fill colour, line colour, line width and marker size (pixels) a symbol draws with.</summary>
        internal static void Describe(object symbol, int alpha, out Color fill, out Color line, out float lineWidth, out float markerSize)
        {
            fill = Color.Empty;
            line = Color.Empty;
            lineWidth = 1;
            markerSize = PointsToPixels(8);
            IFillSymbol fillSymbol = symbol as IFillSymbol;
            ILineSymbol lineSymbol = symbol as ILineSymbol;
            IMarkerSymbol markerSymbol = symbol as IMarkerSymbol;
            ITextSymbol textSymbol = symbol as ITextSymbol;
            if (fillSymbol != null)
            {
                IDotDensityFillSymbol dotDensity = fillSymbol as IDotDensityFillSymbol;
                // A dot-density fill is painted in its background colour alone, with no dots,
                // unlike ArcGIS, which scatters its dots over that background.
                fill = ToColor(dotDensity != null ? dotDensity.BackgroundColor : fillSymbol.Color, alpha);
                if (fillSymbol.Outline != null)
                {
                    line = ToColor(fillSymbol.Outline.Color, alpha);
                    lineWidth = PointsToPixels(fillSymbol.Outline.Width);
                }
            }
            else if (lineSymbol != null)
            {
                line = ToColor(lineSymbol.Color, alpha);
                lineWidth = PointsToPixels(lineSymbol.Width);
            }
            else if (markerSymbol != null)
            {
                fill = ToColor(markerSymbol.Color, alpha);
                markerSize = PointsToPixels(markerSymbol.Size);
            }
            else if (textSymbol != null)
            {
                fill = ToColor(textSymbol.Color, alpha);
                line = fill;
            }
            lineWidth = Math.Max(lineWidth, 1);
            markerSize = Math.Max(markerSize, 2);
        }

        /// <summary>Draws a geometry with a symbol; toScreen turns map coordinates into pixels.</summary>
        internal static void DrawShape(Graphics g, IGeometry shape, object symbol, int alpha, Func<double, double, PointF> toScreen)
        {
            Color fill, line;
            float lineWidth, markerSize;
            Describe(symbol, alpha, out fill, out line, out lineWidth, out markerSize);
            DrawShape(g, shape, fill, line, lineWidth, markerSize, toScreen);
        }

        /// <summary>Draws a selected geometry highlighted in cyan.</summary>
        internal static void DrawSelected(Graphics g, IGeometry shape, Func<double, double, PointF> toScreen)
        {
            Color fill = shape.GeometryType == esriGeometryType.esriGeometryPolygon ? Color.Empty : SelectionColor;
            DrawShape(g, shape, fill, SelectionColor, 2, PointsToPixels(8), toScreen);
        }

        private static void DrawShape(Graphics g, IGeometry shape, Color fill, Color line, float lineWidth, float markerSize, Func<double, double, PointF> toScreen)
        {
            IPoint point = shape as IPoint;
            PointCollectionGeometry collection = shape as PointCollectionGeometry;
            IEnvelope envelope = shape as IEnvelope;
            if (point != null)
            {
                DrawMarker(g, toScreen(point.X, point.Y), fill.IsEmpty ? line : fill, markerSize);
            }
            else if (collection != null && collection.GeometryType == esriGeometryType.esriGeometryMultipoint)
            {
                foreach (IPoint[] part in collection.Parts)
                {
                    foreach (IPoint p in part)
                    {
                        DrawMarker(g, toScreen(p.X, p.Y), fill.IsEmpty ? line : fill, markerSize);
                    }
                }
            }
            else if (collection != null && collection.GeometryType == esriGeometryType.esriGeometryPolyline)
            {
                Color color = line.IsEmpty ? fill : line;
                if (color.IsEmpty)
                {
                    return;
                }
                // Every line is drawn solid in one colour, unlike ArcGIS, which draws a line
                // symbol in its own style, such as dashes or a cartographic pattern.
                using (Pen pen = new Pen(color, lineWidth))
                {
                    foreach (IPoint[] part in collection.Parts)
                    {
                        if (part.Length > 1)
                        {
                            g.DrawLines(pen, ToScreen(part, toScreen));
                        }
                    }
                }
            }
            else if (collection != null || (envelope != null && !envelope.IsEmpty))
            {
                using (GraphicsPath path = new GraphicsPath(FillMode.Alternate))
                {
                    if (collection != null)
                    {
                        foreach (IPoint[] part in collection.Parts)
                        {
                            if (part.Length > 2)
                            {
                                path.AddPolygon(ToScreen(part, toScreen));
                            }
                        }
                    }
                    else
                    {
                        path.AddPolygon(new[]
                        {
                            toScreen(envelope.XMin, envelope.YMin), toScreen(envelope.XMax, envelope.YMin),
                            toScreen(envelope.XMax, envelope.YMax), toScreen(envelope.XMin, envelope.YMax)
                        });
                    }
                    if (!fill.IsEmpty)
                    {
                        // Every fill is a plain solid colour, unlike ArcGIS, which draws hatched,
                        // picture and gradient fills in their own patterns.
                        using (Brush brush = new SolidBrush(fill))
                        {
                            g.FillPath(brush, path);
                        }
                    }
                    if (!line.IsEmpty)
                    {
                        using (Pen pen = new Pen(line, lineWidth))
                        {
                            g.DrawPath(pen, path);
                        }
                    }
                }
            }
        }

        private static PointF[] ToScreen(IPoint[] part, Func<double, double, PointF> toScreen)
        {
            PointF[] result = new PointF[part.Length];
            for (int i = 0; i < part.Length; i++)
            {
                result[i] = toScreen(part[i].X, part[i].Y);
            }
            return result;
        }

        private static void DrawMarker(Graphics g, PointF centre, Color color, float size)
        {
            if (color.IsEmpty)
            {
                return;
            }
            using (Brush brush = new SolidBrush(color))
            {
                // Every marker is drawn as a filled circle, unlike ArcGIS, which draws a marker
                // symbol in its own style, such as a square, a cross or a character glyph.
                g.FillEllipse(brush, centre.X - size / 2, centre.Y - size / 2, size, size);
            }
        }

        /// <summary>A small picture of a symbol inside the rectangle (legend and gallery swatches).</summary>
        internal static void DrawSwatch(Graphics g, Rectangle r, object symbol)
        {
            Color fill, line;
            float lineWidth, markerSize;
            Describe(symbol, 255, out fill, out line, out lineWidth, out markerSize);
            if (symbol is IFillSymbol)
            {
                if (!fill.IsEmpty)
                {
                    using (Brush brush = new SolidBrush(fill))
                    {
                        g.FillRectangle(brush, r);
                    }
                }
                if (!line.IsEmpty)
                {
                    using (Pen pen = new Pen(line, Math.Min(lineWidth, 3)))
                    {
                        g.DrawRectangle(pen, r);
                    }
                }
            }
            else if (symbol is ILineSymbol)
            {
                if (!line.IsEmpty)
                {
                    using (Pen pen = new Pen(line, Math.Min(lineWidth, r.Height)))
                    {
                        g.DrawLine(pen, r.Left, r.Top + r.Height / 2, r.Right, r.Top + r.Height / 2);
                    }
                }
            }
            else if (symbol is IMarkerSymbol)
            {
                DrawMarker(g, new PointF(r.Left + r.Width / 2f, r.Top + r.Height / 2f), fill, Math.Min(markerSize, r.Height));
            }
            else if (symbol is ITextSymbol && !fill.IsEmpty)
            {
                using (Font font = TextFont((ITextSymbol)symbol, r.Height))
                using (Brush brush = new SolidBrush(fill))
                {
                    g.DrawString("AaBb", font, brush, r);
                }
            }
        }

        private static Font TextFont(ITextSymbol symbol, int height)
        {
            string name = symbol.Font != null ? symbol.Font.Name : "Arial";
            float size = symbol.Font != null ? (float)symbol.Font.Size : 8;
            FontStyle style = FontStyle.Regular;
            if (symbol.Font != null && symbol.Font.Bold)
            {
                style |= FontStyle.Bold;
            }
            if (symbol.Font != null && symbol.Font.Italic)
            {
                style |= FontStyle.Italic;
            }
            if (symbol.Font != null && symbol.Font.Underline)
            {
                style |= FontStyle.Underline;
            }
            return new Font(string.IsNullOrEmpty(name) ? "Arial" : name, Math.Max(1, Math.Min(size, height * 0.6f)), style);
        }
    }
}
