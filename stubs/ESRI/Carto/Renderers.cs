// A plain stand-in for ArcGIS Engine (ESRI.ArcGIS.Carto): feature renderers that keep what is set on
// them and give it back, their legends (built from their contents; a legend class's symbol written
// back goes into the renderer), and the table histogram.
using System;
using System.Collections.Generic;
using System.Linq;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.Geodatabase;

namespace ESRI.ArcGIS.Carto
{
    internal class LegendClass : ILegendClass
    {
        private readonly Func<ISymbol> read;
        private readonly Action<ISymbol> write;

        public LegendClass(string label, Func<ISymbol> read, Action<ISymbol> write)
        {
            Label = label ?? "";
            this.read = read;
            this.write = write;
        }

        public string Label { get; private set; }
        public ISymbol Symbol { get { return read(); } set { write(value); } }
    }

    internal class LegendGroup : ILegendGroup
    {
        internal readonly List<ILegendClass> Classes = new List<ILegendClass>();

        public string Heading { get; internal set; }
        public bool Visible { get; set; } = true;
        public int ClassCount { get { return Classes.Count; } }

        public ILegendClass get_Class(int Index)
        {
            return Classes[Index];
        }
    }

    /// <summary>A renderer's legend groups; rebuilt from the renderer on each read, keeping each group's Visible.</summary>
    internal class Legend
    {
        private readonly List<LegendGroup> groups = new List<LegendGroup>();

        internal int Count { get; private set; }

        internal void Begin()
        {
            Count = 0;
        }

        internal LegendGroup Add(string heading)
        {
            if (Count == groups.Count)
            {
                groups.Add(new LegendGroup());
            }
            LegendGroup group = groups[Count++];
            group.Heading = heading ?? "";
            group.Classes.Clear();
            return group;
        }

        internal ILegendGroup Get(int index)
        {
            if (index < 0 || index >= Count)
            {
                throw new ArgumentOutOfRangeException("Index");
            }
            return groups[index];
        }

        /// <summary>The value of a feature's field, or null when the field is missing.</summary>
        internal static object ValueOf(IFeature feature, string field)
        {
            int index = field == null ? -1 : feature.Fields.FindField(field);
            return index < 0 ? null : feature.get_Value(index);
        }

        /// <summary>Puts a symbol in place of the one at index in a symbol array, keeping dot counts and chart values.</summary>
        internal static void ReplaceSymbol(ISymbolArray array, int index, ISymbol symbol)
        {
            int count = array.SymbolCount;
            ISymbol[] symbols = new ISymbol[count];
            int[] dots = new int[count];
            double[] values = new double[count];
            IDotDensityFillSymbol dotSymbol = array as IDotDensityFillSymbol;
            IChartSymbol chartSymbol = array as IChartSymbol;
            for (int i = 0; i < count; i++)
            {
                symbols[i] = array.get_Symbol(i);
                if (dotSymbol != null) dots[i] = dotSymbol.get_DotCount(i);
                if (chartSymbol != null) values[i] = chartSymbol.get_Value(i);
            }
            symbols[index] = symbol;
            array.ClearSymbols();
            for (int i = 0; i < count; i++)
            {
                array.AddSymbol(symbols[i]);
                if (dotSymbol != null) dotSymbol.set_DotCount(i, dots[i]);
                if (chartSymbol != null) chartSymbol.set_Value(i, values[i]);
            }
        }
    }

    public class SimpleRendererClass : ISimpleRenderer, IFeatureRenderer, ILegendInfo, IFeatureSymbolSource
    {
        private readonly Legend legend = new Legend();

        public ISymbol Symbol { get; set; }
        public string Label { get; set; }

        public int LegendGroupCount { get { BuildLegend(); return legend.Count; } }

        public ILegendGroup get_LegendGroup(int Index)
        {
            BuildLegend();
            return legend.Get(Index);
        }

