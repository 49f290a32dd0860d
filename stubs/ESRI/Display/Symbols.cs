// A plain stand-in for ArcGIS Engine (ESRI.ArcGIS.Display): simple marker, line and fill symbols,
// text, gradient fill and dot density fill symbols. They keep what is set on them and copy deeply.
using System.Collections.Generic;
using ESRI.ArcGIS.esriSystem;
using stdole;

namespace ESRI.ArcGIS.Display
{
    public class SimpleLineSymbolClass : ISimpleLineSymbol, ISymbol, ICopyable
    {
        public IColor Color { get; set; } = ColorMath.NewRgb(0, 0, 0);
        public double Width { get; set; } = 1;
        public esriSimpleLineStyle Style { get; set; } = esriSimpleLineStyle.esriSLSSolid;
        public esriRasterOpCode ROP2 { get; set; } = esriRasterOpCode.esriROPCopyPen;

        object ICopyable.CopyObject()
        {
            SimpleLineSymbolClass copy = (SimpleLineSymbolClass)MemberwiseClone();
            copy.Color = Copier.Of(Color);
            return copy;
        }
    }

    /// <summary>
    /// As with RgbColor, this plain subclass, like SimpleMarkerSymbol and SimpleFillSymbol below,
    /// stands for a coclass interface of the interop assembly. So `x is SimpleLineSymbol` is false
    /// here for an object created as SimpleLineSymbolClass, though it is true in ArcObjects.
    /// </summary>
    public class SimpleLineSymbol : SimpleLineSymbolClass
    {
    }

    public class SimpleMarkerSymbolClass : ISimpleMarkerSymbol, ISymbol, ICopyable
    {
        public double Angle { get; set; }
        public IColor Color { get; set; } = ColorMath.NewRgb(0, 0, 0);
        public double Size { get; set; } = 8;
        public esriSimpleMarkerStyle Style { get; set; } = esriSimpleMarkerStyle.esriSMSCircle;
        public esriRasterOpCode ROP2 { get; set; } = esriRasterOpCode.esriROPCopyPen;

        object ICopyable.CopyObject()
        {
            SimpleMarkerSymbolClass copy = (SimpleMarkerSymbolClass)MemberwiseClone();
            copy.Color = Copier.Of(Color);
            return copy;
        }
    }

    public class SimpleMarkerSymbol : SimpleMarkerSymbolClass
    {
    }

    public class SimpleFillSymbolClass : ISimpleFillSymbol, ICopyable
    {
        public IColor Color { get; set; } = ColorMath.NewRgb(128, 128, 128);
        public ILineSymbol Outline { get; set; } = new SimpleLineSymbolClass();
        public esriSimpleFillStyle Style { get; set; } = esriSimpleFillStyle.esriSFSSolid;
        public esriRasterOpCode ROP2 { get; set; } = esriRasterOpCode.esriROPCopyPen;

        object ICopyable.CopyObject()
        {
            SimpleFillSymbolClass copy = (SimpleFillSymbolClass)MemberwiseClone();
            copy.Color = Copier.Of(Color);
            copy.Outline = Copier.Of(Outline);
            return copy;
        }
    }

    public class SimpleFillSymbol : SimpleFillSymbolClass
    {
    }

    public class TextSymbolClass : TextSymbol, ICopyable
    {
        public IColor Color { get; set; } = ColorMath.NewRgb(0, 0, 0);
        public IFontDisp Font { get; set; } = new StdFontClass();
        public esriTextHorizontalAlignment HorizontalAlignment { get; set; } = esriTextHorizontalAlignment.esriTHACenter;
        public string Text { get; set; } = "";
        public esriRasterOpCode ROP2 { get; set; } = esriRasterOpCode.esriROPCopyPen;

        object ICopyable.CopyObject()
        {
            TextSymbolClass copy = (TextSymbolClass)MemberwiseClone();
            copy.Color = Copier.Of(Color);
            copy.Font = Copier.Of(Font);
            return copy;
        }
    }

    public class GradientFillSymbolClass : IGradientFillSymbol, ISymbol, ICopyable
    {
        public IColor Color { get; set; } = ColorMath.NewRgb(128, 128, 128);
        public ILineSymbol Outline { get; set; } = new SimpleLineSymbolClass();
        public IColorRamp ColorRamp { get; set; }
        public double GradientAngle { get; set; }
        public double GradientPercentage { get; set; } = 1;
        public int IntervalCount { get; set; } = 5;
        public esriRasterOpCode ROP2 { get; set; } = esriRasterOpCode.esriROPCopyPen;

        object ICopyable.CopyObject()
        {
            GradientFillSymbolClass copy = (GradientFillSymbolClass)MemberwiseClone();
            copy.Color = Copier.Of(Color);
            copy.Outline = Copier.Of(Outline);
            copy.ColorRamp = Copier.Of(ColorRamp);
            return copy;
        }
    }

    // Plumbing: the symbols of a symbol array with one number per symbol (chart value or dot count).
    internal class SymbolList
    {
        internal List<ISymbol> Symbols = new List<ISymbol>();
        internal List<double> Numbers = new List<double>();

        internal double Get(int index)
        {
            return index < Numbers.Count ? Numbers[index] : 0;
        }

        internal void Set(int index, double number)
        {
            while (Numbers.Count <= index)
            {
                Numbers.Add(0);
            }
            Numbers[index] = number;
        }

        internal void Clear()
        {
            Symbols.Clear();
            Numbers.Clear();
        }

        internal SymbolList Copy()
        {
            SymbolList copy = new SymbolList();
            foreach (ISymbol symbol in Symbols)
            {
                copy.Symbols.Add(Copier.Of(symbol));
            }
            copy.Numbers.AddRange(Numbers);
            return copy;
        }
    }

    public class DotDensityFillSymbolClass : IDotDensityFillSymbol, ISymbolArray, ISymbol, ICopyable
    {
        private SymbolList dots = new SymbolList();

        public IColor Color { get; set; } = ColorMath.NewRgb(0, 0, 0);
        public ILineSymbol Outline { get; set; } = new SimpleLineSymbolClass();
        public IColor BackgroundColor { get; set; } = ColorMath.NewRgb(255, 255, 255);
        public double DotSize { get; set; } = 2;
        public bool FixedPlacement { get; set; }
        public esriRasterOpCode ROP2 { get; set; } = esriRasterOpCode.esriROPCopyPen;

        public int SymbolCount
        {
            get { return dots.Symbols.Count; }
        }

        public void AddSymbol(ISymbol Symbol)
        {
            dots.Symbols.Add(Symbol);
        }

        public void ClearSymbols()
        {
            dots.Clear();
        }

        public ISymbol get_Symbol(int Index)
        {
            return dots.Symbols[Index];
        }

        public int get_DotCount(int SymbolIndex)
        {
            return (int)dots.Get(SymbolIndex);
        }

        public void set_DotCount(int SymbolIndex, int Count)
        {
            dots.Set(SymbolIndex, Count);
        }

        object ICopyable.CopyObject()
        {
            DotDensityFillSymbolClass copy = (DotDensityFillSymbolClass)MemberwiseClone();
            copy.Color = Copier.Of(Color);
            copy.Outline = Copier.Of(Outline);
            copy.BackgroundColor = Copier.Of(BackgroundColor);
            copy.dots = dots.Copy();
            return copy;
        }
    }
}
