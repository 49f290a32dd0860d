// A plain stand-in for ArcGIS Engine (ESRI.ArcGIS.Geometry): points, envelopes, polylines,
// polygons and multipoints as plain coordinate holders, with the members LandMgr and the
// other stand-in namespaces use.
using System;
using System.Collections.Generic;

namespace ESRI.ArcGIS.Geometry
{
    public enum esriGeometryType
    {
        esriGeometryNull = 0,
        esriGeometryPoint = 1,
        esriGeometryMultipoint = 2,
        esriGeometryPolyline = 3,
        esriGeometryPolygon = 4,
        esriGeometryEnvelope = 5,
        esriGeometryMultiPatch = 9
    }

    public interface IGeometry
    {
        esriGeometryType GeometryType { get; }
        IEnvelope Envelope { get; }
    }

    public interface IPoint : IGeometry
    {
        double X { get; set; }
        double Y { get; set; }
        void PutCoords(double X, double Y);
    }

    public interface IEnvelope : IGeometry
    {
        double XMin { get; set; }
        double YMin { get; set; }
        double XMax { get; set; }
        double YMax { get; set; }
        double Width { get; }
        double Height { get; }
        bool IsEmpty { get; }
        void PutCoords(double XMin, double YMin, double XMax, double YMax);
        void Union(IEnvelope inEnvelope);
    }

    public class PointClass : IPoint
    {
        public PointClass() { }
        public PointClass(double x, double y) { X = x; Y = y; }
        public double X { get; set; }
        public double Y { get; set; }
        public void PutCoords(double X, double Y) { this.X = X; this.Y = Y; }
        public esriGeometryType GeometryType { get { return esriGeometryType.esriGeometryPoint; } }
        public IEnvelope Envelope { get { return new EnvelopeClass(X, Y, X, Y); } }
    }

    public class EnvelopeClass : IEnvelope
    {
        private bool empty = true;
        private double xMin, yMin, xMax, yMax;

        public EnvelopeClass() { }
        public EnvelopeClass(double xMin, double yMin, double xMax, double yMax) { PutCoords(xMin, yMin, xMax, yMax); }

        public double XMin { get { return xMin; } set { xMin = value; empty = false; } }
        public double YMin { get { return yMin; } set { yMin = value; empty = false; } }
        public double XMax { get { return xMax; } set { xMax = value; empty = false; } }
        public double YMax { get { return yMax; } set { yMax = value; empty = false; } }
        public double Width { get { return empty ? 0 : xMax - xMin; } }
        public double Height { get { return empty ? 0 : yMax - yMin; } }
        public bool IsEmpty { get { return empty; } }
        public esriGeometryType GeometryType { get { return esriGeometryType.esriGeometryEnvelope; } }
        public IEnvelope Envelope { get { return empty ? new EnvelopeClass() : new EnvelopeClass(xMin, yMin, xMax, yMax); } }

        public void PutCoords(double XMin, double YMin, double XMax, double YMax)
        {
            xMin = Math.Min(XMin, XMax); xMax = Math.Max(XMin, XMax);
            yMin = Math.Min(YMin, YMax); yMax = Math.Max(YMin, YMax);
            empty = false;
        }

        public void Union(IEnvelope inEnvelope)
        {
            if (inEnvelope == null || inEnvelope.IsEmpty) return;
            if (empty) { PutCoords(inEnvelope.XMin, inEnvelope.YMin, inEnvelope.XMax, inEnvelope.YMax); return; }
            PutCoords(Math.Min(xMin, inEnvelope.XMin), Math.Min(yMin, inEnvelope.YMin),
                      Math.Max(xMax, inEnvelope.XMax), Math.Max(yMax, inEnvelope.YMax));
        }
    }

    /// <summary>The short coclass name used with <c>new Envelope()</c>.</summary>
    public class Envelope : EnvelopeClass { }

    /// <summary>Polylines, polygons and multipoints: lists of parts, each a list of points.</summary>
    public abstract class PointCollectionGeometry : IGeometry
    {
        public readonly List<IPoint[]> Parts = new List<IPoint[]>();
        public abstract esriGeometryType GeometryType { get; }
        public IEnvelope Envelope
        {
            get
            {
                IEnvelope env = new EnvelopeClass();
                foreach (IPoint[] part in Parts)
                    foreach (IPoint p in part) env.Union(p.Envelope);
                return env;
            }
        }
    }

    public class PolylineClass : PointCollectionGeometry
    {
        public override esriGeometryType GeometryType { get { return esriGeometryType.esriGeometryPolyline; } }
    }

    public class PolygonClass : PointCollectionGeometry
    {
        public override esriGeometryType GeometryType { get { return esriGeometryType.esriGeometryPolygon; } }
    }

    /// <summary>A multipoint: one part holding all its points.</summary>
    public class MultipointClass : PointCollectionGeometry
    {
        public override esriGeometryType GeometryType { get { return esriGeometryType.esriGeometryMultipoint; } }
    }
}