        private void BuildLegend()
        {
            legend.Begin();
            legend.Add("").Classes.Add(new LegendClass(Label, () => Symbol, s => Symbol = s));
        }

        ISymbol IFeatureSymbolSource.SymbolFor(IFeature feature)
        {
            return Symbol;
        }
    }

    public class UniqueValueRendererClass : IUniqueValueRenderer, IFeatureRenderer, ILegendInfo, IFeatureSymbolSource
    {
        private readonly Legend legend = new Legend();
        private readonly List<string> fields = new List<string>();
        private readonly List<string> values = new List<string>();
        private readonly Dictionary<string, ISymbol> symbols = new Dictionary<string, ISymbol>();
        private readonly Dictionary<string, string> labels = new Dictionary<string, string>();
        private readonly Dictionary<string, string> headings = new Dictionary<string, string>();

        public int FieldCount
        {
            get { return fields.Count; }
            set
            {
                while (fields.Count < value) fields.Add("");
                if (fields.Count > value) fields.RemoveRange(value, fields.Count - value);
            }
        }

        public string get_Field(int Index)
        {
            return fields[Index];
        }

        public void set_Field(int Index, string Field)
        {
            fields[Index] = Field;
        }

        public int ValueCount { get { return values.Count; } }

        public string get_Value(int Index)
        {
            return values[Index];
        }

        public void AddValue(string Value, string Heading, ISymbol Symbol)
        {
            if (!values.Contains(Value))
            {
                values.Add(Value);
                labels[Value] = Value;
            }
            headings[Value] = Heading;
            symbols[Value] = Symbol;
        }

        public string get_Label(string Value)
        {
            string label;
            return labels.TryGetValue(Value, out label) ? label : null;
        }

        public void set_Label(string Value, string Label)
        {
            labels[Value] = Label;
        }

        public ISymbol get_Symbol(string Value)
        {
            ISymbol symbol;
            return symbols.TryGetValue(Value, out symbol) ? symbol : null;
        }

        public ISymbol DefaultSymbol { get; set; }

        public int LegendGroupCount { get { BuildLegend(); return legend.Count; } }

        public ILegendGroup get_LegendGroup(int Index)
        {
            BuildLegend();
            return legend.Get(Index);
        }

        // One legend group per heading, in the order the headings first appear.
        private void BuildLegend()
        {
            legend.Begin();
            Dictionary<string, LegendGroup> groups = new Dictionary<string, LegendGroup>();
            foreach (string value in values)
            {
                string heading = headings[value] ?? "";
                LegendGroup group;
                if (!groups.TryGetValue(heading, out group))
                {
                    group = legend.Add(heading);
                    groups[heading] = group;
                }
                string key = value;
                group.Classes.Add(new LegendClass(labels[key], () => get_Symbol(key), s => symbols[key] = s));
            }
            if (DefaultSymbol != null)
            {
                legend.Add("").Classes.Add(new LegendClass("<all other values>", () => DefaultSymbol, s => DefaultSymbol = s));
            }
        }

        ISymbol IFeatureSymbolSource.SymbolFor(IFeature feature)
        {
            string[] parts = new string[fields.Count];
            for (int i = 0; i < fields.Count; i++)
            {
                object value = Legend.ValueOf(feature, fields[i]);
                parts[i] = value == null || value is DBNull ? "<Null>" : Convert.ToString(value);
            }
            ISymbol symbol;
            return symbols.TryGetValue(string.Join(",", parts), out symbol) ? symbol : DefaultSymbol;
        }
    }

    public class ClassBreaksRendererClass : IClassBreaksRenderer, IClassBreaksUIProperties, IFeatureRenderer, ILegendInfo, IFeatureSymbolSource
    {
        private readonly Legend legend = new Legend();
        private readonly List<double> breaks = new List<double>();
        private readonly List<double> lowBreaks = new List<double>();
        private readonly List<string> labels = new List<string>();
        private readonly List<ISymbol> symbols = new List<ISymbol>();
        private double minimumBreak;
        private bool minimumSet;

