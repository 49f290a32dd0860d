// A plain stand-in for ArcGIS Engine (ESRI.ArcGIS.DataSourcesFile): the CAD workspace factory.
// A .dwg drawing can't be read here (no package does it), so a CAD workspace is a plain stand-in:
// OpenFeatureDataset(name) gives a dataset holding empty point, polyline, polygon, multipatch and
// annotation feature classes, the classes ArcGIS presents a drawing as. Nothing is read from the drawing.
using System;
using System.Collections.Generic;
using System.IO;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;

namespace ESRI.ArcGIS.DataSourcesFile
{
    public class CadWorkspaceFactoryClass : IWorkspaceFactory
    {
        public IWorkspace Open(IPropertySet ConnectionProperties, int hWnd)
        {
            throw new NotSupportedException("A CAD workspace is opened with OpenFromFile.");
        }

        public IWorkspace OpenFromFile(string fileName, int hWnd)
        {
            if (!Directory.Exists(fileName))
            {
                throw new DirectoryNotFoundException(fileName);
            }
            return new CadWorkspace(fileName);
        }
    }

    internal class CadWorkspace : IWorkspace, IFeatureWorkspace, ICadDrawingWorkspace
    {
        public CadWorkspace(string folder)
        {
            PathName = folder;
        }

        public string PathName { get; private set; }
        public esriWorkspaceType Type { get { return esriWorkspaceType.esriFileSystemWorkspace; } }

        public IFeatureClass OpenFeatureClass(string Name)
        {
            throw new NotSupportedException("CAD feature classes are reached through OpenFeatureDataset.");
        }

        /// <summary>The drawing's dataset with its five (empty) classes; null when the file is not there.</summary>
        public IFeatureDataset OpenFeatureDataset(string Name)
        {
            if (!File.Exists(Path.Combine(PathName, Name)))
            {
                return null;
            }
            return new CadFeatureDataset(Name, this);
        }

        public ICadDrawingDataset OpenCadDrawingDataset(string Name)
        {
            if (!File.Exists(Path.Combine(PathName, Name)))
            {
                return null;
            }
            return new CadFeatureDataset(Name, this);
        }
    }

    internal class CadFeatureDataset : IFeatureDataset, IFeatureClassContainer, ICadDrawingDataset
    {
        private readonly List<IFeatureClass> classes = new List<IFeatureClass>();

        public CadFeatureDataset(string name, IWorkspace workspace)
        {
            Name = name;
            Workspace = workspace;
            classes.Add(new FeatureTable("Point", workspace, esriGeometryType.esriGeometryPoint, esriFeatureType.esriFTSimple));
            classes.Add(new FeatureTable("Polyline", workspace, esriGeometryType.esriGeometryPolyline, esriFeatureType.esriFTSimple));
            classes.Add(new FeatureTable("Polygon", workspace, esriGeometryType.esriGeometryPolygon, esriFeatureType.esriFTSimple));
            classes.Add(new FeatureTable("MultiPatch", workspace, esriGeometryType.esriGeometryMultiPatch, esriFeatureType.esriFTSimple));
            classes.Add(new FeatureTable("Annotation", workspace, esriGeometryType.esriGeometryPolygon, esriFeatureType.esriFTCoverageAnnotation));
        }

        public string Name { get; private set; }
        public IWorkspace Workspace { get; private set; }
        public int ClassCount { get { return classes.Count; } }

        public IFeatureClass get_Class(int Index)
        {
            return classes[Index];
        }
    }
}
