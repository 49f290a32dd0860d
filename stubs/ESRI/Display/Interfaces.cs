// A plain stand-in for ArcGIS Engine (ESRI.ArcGIS.Display): the interfaces and enums LandMgr uses.
using stdole;

namespace ESRI.ArcGIS.Display
{
    public enum esriColorRampAlgorithm
    {
        esriHSVAlgorithm = 0,
        esriCIELabAlgorithm = 1,
        esriLabLChAlgorithm = 2
    }

    /// <summary>
    /// Only two raster op codes are defined here, while ArcObjects has the full set of Windows
    /// binary raster operations.
    /// </summary>
    public enum esriRasterOpCode
    {
        esriROPNotXOrPen = 10,
        esriROPCopyPen = 13
    }

    /// <summary>
    /// This style enum and the ones below it keep only one member each, unlike the ArcObjects
    /// enums, which also have the other styles and alignments.
    /// </summary>
    public enum esriSimpleFillStyle
    {
        esriSFSSolid = 0
    }

    public enum esriSimpleLineStyle
    {
        esriSLSSolid = 0
    }

    public enum esriSimpleMarkerStyle
    {
        esriSMSCircle = 0
    }

    public enum esriTextHorizontalAlignment
    {
        esriTHACenter = 1
    }

    /// <summary>
    /// This IColor lacks the CMYK, UseWindowsDithering and CIELAB members of the ArcObjects
    /// interface.
    /// </summary>
    public interface IColor
    {
        int RGB { get; set; }
        bool NullColor { get; set; }
        byte Transparency { get; set; }
    }

    public interface IRgbColor : IColor
    {
        int Red { get; set; }
        int Green { get; set; }
        int Blue { get; set; }
    }

    public interface IHsvColor : IColor
    {
        int Hue { get; set; }
        int Saturation { get; set; }
        int Value { get; set; }
    }

    public interface IEnumColors
    {
        void Reset();
        IColor Next();
    }

    public interface IColorRamp
    {
        IEnumColors Colors { get; }
        int Size { get; set; }
        void CreateRamp(out bool ok);
    }

    public interface IAlgorithmicColorRamp : IColorRamp
    {
        esriColorRampAlgorithm Algorithm { get; set; }
        IColor FromColor { get; set; }
        IColor ToColor { get; set; }
    }

    public interface IRandomColorRamp : IColorRamp
    {
        int StartHue { get; set; }
        int EndHue { get; set; }
        int MinSaturation { get; set; }
        int MaxSaturation { get; set; }
        int MinValue { get; set; }
        int MaxValue { get; set; }
        int Seed { get; set; }
    }

    /// <summary>
    /// ISymbol keeps only ROP2. The ArcObjects ISymbol also has SetupDC, Draw, QueryBoundary and
    /// ResetDC.
    /// </summary>
    public interface ISymbol
    {
        esriRasterOpCode ROP2 { get; set; }
    }

    public interface ILineSymbol
    {
        IColor Color { get; set; }
        double Width { get; set; }
    }

    public interface IMarkerSymbol
    {
        double Angle { get; set; }
        IColor Color { get; set; }
        double Size { get; set; }
    }

    public interface IFillSymbol
    {
        IColor Color { get; set; }
        ILineSymbol Outline { get; set; }
    }

    public interface ISimpleLineSymbol : ILineSymbol
    {
        esriSimpleLineStyle Style { get; set; }
    }

    public interface ISimpleMarkerSymbol : IMarkerSymbol
    {
        esriSimpleMarkerStyle Style { get; set; }
    }

    // Unlike ArcObjects, a simple fill symbol is also an ISymbol (frmPropertySetting.ClassBreaksAndDotDensity.cs passes one as ISymbol).
    public interface ISimpleFillSymbol : IFillSymbol, ISymbol
    {
        esriSimpleFillStyle Style { get; set; }
    }

    public interface IGradientFillSymbol : IFillSymbol
    {
        IColorRamp ColorRamp { get; set; }
        double GradientAngle { get; set; }
        double GradientPercentage { get; set; }
        int IntervalCount { get; set; }
    }

    public interface IDotDensityFillSymbol : IFillSymbol
    {
        IColor BackgroundColor { get; set; }
        double DotSize { get; set; }
        bool FixedPlacement { get; set; }
        int get_DotCount(int SymbolIndex);
        void set_DotCount(int SymbolIndex, int Count);
    }

    public interface ISymbolArray
    {
        int SymbolCount { get; }
        void AddSymbol(ISymbol Symbol);
        void ClearSymbols();
        ISymbol get_Symbol(int Index);
    }

    public interface IChartSymbol
    {
        double MaxValue { get; set; }
        double get_Value(int Index);
        void set_Value(int Index, double Value);
    }

    public interface I3DChartSymbol
    {
        bool Display3D { get; set; }
        double Thickness { get; set; }
    }

    public interface IBarChartSymbol
    {
        ILineSymbol Axes { get; set; }
        bool ShowAxes { get; set; }
        double Spacing { get; set; }
        bool VerticalBars { get; set; }
        double Width { get; set; }
    }

    public interface IPieChartSymbol
    {
        bool Clockwise { get; set; }
        ILineSymbol Outline { get; set; }
        bool UseOutline { get; set; }
    }

    public interface IStackedChartSymbol
    {
        ILineSymbol Outline { get; set; }
        bool UseOutline { get; set; }
        bool VerticalBar { get; set; }
        double Width { get; set; }
    }

    public interface ITextSymbol
    {
        IColor Color { get; set; }
        IFontDisp Font { get; set; }
        esriTextHorizontalAlignment HorizontalAlignment { get; set; }
        string Text { get; set; }
    }

    // The coclass interface of TextSymbolClass (`pSymbol is TextSymbol` in SymbolSelector.cs).
    public interface TextSymbol : ITextSymbol, ISymbol
    {
    }

    public interface IStyleGalleryItem
    {
        object Item { get; set; }
        string Name { get; set; }
    }

    public interface IScreenDisplay
    {
        void StartDrawing(int hDC, short cacheID);
        void FinishDrawing();
        bool SuppressResize { get; set; }
        void UpdateWindow();
    }
}