        public string Field { get; set; }

        public int BreakCount
        {
            get { return breaks.Count; }
            set
            {
                Resize(breaks, value, 0.0);
                Resize(lowBreaks, value, double.NaN);
                Resize(labels, value, "");
                Resize(symbols, value, null);
            }
        }

        private static void Resize<T>(List<T> list, int count, T empty)
        {
            while (list.Count < count) list.Add(empty);
            if (list.Count > count) list.RemoveRange(count, list.Count - count);
        }

        public double get_Break(int Index)
        {
            return breaks[Index];
        }

        public void set_Break(int Index, double Limit)
        {
            breaks[Index] = Limit;
        }

        public string get_Label(int Index)
        {
            return labels[Index];
        }

        public void set_Label(int Index, string Label)
        {
            labels[Index] = Label;
        }

        public ISymbol get_Symbol(int Index)
        {
            return symbols[Index];
        }

        public void set_Symbol(int Index, ISymbol Symbol)
        {
            symbols[Index] = Symbol;
        }

        public double MinimumBreak
        {
            get { return minimumBreak; }
            set { minimumBreak = value; minimumSet = true; }
        }

        public bool SortClassesAscending { get; set; } = true;

        public string ColorRamp { get; set; }

        public void set_LowBreak(int Index, double Limit)
        {
            lowBreaks[Index] = Limit;
        }

        public int LegendGroupCount { get { BuildLegend(); return legend.Count; } }

        public ILegendGroup get_LegendGroup(int Index)
        {
            BuildLegend();
            return legend.Get(Index);
        }

        private void BuildLegend()
        {
            legend.Begin();
            LegendGroup group = legend.Add(Field);
            for (int n = 0; n < breaks.Count; n++)
            {
                int i = SortClassesAscending ? n : breaks.Count - 1 - n;
                group.Classes.Add(new LegendClass(labels[i], () => symbols[i], s => symbols[i] = s));
            }
        }

        // A value belongs to the first class whose break it does not exceed and whose lower edge
        // (its low break, else the previous break, else the minimum break) it reaches.
        ISymbol IFeatureSymbolSource.SymbolFor(IFeature feature)
        {
            object value = Legend.ValueOf(feature, Field);
            if (value == null || value is DBNull)
            {
                return null;
            }
            double x = Convert.ToDouble(value);
            for (int i = 0; i < breaks.Count; i++)
            {
                if (x > breaks[i])
                {
                    continue;
                }
                if (!double.IsNaN(lowBreaks[i]))
                {
                    return x >= lowBreaks[i] ? symbols[i] : null;
                }
                if (i == 0 && minimumSet && x < minimumBreak)
                {
                    return null;
                }
                return symbols[i];
            }
            return null;
        }
    }

    /// <summary>The renderer fields and per-field legend shared by the dot density and chart renderers.</summary>
    public abstract class FieldsRenderer : IRendererFields, IFeatureRenderer, ILegendInfo
    {
        internal readonly Legend legend = new Legend();
        private readonly List<string> fields = new List<string>();
        private readonly List<string> aliases = new List<string>();

        public int FieldCount { get { return fields.Count; } }

        public string get_Field(int Index)
        {
            return fields[Index];
        }

        public string get_FieldAlias(int Index)
        {
            return aliases[Index];
        }

        public void AddField(string Name, string Alias)
        {
            fields.Add(Name);
            aliases.Add(Alias);
        }

        public void CreateLegend()
        {
            BuildLegend();
        }

        public int LegendGroupCount { get { BuildLegend(); return legend.Count; } }

        public ILegendGroup get_LegendGroup(int Index)
        {
            BuildLegend();
            return legend.Get(Index);
        }

        /// <summary>The symbol array holding one symbol per field.</summary>
        internal abstract ISymbolArray FieldSymbols { get; }

