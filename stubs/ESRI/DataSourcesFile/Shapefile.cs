// A plain stand-in for ArcGIS Engine (ESRI.ArcGIS.DataSourcesFile): the shapefile workspace
// factory. A workspace is a folder; its feature classes are read from name.shp/.dbf with
// NetTopologySuite.IO.Esri.Shapefile, and an edit session saved with StopEditing(true) writes the
// attribute values back to the .dbf (the .shp and .shx are left as they are).
using System;
using System.Collections.Generic;
using System.IO;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;
using NetTopologySuite.IO.Esri;
using NetTopologySuite.IO.Esri.Dbf;
using NetTopologySuite.IO.Esri.Dbf.Fields;
using NetTopologySuite.IO.Esri.Shapefiles.Readers;
using Nts = NetTopologySuite.Geometries;

namespace ESRI.ArcGIS.DataSourcesFile
{
    public class ShapefileWorkspaceFactoryClass : IWorkspaceFactory
    {
        public IWorkspace Open(IPropertySet ConnectionProperties, int hWnd)
        {
            throw new NotSupportedException("A shapefile workspace is opened with OpenFromFile.");
        }

        public IWorkspace OpenFromFile(string fileName, int hWnd)
        {
            if (!Directory.Exists(fileName))
            {
                throw new DirectoryNotFoundException(fileName);
            }
            return new ShapefileWorkspace(fileName);
        }
    }

    internal class ShapefileWorkspace : IWorkspace, IFeatureWorkspace, IWorkspaceEdit
    {
        private readonly Dictionary<string, FeatureTable> opened = new Dictionary<string, FeatureTable>(StringComparer.OrdinalIgnoreCase);

        public ShapefileWorkspace(string folder)
        {
            PathName = folder;
        }

        public string PathName { get; private set; }
        public esriWorkspaceType Type { get { return esriWorkspaceType.esriFileSystemWorkspace; } }

        public IFeatureClass OpenFeatureClass(string Name)
        {
            string name = Path.GetFileNameWithoutExtension(Name);
            FeatureTable table;
            if (!opened.TryGetValue(name, out table))
            {
                table = Load(name);
                opened[name] = table;
            }
            return table;
        }

        public IFeatureDataset OpenFeatureDataset(string Name)
        {
            throw new NotSupportedException("A shapefile workspace holds no feature datasets.");
        }

        /// <summary>
        /// No undo or redo history is kept, even when withUndoRedo is true, unlike ArcGIS.
        /// </summary>
        public void StartEditing(bool withUndoRedo)
        {
        }

        /// <summary>
        /// Nothing is recorded for an edit operation, so edits can't be undone one operation at a
        /// time as they can in ArcGIS.
        /// </summary>
        public void StartEditOperation()
        {
        }

        public void StopEditOperation()
        {
        }

        public void StopEditing(bool saveEdits)
        {
            foreach (FeatureTable table in opened.Values)
            {
                if (!table.Changed)
                {
                    continue;
                }
                if (saveEdits)
                {
                    SaveDbf(table);
                    table.Changed = false;
                }
                else
                {
                    Fill(table);
                }
            }
        }

        private string ShpPath(string name)
        {
            return Path.Combine(PathName, name + ".shp");
        }

        private FeatureTable Load(string name)
        {
            string path = ShpPath(name);
            if (!File.Exists(path))
            {
                throw new FileNotFoundException("No shapefile " + path, path);
            }
            FeatureTable table;
            using (ShapefileReader reader = Shapefile.OpenRead(path))
            {
                table = new FeatureTable(name, this, GeometryType(reader.ShapeType), esriFeatureType.esriFTSimple);
                foreach (DbfField field in reader.Fields)
                {
                    if (field.FieldType == DbfType.Character)
                    {
                        table.AddField(field.Name, esriFieldType.esriFieldTypeString, typeof(string));
                    }
                    else if (field.FieldType == DbfType.Date)
                    {
                        table.AddField(field.Name, esriFieldType.esriFieldTypeDate, typeof(DateTime));
                    }
                    else if (field is DbfNumericInt32Field)
                    {
                        table.AddField(field.Name, esriFieldType.esriFieldTypeInteger, typeof(int));
                    }
                    else if (field is DbfNumericInt64Field)
                    {
                        table.AddField(field.Name, esriFieldType.esriFieldTypeInteger, typeof(long));
                    }
                    else if (field.FieldType == DbfType.Logical)
                    {
                        table.AddField(field.Name, esriFieldType.esriFieldTypeString, typeof(string));
                    }
                    else
                    {
                        table.AddField(field.Name, esriFieldType.esriFieldTypeDouble, typeof(double));
                    }
                }
            }
            Fill(table);
            return table;
        }

