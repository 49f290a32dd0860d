// A plain stand-in for ArcGIS Engine (ESRI.ArcGIS.Geodatabase): query filters, selection sets,
// feature enumerations, and an in-memory feature class (FeatureTable) that the shapefile and CAD
// workspaces of ESRI.ArcGIS.DataSourcesFile fill. Where clauses are evaluated with System.Data's
// DataTable expression engine.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text.RegularExpressions;
using ESRI.ArcGIS.Geometry;

namespace ESRI.ArcGIS.Geodatabase
{
    public class QueryFilter : IQueryFilter
    {
        public string WhereClause { get; set; }
    }

    public class SelectionSetClass : ISelectionSet
    {
        internal readonly List<int> IDs = new List<int>();

        public void Add(int OID)
        {
            if (!IDs.Contains(OID))
            {
                IDs.Add(OID);
            }
        }
    }

    public class EnumFeatureClass : IEnumFeature
    {
        private readonly List<IFeature> features;
        private int next;

        public EnumFeatureClass(IEnumerable<IFeature> features)
        {
            this.features = new List<IFeature>(features);
        }

        public void Reset()
        {
            next = 0;
        }

        public IFeature Next()
        {
            return next < features.Count ? features[next++] : null;
        }
    }

    internal class Field : IField
    {
        public Field(string name, esriFieldType type)
        {
            Name = name;
            Type = type;
        }

        public string Name { get; private set; }
        public string AliasName { get { return Name; } }
        public esriFieldType Type { get; private set; }
    }

    internal class Fields : IFields
    {
        internal readonly List<IField> List = new List<IField>();

        public int FieldCount { get { return List.Count; } }

        public IField get_Field(int Index)
        {
            return List[Index];
        }

        public int FindField(string Name)
        {
            return List.FindIndex(f => string.Equals(f.Name, Name, StringComparison.OrdinalIgnoreCase));
        }

        public int FindFieldByAliasName(string Name)
        {
            return List.FindIndex(f => string.Equals(f.AliasName, Name, StringComparison.OrdinalIgnoreCase));
        }
    }

    /// <summary>
    /// A feature class held in memory: field 0 is the OID ("FID"), field 1 the shape ("Shape"),
    /// the rest are attributes kept in a DataTable (column 0 the OID, then the attributes), so
    /// feature i is row i and has OID i.
    /// </summary>
    internal class FeatureTable : IFeatureClass, ITable, IDataset
    {
        internal readonly Fields FieldList = new Fields();
        internal readonly DataTable Table = new DataTable();
        internal readonly List<IFeature> Features = new List<IFeature>();
        internal bool Changed;

        public FeatureTable(string name, IWorkspace workspace, esriGeometryType shapeType, esriFeatureType featureType)
        {
            Name = name;
            Workspace = workspace;
            ShapeType = shapeType;
            FeatureType = featureType;
            Table.CaseSensitive = true;
            FieldList.List.Add(new Field("FID", esriFieldType.esriFieldTypeOID));
            FieldList.List.Add(new Field("Shape", esriFieldType.esriFieldTypeGeometry));
            Table.Columns.Add("FID", typeof(int));
        }

        public string Name { get; private set; }
        public IWorkspace Workspace { get; private set; }
        public esriGeometryType ShapeType { get; private set; }
        public esriFeatureType FeatureType { get; private set; }
        public IFields Fields { get { return FieldList; } }

        internal void AddField(string name, esriFieldType type, Type dataType)
        {
            FieldList.List.Add(new Field(name, type));
            Table.Columns.Add(name, dataType);
        }

        /// <summary>Adds a feature with the given shape and attribute values (in field order after Shape).</summary>
        internal void AddFeature(IGeometry shape, object[] values)
        {
            DataRow row = Table.NewRow();
            row[0] = Features.Count;
            for (int i = 0; i < values.Length; i++)
            {
                row[i + 1] = values[i] ?? DBNull.Value;
            }
            Table.Rows.Add(row);
            Features.Add(new FeatureRow(this, row, shape));
        }

        internal void Clear()
        {
            Features.Clear();
            Table.Rows.Clear();
            Changed = false;
        }

