// A plain stand-in for ArcGIS Engine (ESRI.ArcGIS.Display): bar, pie and stacked chart symbols.
// Each is a chart symbol, a symbol array (one fill symbol and one value per chart field) and a marker symbol.
using ESRI.ArcGIS.esriSystem;

namespace ESRI.ArcGIS.Display
{
    public class BarChartSymbolClass : IBarChartSymbol, IChartSymbol, I3DChartSymbol, ISymbolArray, IMarkerSymbol, ISymbol, ICopyable
    {
        private SymbolList bars = new SymbolList();

        public double MaxValue { get; set; }
        public bool Display3D { get; set; }
        public double Thickness { get; set; } = 5;
        public ILineSymbol Axes { get; set; } = new SimpleLineSymbolClass();
        public bool ShowAxes { get; set; }
        public double Spacing { get; set; } = 1;
        public bool VerticalBars { get; set; } = true;
        public double Width { get; set; } = 6;
        public double Angle { get; set; }
        public IColor Color { get; set; } = ColorMath.NewRgb(0, 0, 0);
        public double Size { get; set; } = 30;
        public esriRasterOpCode ROP2 { get; set; } = esriRasterOpCode.esriROPCopyPen;

        public double get_Value(int Index)
        {
            return bars.Get(Index);
        }

        public void set_Value(int Index, double Value)
        {
            bars.Set(Index, Value);
        }

        public int SymbolCount
        {
            get { return bars.Symbols.Count; }
        }

        public void AddSymbol(ISymbol Symbol)
        {
            bars.Symbols.Add(Symbol);
        }

        public void ClearSymbols()
        {
            bars.Clear();
        }

        public ISymbol get_Symbol(int Index)
        {
            return bars.Symbols[Index];
        }

        object ICopyable.CopyObject()
        {
            BarChartSymbolClass copy = (BarChartSymbolClass)MemberwiseClone();
            copy.bars = bars.Copy();
            copy.Axes = Copier.Of(Axes);
            copy.Color = Copier.Of(Color);
            return copy;
        }
    }

    public class PieChartSymbolClass : IPieChartSymbol, IChartSymbol, I3DChartSymbol, ISymbolArray, IMarkerSymbol, ISymbol, ICopyable
    {
        private SymbolList slices = new SymbolList();

        public double MaxValue { get; set; }
        public bool Display3D { get; set; }
        public double Thickness { get; set; } = 5;
        public bool Clockwise { get; set; } = true;
        public ILineSymbol Outline { get; set; } = new SimpleLineSymbolClass();
        public bool UseOutline { get; set; }
        public double Angle { get; set; }
        public IColor Color { get; set; } = ColorMath.NewRgb(0, 0, 0);
        public double Size { get; set; } = 30;
        public esriRasterOpCode ROP2 { get; set; } = esriRasterOpCode.esriROPCopyPen;

        public double get_Value(int Index)
        {
            return slices.Get(Index);
        }

        public void set_Value(int Index, double Value)
        {
            slices.Set(Index, Value);
        }

        public int SymbolCount
        {
            get { return slices.Symbols.Count; }
        }

        public void AddSymbol(ISymbol Symbol)
        {
            slices.Symbols.Add(Symbol);
        }

        public void ClearSymbols()
        {
            slices.Clear();
        }

        public ISymbol get_Symbol(int Index)
        {
            return slices.Symbols[Index];
        }

        object ICopyable.CopyObject()
        {
            PieChartSymbolClass copy = (PieChartSymbolClass)MemberwiseClone();
            copy.slices = slices.Copy();
            copy.Outline = Copier.Of(Outline);
            copy.Color = Copier.Of(Color);
            return copy;
        }
    }

    public class StackedChartSymbolClass : IStackedChartSymbol, IChartSymbol, I3DChartSymbol, ISymbolArray, IMarkerSymbol, ISymbol, ICopyable
    {
        private SymbolList parts = new SymbolList();

        public double MaxValue { get; set; }
        public bool Display3D { get; set; }
        public double Thickness { get; set; } = 5;
        public ILineSymbol Outline { get; set; } = new SimpleLineSymbolClass();
        public bool UseOutline { get; set; }
        public bool VerticalBar { get; set; } = true;
        public double Width { get; set; } = 6;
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
            StackedChartSymbolClass copy = (StackedChartSymbolClass)MemberwiseClone();
            copy.parts = parts.Copy();
            copy.Outline = Copier.Of(Outline);
            copy.Color = Copier.Of(Color);
            return copy;
        }
    }
}