        // One class per field, drawn with that field's symbol in the array.
        internal virtual void BuildLegend()
        {
            legend.Begin();
            LegendGroup group = legend.Add("");
            ISymbolArray array = FieldSymbols;
            for (int n = 0; n < fields.Count; n++)
            {
                int i = n;
                group.Classes.Add(new LegendClass(aliases[i],
                    () => array != null && i < array.SymbolCount ? array.get_Symbol(i) : null,
                    s => { if (array != null && i < array.SymbolCount) Legend.ReplaceSymbol(array, i, s); }));
            }
        }
    }

    public class DotDensityRendererClass : FieldsRenderer, IDotDensityRenderer, IFeatureSymbolSource
    {
        public IDotDensityFillSymbol DotDensitySymbol { get; set; }
        public double DotValue { get; set; }
        public bool MaintainSize { get; set; }
        public string ColorScheme { get; set; }

        internal override ISymbolArray FieldSymbols { get { return DotDensitySymbol as ISymbolArray; } }

        /// <summary>
        /// Every feature gets the one dot density symbol whatever its field values, and DotValue
        /// and MaintainSize play no part. In ArcGIS, each polygon's dot count follows its field
        /// values divided by DotValue.
        /// </summary>
        ISymbol IFeatureSymbolSource.SymbolFor(IFeature feature)
        {
            return DotDensitySymbol as ISymbol;
        }
    }

    public class ChartRendererClass : FieldsRenderer, IChartRenderer, IFeatureSymbolSource
    {
        public IChartSymbol ChartSymbol { get; set; }
        public ISymbol BaseSymbol { get; set; }
        public bool UseOverposter { get; set; }

        internal override ISymbolArray FieldSymbols { get { return ChartSymbol as ISymbolArray; } }

        // The fields' classes, then the base symbol in a group of its own.
        internal override void BuildLegend()
        {
            base.BuildLegend();
            if (BaseSymbol != null)
            {
                legend.Add("").Classes.Add(new LegendClass("", () => BaseSymbol, s => BaseSymbol = s));
            }
        }

        /// <summary>
        /// Each feature is given only the base symbol. ArcGIS also draws a chart for each feature
        /// from its field values, which this stub never does.
        /// </summary>
        ISymbol IFeatureSymbolSource.SymbolFor(IFeature feature)
        {
            return BaseSymbol;
        }
    }

    /// <summary>The short coclass name used with <c>new ChartRenderer()</c>.</summary>
    public class ChartRenderer : ChartRendererClass
    {
    }

    /// <summary>Distinct numeric values of a field of a table, ascending, with how often each occurs.</summary>
    public class BasicTableHistogram : IBasicHistogram, ITableHistogram
    {
        public ITable Table { get; set; }
        public string Field { get; set; }

        public void GetHistogram(out object doubleArrayValues, out object longArrayFrequencies)
        {
            // In this stub the table must also be a feature class, or this cast throws
            // InvalidCastException. The ArcGIS histogram reads any ITable set on it.
            IFeatureClass featureClass = (IFeatureClass)Table;
            int index = featureClass.FindField(Field);
            if (index < 0)
            {
                throw new ArgumentException("No field " + Field + " in the table.");
            }
            SortedDictionary<double, int> counts = new SortedDictionary<double, int>();
            IFeatureCursor cursor = featureClass.Search(null, false);
            for (IFeature feature = cursor.NextFeature(); feature != null; feature = cursor.NextFeature())
            {
                object value = feature.get_Value(index);
                if (value == null || value is DBNull)
                {
                    continue;
                }
                double x = Convert.ToDouble(value);
                int n;
                counts.TryGetValue(x, out n);
                counts[x] = n + 1;
            }
            doubleArrayValues = counts.Keys.ToArray();
            longArrayFrequencies = counts.Values.ToArray();
        }
    }
}