        public int FindField(string Name)
        {
            return FieldList.FindField(Name);
        }

        /// <summary>
        /// Recycling is ignored, so every NextFeature call gives a separate feature object. In
        /// ArcGIS a recycling cursor reuses one feature object for each call.
        /// </summary>
        public IFeatureCursor Search(IQueryFilter filter, bool Recycling)
        {
            return new FeatureCursor(Select(filter == null ? null : filter.WhereClause));
        }

        /// <summary>The features whose attributes satisfy the where clause (all when it is empty).</summary>
        internal List<IFeature> Select(string whereClause)
        {
            if (string.IsNullOrWhiteSpace(whereClause))
            {
                return new List<IFeature>(Features);
            }
            List<IFeature> result = new List<IFeature>();
            foreach (DataRow row in Table.Select(Translate(whereClause), "FID"))
            {
                result.Add(Features[(int)row[0]]);
            }
            return result;
        }

        /// <summary>
        /// Rewrites the shapefile SQL forms the DataTable engine lacks: date 'text' becomes #text#
        /// (the text as the current culture wrote it), "field" becomes [field].
        /// </summary>
        internal static string Translate(string whereClause)
        {
            string s = Regex.Replace(whereClause, @"\bdate\s*'([^']*)'", m =>
            {
                DateTime dt;
                if (DateTime.TryParse(m.Groups[1].Value, CultureInfo.CurrentCulture, DateTimeStyles.None, out dt))
                {
                    return "#" + dt.ToString("MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture) + "#";
                }
                return "#" + m.Groups[1].Value + "#";
            }, RegexOptions.IgnoreCase);
            return Regex.Replace(s, "'(?:[^']|'')*'|\"([^\"]*)\"", m => m.Groups[1].Success ? "[" + m.Groups[1].Value + "]" : m.Value);
        }
    }

    internal class FeatureRow : IFeature
    {
        private readonly FeatureTable table;
        private readonly DataRow row;

        public FeatureRow(FeatureTable table, DataRow row, IGeometry shape)
        {
            this.table = table;
            this.row = row;
            Shape = shape;
        }

        public int OID { get { return (int)row[0]; } }
        public IGeometry Shape { get; set; }
        public IGeometry ShapeCopy { get { return CopyGeometry(Shape); } }
        public IEnvelope Extent { get { return Shape == null ? new EnvelopeClass() : Shape.Envelope; } }
        public IFields Fields { get { return table.FieldList; } }

        public object get_Value(int Index)
        {
            if (Index == 1)
            {
                return Shape;
            }
            return row[Index == 0 ? 0 : Index - 1];
        }

        public void set_Value(int Index, object Value)
        {
            if (Index == 1)
            {
                Shape = Value as IGeometry;
            }
            else if (Index > 1)
            {
                row[Index - 1] = Value ?? DBNull.Value;
            }
        }

        /// <summary>
        /// Store here only marks the table as changed and writes nothing, unlike ArcGIS, where
        /// Store saves the feature to its table.
        /// </summary>
        public void Store()
        {
            table.Changed = true;
        }

        internal static IGeometry CopyGeometry(IGeometry geometry)
        {
            IPoint point = geometry as IPoint;
            if (point != null)
            {
                return new PointClass(point.X, point.Y);
            }
            PointCollectionGeometry source = geometry as PointCollectionGeometry;
            if (source == null)
            {
                return geometry == null ? null : geometry.Envelope;
            }
            PointCollectionGeometry copy;
            if (source is PolygonClass)
            {
                copy = new PolygonClass();
            }
            else if (source is PolylineClass)
            {
                copy = new PolylineClass();
            }
            else
            {
                copy = new MultipointClass();
            }
            foreach (IPoint[] part in source.Parts)
            {
                copy.Parts.Add(Array.ConvertAll(part, p => (IPoint)new PointClass(p.X, p.Y)));
            }
            return copy;
        }
    }

    internal class FeatureCursor : IFeatureCursor
    {
        private readonly List<IFeature> features;
        private int next;

        public FeatureCursor(List<IFeature> features)
        {
            this.features = features;
        }

        public IFeature NextFeature()
        {
            return next < features.Count ? features[next++] : null;
        }
    }
}
