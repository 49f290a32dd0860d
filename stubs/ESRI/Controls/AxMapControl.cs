// A plain stand-in for ArcGIS Engine (ESRI.ArcGIS.Controls): the map control, a plain WinForms control
// (not an ActiveX host). It draws the map's visible layers plainly, keeps an extent history, turns mouse
// positions into map coordinates and hands mouse clicks and drags to its current tool.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.DataSourcesFile;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.SystemUI;

namespace ESRI.ArcGIS.Controls
{
    public class AxMapControl : Control, ISupportInitialize
    {
        private IMap map;
        private ITool currentTool;
        private Bitmap picture;
        private bool pictureStale = true;
        private bool suppressResize;
        private IEnvelope lastExtent;
        private readonly List<IEnvelope> history = new List<IEnvelope>();
        private int historyIndex = -1;
        private bool navigatingHistory;
        private bool dragging;
        private System.Drawing.Point dragStart;
        private System.Drawing.Point dragNow;

        public AxMapControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            BackColor = System.Drawing.Color.White;
            base.MouseDown += MapMouseDown;
            base.MouseMove += MapMouseMove;
            base.MouseUp += MapMouseUp;
            Map = new MapClass();
        }

        /// <summary>
        /// Here the state is only stored and nothing reads it, so saved control settings are not
        /// restored. On the ArcGIS ActiveX host, OcxState carries the control's saved properties
        /// into the control.
        /// </summary>
        public AxHost.State OcxState { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public event IMapControlEvents2_Ax_OnExtentUpdatedEventHandler OnExtentUpdated;

        public new event IMapControlEvents2_Ax_OnMouseMoveEventHandler OnMouseMove;

        /// <summary>Plumbing: raised when the map is replaced or asks to be drawn again (the TOC follows it).</summary>
        internal event EventHandler ViewChanged;

        public IMap Map
        {
            get { return map; }
            set
            {
                MapClass old = map as MapClass;
                if (old != null)
                {
                    old.ViewChanged -= MapViewChanged;
                    ((ScreenDisplayClass)old.ScreenDisplay).Updating = null;
                }
                map = value;
                MapClass mapClass = map as MapClass;
                if (mapClass != null)
                {
                    mapClass.ViewChanged += MapViewChanged;
                    ((ScreenDisplayClass)mapClass.ScreenDisplay).Updating = UpdateNow;
                }
                history.Clear();
                historyIndex = -1;
                lastExtent = null;
                MapViewChanged(this, EventArgs.Empty);
            }
        }

        public IActiveView ActiveView
        {
            get { return map as IActiveView; }
        }

        public IEnvelope Extent
        {
            get { return ActiveView.Extent; }
            set { ActiveView.Extent = value; }
        }

        public IEnvelope FullExtent
        {
            get { return ActiveView.FullExtent; }
            set { ActiveView.FullExtent = value; }
        }

        public esriUnits MapUnits
        {
            get { return map.MapUnits; }
            set { map.MapUnits = value; }
        }

        /// <summary>The scale 1:n of the view: its width in map units against the control's width at 96 dpi. 0 when unknown.</summary>
        public double MapScale
        {
            get
            {
                double metersPerUnit = MetersPerUnit(MapUnits);
                double resolution = Resolution();
                // The scale is fixed at 96 dpi whatever the screen. ArcGIS takes the display's own
                // resolution, so scales differ on screens set to another dpi.
                return resolution * metersPerUnit * 96.0 / 0.0254;
            }
            set
            {
                double metersPerUnit = MetersPerUnit(MapUnits);
                IEnvelope extent = Extent;
                if (metersPerUnit == 0 || value <= 0 || extent.IsEmpty)
                {
                    return;
                }
                double resolution = value * 0.0254 / (96.0 * metersPerUnit);
                double cx = (extent.XMin + extent.XMax) / 2, cy = (extent.YMin + extent.YMax) / 2;
                double halfWidth = resolution * ViewWidth / 2, halfHeight = resolution * ViewHeight / 2;
                Extent = new EnvelopeClass(cx - halfWidth, cy - halfHeight, cx + halfWidth, cy + halfHeight);
            }
        }

        public int LayerCount
        {
            get { return map.LayerCount; }
        }

        public ILayer get_Layer(int index)
        {
            return map.get_Layer(index);
        }

        /// <summary>Puts the layer at toIndex (0 = top).</summary>
        public void AddLayer(ILayer Layer, int toIndex = 0)
        {
            MapClass mapClass = map as MapClass;
            if (mapClass != null)
            {
                mapClass.InsertLayer(Layer, Math.Max(0, Math.Min(toIndex, mapClass.LayerCount)));
            }
            else
            {
                map.AddLayer(Layer);
            }
        }

        /// <summary>Adds the shapefile fileName in folder Path as a feature layer named after the file.</summary>
        public void AddShapeFile(string Path, string fileName)
        {
            IWorkspaceFactory factory = new ShapefileWorkspaceFactoryClass();
            IFeatureWorkspace workspace = (IFeatureWorkspace)factory.OpenFromFile(Path, 0);
            string name = System.IO.Path.GetFileNameWithoutExtension(fileName);
            IFeatureLayer layer = new FeatureLayerClass();
            layer.FeatureClass = workspace.OpenFeatureClass(name);
            layer.Name = name;
            AddLayer(layer, 0);
        }

        public void CenterAt(IPoint centerPoint)
        {
            IEnvelope extent = Extent;
            if (extent.IsEmpty)
            {
                return;
            }
            double halfWidth = extent.Width / 2, halfHeight = extent.Height / 2;
            Extent = new EnvelopeClass(centerPoint.X - halfWidth, centerPoint.Y - halfHeight, centerPoint.X + halfWidth, centerPoint.Y + halfHeight);
        }

        public ITool CurrentTool
        {
            get { return currentTool; }
            set { currentTool = value; }
        }

        public object Object
        {
            // This gives the control itself, which implements only Control and ISupportInitialize,
            // so casting Object to a map control interface fails here. In ArcGIS, Object gives the
            // wrapped MapControl COM object.
            get { return this; }
        }

        public override void Refresh()
        {
            pictureStale = true;
            base.Refresh();
        }

        /// <summary>Draws the shape nFlashes times over the map, flashInterval milliseconds apart.</summary>
        public void FlashShape(IGeometry pShape, int nFlashes, int flashInterval, object symbol)
        {
            if (!IsHandleCreated || pShape == null)
            {
                return;
            }
            for (int i = 0; i < nFlashes; i++)
            {
                using (Graphics g = CreateGraphics())
                {
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    SymbolPainter.DrawShape(g, pShape, symbol, 255, ToScreen);
                }
                System.Threading.Thread.Sleep(flashInterval);
                Invalidate();
                Update();
                System.Threading.Thread.Sleep(flashInterval);
            }
        }

        public void SuppressResizeDrawing(bool suppressResize, int hWnd)
        {
            this.suppressResize = suppressResize;
            if (!suppressResize)
            {
                pictureStale = true;
                Invalidate();
            }
        }

        // Extent history (previous / next extent commands)

        internal void GoBack()
        {
            if (historyIndex > 0)
            {
                GoToHistory(historyIndex - 1);
            }
        }

        internal void GoForward()
        {
            if (historyIndex < history.Count - 1)
            {
                GoToHistory(historyIndex + 1);
            }
        }

        private void GoToHistory(int index)
        {
            historyIndex = index;
            navigatingHistory = true;
            try
            {
                Extent = history[index];
            }
            finally
            {
                navigatingHistory = false;
            }
        }

        private void MapViewChanged(object sender, EventArgs e)
        {
            pictureStale = true;
            Invalidate();
            IEnvelope extent = map == null ? new EnvelopeClass() : Extent;
            if (!SameEnvelope(extent, lastExtent))
            {
                lastExtent = extent;
                if (!navigatingHistory && !extent.IsEmpty)
                {
                    if (historyIndex < history.Count - 1)
                    {
                        history.RemoveRange(historyIndex + 1, history.Count - historyIndex - 1);
                    }
                    history.Add(extent);
                    historyIndex = history.Count - 1;
                }
                if (OnExtentUpdated != null)
                {
                    OnExtentUpdated(this, new IMapControlEvents2_OnExtentUpdatedEvent());
                }
            }
            if (ViewChanged != null)
            {
                ViewChanged(this, EventArgs.Empty);
            }
        }

        private static bool SameEnvelope(IEnvelope a, IEnvelope b)
        {
            if (a == null || b == null)
            {
                return a == b;
            }
            if (a.IsEmpty || b.IsEmpty)
            {
                return a.IsEmpty == b.IsEmpty;
            }
            return a.XMin == b.XMin && a.YMin == b.YMin && a.XMax == b.XMax && a.YMax == b.YMax;
        }

        private void UpdateNow()
        {
            Invalidate();
            Update();
        }

        // Map <-> screen: the extent is fitted into the control keeping its proportions, centred.

        private int ViewWidth
        {
            get { return Math.Max(ClientSize.Width, 1); }
        }

        private int ViewHeight
        {
            get { return Math.Max(ClientSize.Height, 1); }
        }

        /// <summary>Map units per pixel; 0 when there is no extent.</summary>
        internal double Resolution()
        {
            IEnvelope extent = map == null ? null : Extent;
            if (extent == null || extent.IsEmpty)
            {
                return 0;
            }
            return Math.Max(extent.Width / ViewWidth, extent.Height / ViewHeight);
        }

        internal PointF ToScreen(double x, double y)
        {
            IEnvelope extent = Extent;
            double resolution = Resolution();
            if (resolution == 0)
            {
                resolution = 1;
            }
            double cx = (extent.XMin + extent.XMax) / 2, cy = (extent.YMin + extent.YMax) / 2;
            return new PointF((float)((x - cx) / resolution + ViewWidth / 2.0), (float)(ViewHeight / 2.0 - (y - cy) / resolution));
        }

        internal IPoint ToMap(int x, int y)
        {
            IPoint point = new PointClass();
            IEnvelope extent = Extent;
            if (extent.IsEmpty)
            {
                point.PutCoords(x, y);
                return point;
            }
            double resolution = Resolution();
            if (resolution == 0)
            {
                resolution = 1;
            }
            double cx = (extent.XMin + extent.XMax) / 2, cy = (extent.YMin + extent.YMax) / 2;
            point.PutCoords(cx + (x - ViewWidth / 2.0) * resolution, cy - (y - ViewHeight / 2.0) * resolution);
            return point;
        }

        internal static double MetersPerUnit(esriUnits units)
        {
            switch (units)
            {
                case esriUnits.esriInches: return 0.0254;
                case esriUnits.esriPoints: return 0.0254 / 72;
                case esriUnits.esriFeet: return 0.3048;
                case esriUnits.esriYards: return 0.9144;
                case esriUnits.esriMiles: return 1609.344;
                case esriUnits.esriNauticalMiles: return 1852;
                case esriUnits.esriMillimeters: return 0.001;
                case esriUnits.esriCentimeters: return 0.01;
                case esriUnits.esriMeters: return 1;
                case esriUnits.esriKilometers: return 1000;
                case esriUnits.esriDecimeters: return 0.1;
                // One degree of longitude at the equator.
                case esriUnits.esriDecimalDegrees: return 6378137 * Math.PI / 180;
                default: return 0;
            }
        }

        // Layers as drawn

        /// <summary>Whether the layer is visible and the current scale lies in its scale range (0 = no limit).</summary>
        internal bool IsDrawn(ILayer layer)
        {
            if (!layer.Visible)
            {
                return false;
            }
            double scale = MapScale;
            if (scale > 0)
            {
                if (layer.MinimumScale > 0 && scale > layer.MinimumScale)
                {
                    return false;
                }
                if (layer.MaximumScale > 0 && scale < layer.MaximumScale)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>The feature layers of the map (through group layers), top first; only the drawn ones if drawnOnly.</summary>
        internal List<IFeatureLayer> FeatureLayers(bool drawnOnly)
        {
            List<IFeatureLayer> result = new List<IFeatureLayer>();
            for (int i = 0; i < map.LayerCount; i++)
            {
                CollectFeatureLayers(map.get_Layer(i), drawnOnly, result);
            }
            return result;
        }

        private void CollectFeatureLayers(ILayer layer, bool drawnOnly, List<IFeatureLayer> result)
        {
            if (drawnOnly && !IsDrawn(layer))
            {
                return;
            }
            ICompositeLayer composite = layer as ICompositeLayer;
            if (composite != null)
            {
                for (int i = 0; i < composite.Count; i++)
                {
                    CollectFeatureLayers(composite.get_Layer(i), drawnOnly, result);
                }
            }
            else if (layer is IFeatureLayer)
            {
                result.Add((IFeatureLayer)layer);
            }
        }

        /// <summary>The layer's features that pass its definition expression.</summary>
        internal static List<IFeature> LayerFeatures(IFeatureLayer layer)
        {
            List<IFeature> result = new List<IFeature>();
            if (layer.FeatureClass == null)
            {
                return result;
            }
            IQueryFilter filter = new QueryFilter();
            IFeatureLayerDefinition definition = layer as IFeatureLayerDefinition;
            filter.WhereClause = definition == null ? "" : definition.DefinitionExpression;
            IFeatureCursor cursor = layer.FeatureClass.Search(filter, false);
            for (IFeature feature = cursor.NextFeature(); feature != null; feature = cursor.NextFeature())
            {
                result.Add(feature);
            }
            return result;
        }

        // Drawing

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (!suppressResize)
            {
                pictureStale = true;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (pictureStale || picture == null)
            {
                if (picture != null)
                {
                    picture.Dispose();
                }
                picture = new Bitmap(ViewWidth, ViewHeight);
                using (Graphics g = Graphics.FromImage(picture))
                {
                    DrawMap(g);
                }
                pictureStale = false;
            }
            bool panning = dragging && currentTool is ControlsMapPanToolClass;
            if (panning)
            {
                e.Graphics.DrawImage(picture, dragNow.X - dragStart.X, dragNow.Y - dragStart.Y);
            }
            else
            {
                e.Graphics.DrawImage(picture, 0, 0);
            }
            if (dragging && !panning)
            {
                using (Pen pen = new Pen(System.Drawing.Color.Black))
                {
                    pen.DashStyle = DashStyle.Dash;
                    e.Graphics.DrawRectangle(pen, Math.Min(dragStart.X, dragNow.X), Math.Min(dragStart.Y, dragNow.Y),
                        Math.Abs(dragNow.X - dragStart.X), Math.Abs(dragNow.Y - dragStart.Y));
                }
            }
        }

        private void DrawMap(Graphics g)
        {
            g.Clear(BackColor);
            if (map == null || Extent.IsEmpty)
            {
                return;
            }
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // Index 0 is the top layer, so the bottom one is drawn first.
            for (int i = map.LayerCount - 1; i >= 0; i--)
            {
                DrawLayer(g, map.get_Layer(i));
            }
            MapClass mapClass = map as MapClass;
            if (mapClass != null)
            {
                foreach (IElement element in mapClass.Elements)
                {
                    // Only a marker element's own symbol is used here, and any other element is
                    // passed a null symbol. ArcGIS draws every element, lines, fills and text
                    // alike, with its own symbol.
                    IMarkerElement marker = element as IMarkerElement;
                    if (element.Geometry != null)
                    {
                        SymbolPainter.DrawShape(g, element.Geometry, marker == null ? null : marker.Symbol, 255, ToScreen);
                    }
                }
            }
        }

        private void DrawLayer(Graphics g, ILayer layer)
        {
            if (!IsDrawn(layer))
            {
                return;
            }
            ILayerEffects effects = layer as ILayerEffects;
            int alpha = effects == null ? 255 : Math.Max(0, Math.Min(255, 255 * (100 - effects.Transparency) / 100));
            ICompositeLayer composite = layer as ICompositeLayer;
            RasterLayer raster = layer as RasterLayer;
            IFeatureLayer featureLayer = layer as IFeatureLayer;
            if (composite != null)
            {
                for (int i = composite.Count - 1; i >= 0; i--)
                {
                    DrawLayer(g, composite.get_Layer(i));
                }
            }
            else if (raster != null)
            {
                DrawRaster(g, raster, alpha);
            }
            else if (featureLayer != null)
            {
                DrawFeatureLayer(g, featureLayer, alpha);
            }
        }

        private void DrawRaster(Graphics g, RasterLayer raster, int alpha)
        {
            if (raster.Image == null || raster.Extent == null || raster.Extent.IsEmpty)
            {
                return;
            }
            PointF topLeft = ToScreen(raster.Extent.XMin, raster.Extent.YMax);
            PointF bottomRight = ToScreen(raster.Extent.XMax, raster.Extent.YMin);
            Rectangle target = Rectangle.Round(RectangleF.FromLTRB(topLeft.X, topLeft.Y, bottomRight.X, bottomRight.Y));
            using (ImageAttributes attributes = new ImageAttributes())
            {
                ColorMatrix matrix = new ColorMatrix();
                matrix.Matrix33 = alpha / 255f;
                attributes.SetColorMatrix(matrix);
                g.DrawImage(raster.Image, target, 0, 0, raster.Image.Width, raster.Image.Height, GraphicsUnit.Pixel, attributes);
            }
        }

        private void DrawFeatureLayer(Graphics g, IFeatureLayer layer, int alpha)
        {
            IGeoFeatureLayer geoLayer = layer as IGeoFeatureLayer;
            // A renderer that does not expose this stub's IFeatureSymbolSource yields no symbol,
            // so that layer's features are not drawn, only its selection outline. ArcGIS draws a
            // feature layer with any IFeatureRenderer.
            IFeatureSymbolSource symbols = geoLayer == null ? null : geoLayer.Renderer as IFeatureSymbolSource;
            IFeatureSelection selection = layer as IFeatureSelection;
            SelectionSetClass selected = selection == null ? null : selection.SelectionSet as SelectionSetClass;
            List<IFeature> highlighted = new List<IFeature>();
            foreach (IFeature feature in LayerFeatures(layer))
            {
                if (feature.Shape == null)
                {
                    continue;
                }
                ISymbol symbol = symbols == null ? null : symbols.SymbolFor(feature);
                if (symbol != null)
                {
                    SymbolPainter.DrawShape(g, feature.Shape, symbol, alpha, ToScreen);
                }
                if (selected != null && selected.IDs.Contains(feature.OID))
                {
                    highlighted.Add(feature);
                }
            }
            foreach (IFeature feature in highlighted)
            {
                SymbolPainter.DrawSelected(g, feature.Shape, ToScreen);
            }
        }

        // Mouse: pointer position in map units, and clicks and drags for the current tool.

        private void MapMouseDown(object sender, MouseEventArgs e)
        {
            // A gesture starts only with a left-button press, and only while the current tool is
            // this stub's IMapTool; release then becomes one Click or Drag. The ArcGIS control
            // passes every press, move and release of any button to the tool's OnMouseDown,
            // OnMouseMove and OnMouseUp.
            if (e.Button == MouseButtons.Left && currentTool is IMapTool)
            {
                dragging = true;
                dragStart = e.Location;
                dragNow = e.Location;
            }
        }

        private void MapMouseMove(object sender, MouseEventArgs e)
        {
            if (dragging)
            {
                dragNow = e.Location;
                Invalidate();
            }
            if (OnMouseMove != null)
            {
                IPoint point = ToMap(e.X, e.Y);
                // Only mapX and mapY are set from the pointer here. The ArcGIS event also reports
                // the pixel position, the button and the shift state.
                IMapControlEvents2_OnMouseMoveEvent args = new IMapControlEvents2_OnMouseMoveEvent();
                args.mapX = point.X;
                args.mapY = point.Y;
                OnMouseMove(this, args);
            }
        }

        private void MapMouseUp(object sender, MouseEventArgs e)
        {
            if (!dragging)
            {
                return;
            }
            dragging = false;
            Invalidate();
            IMapTool tool = currentTool as IMapTool;
            if (tool == null)
            {
                return;
            }
            if (Math.Abs(e.X - dragStart.X) < 3 && Math.Abs(e.Y - dragStart.Y) < 3)
            {
                tool.Click(ToMap(e.X, e.Y));
            }
            else
            {
                tool.Drag(ToMap(dragStart.X, dragStart.Y), ToMap(e.X, e.Y));
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && picture != null)
            {
                picture.Dispose();
                picture = null;
            }
            base.Dispose(disposing);
        }
    }
}
