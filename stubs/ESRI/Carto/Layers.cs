// A plain stand-in for ArcGIS Engine (ESRI.ArcGIS.Carto): feature, group, raster and CAD layers, and
// the label properties of a feature layer. They keep what is set on them; the map control draws them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using ESRI.ArcGIS.DataSourcesFile;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;

namespace ESRI.ArcGIS.Carto
{
    public class FeatureLayerClass : IGeoFeatureLayer, IFeatureSelection, IFeatureLayerDefinition, ILayerEffects, ILegendInfo
    {
        private static readonly int[][] palette =
        {
            new[] { 76, 153, 0 }, new[] { 0, 112, 255 }, new[] { 230, 152, 0 },
            new[] { 168, 0, 132 }, new[] { 115, 178, 255 }, new[] { 255, 85, 0 }
        };
        private static int nextColour;

        private readonly SelectionSetClass selection = new SelectionSetClass();
        private readonly AnnotateLayerPropertiesCollection annotation = new AnnotateLayerPropertiesCollection();
        private IFeatureClass featureClass;

        public string Name { get; set; }
        public bool Visible { get; set; } = true;
        public double MinimumScale { get; set; }
        public double MaximumScale { get; set; }
        public IFeatureRenderer Renderer { get; set; }
        public bool DisplayAnnotation { get; set; }
        public string DefinitionExpression { get; set; } = "";
        public bool SupportsTransparency { get { return true; } }
        public short Transparency { get; set; }

        /// <summary>Setting a feature class gives a layer with no renderer a simple renderer of its shape type,
        /// and label properties with no expression the first text field.</summary>
        public IFeatureClass FeatureClass
        {
            get { return featureClass; }
            set
            {
                featureClass = value;
                if (value == null)
                {
                    return;
                }
                if (Renderer == null)
                {
                    SimpleRendererClass renderer = new SimpleRendererClass();
                    renderer.Symbol = DefaultSymbol(value.ShapeType);
                    Renderer = renderer;
                }
                ILabelEngineLayerProperties label = annotation.Item;
                if (string.IsNullOrEmpty(label.Expression))
                {
                    for (int i = 0; i < value.Fields.FieldCount; i++)
                    {
                        if (value.Fields.get_Field(i).Type == esriFieldType.esriFieldTypeString)
                        {
                            label.Expression = "[" + value.Fields.get_Field(i).Name + "]";
                            break;
                        }
                    }
                }
            }
        }

        public IAnnotateLayerPropertiesCollection AnnotationProperties { get { return annotation; } }

        public ISelectionSet SelectionSet { get { return selection; } }

        public void Clear()
        {
            selection.IDs.Clear();
        }

        public int LegendGroupCount
        {
            get
            {
                ILegendInfo info = Renderer as ILegendInfo;
                return info == null ? 0 : info.LegendGroupCount;
            }
        }

        public ILegendGroup get_LegendGroup(int Index)
        {
            ILegendInfo info = Renderer as ILegendInfo;
            if (info == null)
            {
                throw new ArgumentOutOfRangeException("Index");
            }
            return info.get_LegendGroup(Index);
        }

        /// <summary>The envelope of all the layer's features.</summary>
        internal IEnvelope Extent
        {
            get
            {
                IEnvelope extent = new EnvelopeClass();
                if (featureClass != null)
                {
                    // The search passes no filter, so the stored DefinitionExpression plays no
                    // part in this extent; in ArcGIS a definition expression limits which features
                    // of the class a layer uses.
                    IFeatureCursor cursor = featureClass.Search(null, false);
                    for (IFeature feature = cursor.NextFeature(); feature != null; feature = cursor.NextFeature())
                    {
                        extent.Union(feature.Extent);
                    }
                }
                return extent;
            }
        }

        /// <summary>The features whose OIDs are in the layer's selection set.</summary>
        internal List<IFeature> SelectedFeatures()
        {
            List<IFeature> result = new List<IFeature>();
            if (featureClass == null || selection.IDs.Count == 0)
            {
                return result;
            }
            // As with Extent, no filter is passed, so a selected OID is returned even when
            // DefinitionExpression would exclude its feature; ArcGIS applies the definition
            // expression to what a layer holds.
            IFeatureCursor cursor = featureClass.Search(null, false);
            for (IFeature feature = cursor.NextFeature(); feature != null; feature = cursor.NextFeature())
            {
                if (selection.IDs.Contains(feature.OID))
                {
                    result.Add(feature);
                }
            }
            return result;
        }

        // A plain symbol for the shape type, each new layer taking the next colour of a small palette.
        private static ISymbol DefaultSymbol(esriGeometryType shapeType)
        {
            int[] rgb = palette[nextColour++ % palette.Length];
            IRgbColor colour = new RgbColorClass();
            colour.Red = rgb[0];
            colour.Green = rgb[1];
            colour.Blue = rgb[2];
            switch (shapeType)
            {
                case esriGeometryType.esriGeometryPoint:
                case esriGeometryType.esriGeometryMultipoint:
                    ISimpleMarkerSymbol marker = new SimpleMarkerSymbolClass();
                    marker.Style = esriSimpleMarkerStyle.esriSMSCircle;
                    marker.Size = 6;
                    marker.Color = colour;
                    return (ISymbol)marker;
                case esriGeometryType.esriGeometryPolyline:
                    ISimpleLineSymbol line = new SimpleLineSymbolClass();
                    line.Style = esriSimpleLineStyle.esriSLSSolid;
                    line.Width = 1;
                    line.Color = colour;
                    return (ISymbol)line;
                default:
                    IRgbColor grey = new RgbColorClass();
                    grey.Red = 110;
                    grey.Green = 110;
                    grey.Blue = 110;
                    ISimpleLineSymbol outline = new SimpleLineSymbolClass();
                    outline.Style = esriSimpleLineStyle.esriSLSSolid;
                    outline.Width = 0.4;
                    outline.Color = grey;
                    ISimpleFillSymbol fill = new SimpleFillSymbolClass();
                    fill.Style = esriSimpleFillStyle.esriSFSSolid;
                    fill.Color = colour;
                    fill.Outline = outline;
                    return fill;
            }
        }
    }

