// A plain stand-in for ArcGIS Engine (ESRI.ArcGIS.Carto): the interfaces and enum of maps, layers,
// renderers, legends, labels and histograms that LandMgr and the other stand-in namespaces use.
using ESRI.ArcGIS.DataSourcesFile;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;

namespace ESRI.ArcGIS.Carto
{
    public enum esriViewDrawPhase
    {
        esriViewNone = 0,
        esriViewBackground = 1,
        esriViewGeography = 2,
        esriViewGeoSelection = 4,
        esriViewGraphics = 8,
        esriViewGraphicSelection = 16,
        esriViewForeground = 32
    }

    // Maps and documents

    public interface IBasicMap
    {
    }

    /// <summary>
    /// Declares only these five members, while the ArcObjects IMap has many more, such as
    /// ClearLayers and the selection methods.
    /// </summary>
    public interface IMap
    {
        int LayerCount { get; }
        ILayer get_Layer(int Index);
        void AddLayer(ILayer Layer);
        void DeleteLayer(ILayer Layer);
        esriUnits MapUnits { get; set; }
    }

    public interface IActiveView
    {
        IEnvelope Extent { get; set; }
        IEnvelope FullExtent { get; set; }
        IScreenDisplay ScreenDisplay { get; }
        // ArcObjects types this ISelection; src only reads it `as IEnumFeature`.
        object Selection { get; }
        void Refresh();
        void PartialRefresh(esriViewDrawPhase phase, object Data, IEnvelope envelope);
    }

    public interface IGraphicsContainer
    {
        void AddElement(IElement Element, int zorder);
        void DeleteElement(IElement Element);
    }

    public interface IElement
    {
        IGeometry Geometry { get; set; }
    }

    public interface IMarkerElement
    {
        IMarkerSymbol Symbol { get; set; }
    }

    public interface IMapDocument
    {
        void Open(string sDocument, string bsPassword);
        int MapCount { get; }
        IMap get_Map(int mapIndex);
    }

    // Layers

    public interface ILayer
    {
        string Name { get; set; }
        bool Visible { get; set; }
        double MinimumScale { get; set; }
        double MaximumScale { get; set; }
    }

    public interface ICompositeLayer
    {
        int Count { get; }
        ILayer get_Layer(int Index);
    }

    public interface IGroupLayer : ILayer
    {
        void Add(ILayer Layer);
        bool Expanded { get; set; }
    }

    public interface IFeatureLayer : ILayer
    {
        IFeatureClass FeatureClass { get; set; }
    }

    public interface IGeoFeatureLayer : IFeatureLayer
    {
        IFeatureRenderer Renderer { get; set; }
        IAnnotateLayerPropertiesCollection AnnotationProperties { get; }
        bool DisplayAnnotation { get; set; }
    }

    public interface IFeatureSelection
    {
        ISelectionSet SelectionSet { get; }
        void Clear();
    }

    public interface IFeatureLayerDefinition
    {
        string DefinitionExpression { get; set; }
    }

    public interface ILayerEffects
    {
        bool SupportsTransparency { get; }
        short Transparency { get; set; }
    }

    public interface IRasterLayer : ILayer
    {
        void CreateFromFilePath(string FilePath);
    }

    public interface ICadLayer : ILayer
    {
        ICadDrawingDataset CadDrawingDataset { get; set; }
    }

    // Labels

    public interface IAnnotateLayerProperties
    {
    }

    public interface IAnnotateLayerPropertiesCollection
    {
    }

    public interface IAnnotateLayerPropertiesCollection2
    {
        void QueryItem(int Index, out IAnnotateLayerProperties Item, out int ID);
    }

    public interface ILabelEngineLayerProperties
    {
        string Expression { get; set; }
        bool IsExpressionSimple { get; set; }
        ITextSymbol Symbol { get; set; }
    }

    // Legends (the counts, headings and labels are for the table of contents)

    public interface ILegendInfo
    {
        int LegendGroupCount { get; }
        ILegendGroup get_LegendGroup(int Index);
    }

    public interface ILegendGroup
    {
        string Heading { get; }
        bool Visible { get; set; }
        int ClassCount { get; }
        ILegendClass get_Class(int Index);
    }

    public interface ILegendClass
    {
        string Label { get; }
        ISymbol Symbol { get; set; }
    }

    // Renderers

    public interface IFeatureRenderer
    {
    }

    public interface ISimpleRenderer
    {
        ISymbol Symbol { get; set; }
        string Label { get; set; }
    }

    public interface IUniqueValueRenderer
    {
        int FieldCount { get; set; }
        string get_Field(int Index);
        void set_Field(int Index, string Field);
        int ValueCount { get; }
        string get_Value(int Index);
        void AddValue(string Value, string Heading, ISymbol Symbol);
        string get_Label(string Value);
        void set_Label(string Value, string Label);
        ISymbol get_Symbol(string Value);
        ISymbol DefaultSymbol { get; set; }
    }

    public interface IClassBreaksRenderer
    {
        string Field { get; set; }
        int BreakCount { get; set; }
        double get_Break(int Index);
        void set_Break(int Index, double Limit);
        string get_Label(int Index);
        void set_Label(int Index, string Label);
        ISymbol get_Symbol(int Index);
        void set_Symbol(int Index, ISymbol Symbol);
        double MinimumBreak { get; set; }
        bool SortClassesAscending { get; set; }
    }

    public interface IClassBreaksUIProperties
    {
        string ColorRamp { get; set; }
        void set_LowBreak(int Index, double Limit);
    }

    public interface IRendererFields
    {
        int FieldCount { get; }
        string get_Field(int Index);
        string get_FieldAlias(int Index);
        void AddField(string Name, string Alias);
    }

    public interface IDotDensityRenderer
    {
        IDotDensityFillSymbol DotDensitySymbol { get; set; }
        double DotValue { get; set; }
        bool MaintainSize { get; set; }
        string ColorScheme { get; set; }
        void CreateLegend();
    }

    public interface IChartRenderer
    {
        IChartSymbol ChartSymbol { get; set; }
        ISymbol BaseSymbol { get; set; }
        bool UseOverposter { get; set; }
        void CreateLegend();
    }

    // Histograms

    public interface IBasicHistogram
    {
        void GetHistogram(out object doubleArrayValues, out object longArrayFrequencies);
    }

    public interface ITableHistogram
    {
        ITable Table { get; set; }
        string Field { get; set; }
    }

    // Stand-in plumbing: the symbol a renderer draws a feature with (read by the map control).
    internal interface IFeatureSymbolSource
    {
        ISymbol SymbolFor(IFeature feature);
    }
}