        /// <summary>(Re)reads the features of an opened class from its shapefile.</summary>
        private void Fill(FeatureTable table)
        {
            table.Clear();
            using (ShapefileReader reader = Shapefile.OpenRead(ShpPath(table.Name)))
            {
                while (reader.Read())
                {
                    object[] values = new object[reader.Fields.Count];
                    for (int i = 0; i < values.Length; i++)
                    {
                        object value = reader.Fields[i].Value;
                        if (value is bool)
                        {
                            value = (bool)value ? "T" : "F";
                        }
                        values[i] = value;
                    }
                    table.AddFeature(ToShape(reader.Geometry), values);
                }
            }
        }

        /// <summary>Rewrites the .dbf with the table's current attribute values, same fields and encoding.</summary>
        private void SaveDbf(FeatureTable table)
        {
            string dbfPath = Path.ChangeExtension(ShpPath(table.Name), ".dbf");
            DbfField[] fields;
            System.Text.Encoding encoding;
            using (DbfReader reader = new DbfReader(dbfPath))
            {
                fields = new DbfField[reader.Fields.Count];
                for (int i = 0; i < fields.Length; i++)
                {
                    fields[i] = reader.Fields[i];
                }
                encoding = reader.Encoding;
            }
            MemoryStream stream = new MemoryStream();
            using (DbfWriter writer = new DbfWriter(stream, fields, encoding))
            {
                foreach (System.Data.DataRow row in table.Table.Rows)
                {
                    for (int i = 0; i < fields.Length; i++)
                    {
                        object value = row[i + 1];
                        if (value == DBNull.Value)
                        {
                            value = null;
                        }
                        else if (fields[i].FieldType == DbfType.Logical)
                        {
                            value = value.ToString().Trim().ToUpperInvariant().StartsWith("T");
                        }
                        fields[i].Value = value;
                    }
                    writer.Write();
                }
            }
            File.WriteAllBytes(dbfPath, stream.ToArray());
        }

        private static esriGeometryType GeometryType(ShapeType type)
        {
            switch (type)
            {
                case ShapeType.Point:
                case ShapeType.PointM:
                case ShapeType.PointZM:
                    return esriGeometryType.esriGeometryPoint;
                case ShapeType.MultiPoint:
                case ShapeType.MultiPointM:
                case ShapeType.MultiPointZM:
                    return esriGeometryType.esriGeometryMultipoint;
                case ShapeType.PolyLine:
                case ShapeType.PolyLineM:
                case ShapeType.PolyLineZM:
                    return esriGeometryType.esriGeometryPolyline;
                case ShapeType.Polygon:
                case ShapeType.PolygonM:
                case ShapeType.PolygonZM:
                    return esriGeometryType.esriGeometryPolygon;
                case ShapeType.MultiPatch:
                    return esriGeometryType.esriGeometryMultiPatch;
                default:
                    return esriGeometryType.esriGeometryNull;
            }
        }

        /// <summary>NTS geometry to the Geometry namespace's classes (each line or ring one part).</summary>
        internal static IGeometry ToShape(Nts.Geometry geometry)
        {
            if (geometry == null)
            {
                return null;
            }
            Nts.Point point = geometry as Nts.Point;
            if (point != null)
            {
                return point.IsEmpty ? new PointClass() : new PointClass(point.X, point.Y);
            }
            PointCollectionGeometry shape;
            if (geometry is Nts.MultiPoint)
            {
                shape = new MultipointClass();
                shape.Parts.Add(Points(geometry.Coordinates));
                return shape;
            }
            if (geometry is Nts.Polygon || geometry is Nts.MultiPolygon)
            {
                shape = new PolygonClass();
                for (int i = 0; i < geometry.NumGeometries; i++)
                {
                    Nts.Polygon polygon = (Nts.Polygon)geometry.GetGeometryN(i);
                    shape.Parts.Add(Points(polygon.ExteriorRing.Coordinates));
                    foreach (Nts.LineString hole in polygon.InteriorRings)
                    {
                        shape.Parts.Add(Points(hole.Coordinates));
                    }
                }
                return shape;
            }
            shape = new PolylineClass();
            for (int i = 0; i < geometry.NumGeometries; i++)
            {
                shape.Parts.Add(Points(geometry.GetGeometryN(i).Coordinates));
            }
            return shape;
        }

        private static IPoint[] Points(Nts.Coordinate[] coordinates)
        {
            // Only X and Y are kept, so the Z and M values of PointZ or PolyLineM shapefiles are
            // dropped, unlike ArcGIS, which gives Z- and M-aware geometries for them.
            return Array.ConvertAll(coordinates, c => (IPoint)new PointClass(c.X, c.Y));
        }
    }
}