    /// <summary>The annotation layer of a CAD drawing: a feature layer over its annotation class.</summary>
    public class CadAnnotationLayerClass : FeatureLayerClass
    {
    }

    public class LabelEngineLayerPropertiesClass : ILabelEngineLayerProperties, IAnnotateLayerProperties
    {
        public string Expression { get; set; } = "";
        public bool IsExpressionSimple { get; set; } = true;
        public ITextSymbol Symbol { get; set; } = new TextSymbolClass();
    }

    /// <summary>A feature layer's label properties: one label engine properties object.</summary>
    internal class AnnotateLayerPropertiesCollection : IAnnotateLayerPropertiesCollection, IAnnotateLayerPropertiesCollection2
    {
        internal readonly LabelEngineLayerPropertiesClass Item = new LabelEngineLayerPropertiesClass();

        public void QueryItem(int Index, out IAnnotateLayerProperties Item, out int ID)
        {
            // This stub's collection holds just the one label engine properties object, so any
            // index other than 0 throws; in ArcGIS a feature layer's collection can hold several
            // annotation classes.
            if (Index != 0)
            {
                throw new ArgumentOutOfRangeException("Index");
            }
            Item = this.Item;
            ID = Index;
        }
    }

    public class GroupLayerClass : IGroupLayer, ICompositeLayer
    {
        internal readonly List<ILayer> Layers = new List<ILayer>();

        public string Name { get; set; }
        public bool Visible { get; set; } = true;
        public double MinimumScale { get; set; }
        public double MaximumScale { get; set; }
        public bool Expanded { get; set; } = true;
        public int Count { get { return Layers.Count; } }

        public ILayer get_Layer(int Index)
        {
            return Layers[Index];
        }

        public void Add(ILayer Layer)
        {
            Layers.Add(Layer);
        }
    }

    /// <summary>An image layer: the picture and the envelope it covers in map units.</summary>
    public class RasterLayer : IRasterLayer
    {
        internal System.Drawing.Image Image;
        internal IEnvelope Extent;

        public string Name { get; set; }
        public bool Visible { get; set; } = true;
        public double MinimumScale { get; set; }
        public double MaximumScale { get; set; }

        /// <summary>Loads the image (.jpg, .tif, .bmp, ...). Its extent comes from a world file beside it
        /// (lines A, D, B, E, C, F) when there is one, else from its size in pixels.</summary>
        public void CreateFromFilePath(string FilePath)
        {
            Image = System.Drawing.Image.FromFile(FilePath);
            Name = Path.GetFileName(FilePath);
            int width = Image.Width, height = Image.Height;
            string worldFile = FindWorldFile(FilePath);
            if (worldFile == null)
            {
                Extent = new EnvelopeClass(0, 0, width, height);
                return;
            }
            List<double> t = new List<double>();
            foreach (string line in File.ReadAllLines(worldFile))
            {
                if (line.Trim().Length > 0 && t.Count < 6)
                {
                    t.Add(double.Parse(line.Trim(), CultureInfo.InvariantCulture));
                }
            }
            if (t.Count < 6)
            {
                throw new FormatException("World file " + worldFile + " needs six numbers.");
            }
            // x = A*col + B*row + C, y = D*col + E*row + F, at the pixel centres; the image's corners
            // lie half a pixel outside them.
            Extent = new EnvelopeClass();
            foreach (double col in new[] { -0.5, width - 0.5 })
            {
                foreach (double row in new[] { -0.5, height - 0.5 })
                {
                    double x = t[0] * col + t[2] * row + t[4];
                    double y = t[1] * col + t[3] * row + t[5];
                    Extent.Union(new EnvelopeClass(x, y, x, y));
                }
            }
        }

        // image.jpg -> image.jgw, image.tif -> image.tfw, image.bmp -> image.bpw or image.bgw, then
        // image.jpgw and image.wld.
        private static string FindWorldFile(string path)
        {
            string ext = Path.GetExtension(path);
            if (ext.Length < 3)
            {
                return null;
            }
            string[] candidates =
            {
                "." + ext[1] + ext[ext.Length - 1] + "w",
                ext.Equals(".bmp", StringComparison.OrdinalIgnoreCase) ? ".bgw" : ext + "w",
                ext + "w",
                ".wld"
            };
            foreach (string candidate in candidates)
            {
                string file = Path.ChangeExtension(path, candidate);
                if (File.Exists(file))
                {
                    return file;
                }
            }
            return null;
        }
    }

    /// <summary>A CAD drawing as one layer (a drawing can't be read here, so nothing of it is drawn).</summary>
    public class CadLayerClass : ICadLayer
    {
        public string Name { get; set; }
        public bool Visible { get; set; } = true;
        public double MinimumScale { get; set; }
        public double MaximumScale { get; set; }
        public ICadDrawingDataset CadDrawingDataset { get; set; }
    }
}
