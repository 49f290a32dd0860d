// A plain stand-in for ArcGIS Engine (ESRI.ArcGIS.Display): bar, pie and stacked chart symbols.
// Each is a chart symbol, a symbol array (one fill symbol and one value per chart field) and a marker symbol.
using ESRI.ArcGIS.esriSystem;

namespace ESRI.ArcGIS.Display
{
    /// <summary>What the three chart symbols share: the values and symbols per field, 3D, and the marker.</summary>
    public abstract class ChartSymbolBase : IChartSymbol, I3DChartSymbol, ISymbolArray, IMarkerSymbol, ISymbol, ICopyable
    {
        private SymbolList parts = new SymbolList();

        /// <summary>
        /// MaxValue, Display3D and Thickness, like every other setting here, are only stored.
        /// ArcObjects sizes and draws the chart from them, but nothing in this stub draws.
        /// </summary>
        public double MaxValue { get; set; }
        public bool Display3D { get; set; }
        public double Thickness { get; set; } = 5;
        public double Angle { get; set; }
        public IColor Color { get; set; } = ColorMath.NewRgb(0, 0, 0);
        public double Size { get; set; } = 30;
        public esriRasterOpCode ROP2 { get; set; } = esriRasterOpCode.esriROPCopyPen;

        public double get_Value(int Index)
        {
            return parts.Get(Index);
        }

        public void set_Value(int Index, double Value)
        {
            parts.Set(Index, Value);
        }

        public int SymbolCount
        {
            get { return parts.Symbols.Count; }
        }

        public void AddSymbol(ISymbol Symbol)
        {
            parts.Symbols.Add(Symbol);
        }

        public void ClearSymbols()
        {
            parts.Clear();
        }

        public ISymbol get_Symbol(int Index)
        {
            return parts.Symbols[Index];
        }

        object ICopyable.CopyObject()
        {
            return Copy();
        }

        internal virtual ChartSymbolBase Copy()
        {
            ChartSymbolBase copy = (ChartSymbolBase)MemberwiseClone();
            copy.parts = parts.Copy();
            copy.Color = Copier.Of(Color);
            return copy;
        }
    }

    public class BarChartSymbolClass : ChartSymbolBase, IBarChartSymbol
    {
        public ILineSymbol Axes { get; set; } = new SimpleLineSymbolClass();
        public bool ShowAxes { get; set; }
        public double Spacing { get; set; } = 1;
        public bool VerticalBars { get; set; } = true;
        public double Width { get; set; } = 6;

        internal override ChartSymbolBase Copy()
        {
            BarChartSymbolClass copy = (BarChartSymbolClass)base.Copy();
            copy.Axes = Copier.Of(Axes);
            return copy;
        }
    }

    public class PieChartSymbolClass : ChartSymbolBase, IPieChartSymbol
    {
        public bool Clockwise { get; set; } = true;
        public ILineSymbol Outline { get; set; } = new SimpleLineSymbolClass();
        public bool UseOutline { get; set; }

        internal override ChartSymbolBase Copy()
        {
            PieChartSymbolClass copy = (PieChartSymbolClass)base.Copy();
            copy.Outline = Copier.Of(Outline);
            return copy;
        }
    }

    public class StackedChartSymbolClass : ChartSymbolBase, IStackedChartSymbol
    {
        public ILineSymbol Outline { get; set; } = new SimpleLineSymbolClass();
        public bool UseOutline { get; set; }
        public bool VerticalBar { get; set; } = true;
        public double Width { get; set; } = 6;

        internal override ChartSymbolBase Copy()
        {
            StackedChartSymbolClass copy = (StackedChartSymbolClass)base.Copy();
            copy.Outline = Copier.Of(Outline);
            return copy;
        }
    }
}
