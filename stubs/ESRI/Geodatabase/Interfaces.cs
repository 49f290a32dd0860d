// A plain stand-in for ArcGIS Engine (ESRI.ArcGIS.Geodatabase): the interfaces and enums
// LandMgr and the other stand-in namespaces use.
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.esriSystem;

namespace ESRI.ArcGIS.Geodatabase
{
    public enum esriFieldType
    {
        esriFieldTypeSmallInteger = 0,
        esriFieldTypeInteger = 1,
        esriFieldTypeSingle = 2,
        esriFieldTypeDouble = 3,
        esriFieldTypeString = 4,
        esriFieldTypeDate = 5,
        esriFieldTypeOID = 6,
        esriFieldTypeGeometry = 7,
        esriFieldTypeBlob = 8,
        esriFieldTypeRaster = 9,
        esriFieldTypeGUID = 10,
        esriFieldTypeGlobalID = 11,
        esriFieldTypeXML = 12
    }

    public enum esriFeatureType
    {
        esriFTSimple = 1,
        esriFTSimpleJunction = 7,
        esriFTSimpleEdge = 8,
        esriFTComplexJunction = 9,
        esriFTComplexEdge = 10,
        esriFTAnnotation = 11,
        esriFTCoverageAnnotation = 12,
        esriFTDimension = 13,
        esriFTRasterCatalogItem = 14
    }

    public enum esriWorkspaceType
    {
        esriFileSystemWorkspace = 0,
        esriLocalDatabaseWorkspace = 1,
        esriRemoteDatabaseWorkspace = 2
    }

    public interface IField
    {
        string Name { get; }
        string AliasName { get; }
        esriFieldType Type { get; }
    }

    public interface IFields
    {
        int FieldCount { get; }
        IField get_Field(int Index);
        int FindField(string Name);
        int FindFieldByAliasName(string Name);
    }

    public interface IQueryFilter
    {
        string WhereClause { get; set; }
    }

    public interface IFeature
    {
        int OID { get; }
        IGeometry Shape { get; set; }
        IGeometry ShapeCopy { get; }
        IEnvelope Extent { get; }
        IFields Fields { get; }
        object get_Value(int Index);
        void set_Value(int Index, object Value);
        void Store();
    }

    public interface IFeatureCursor
    {
        IFeature NextFeature();
    }

    public interface ITable
    {
    }

    public interface IFeatureClass
    {
        IFields Fields { get; }
        int FindField(string Name);
        esriGeometryType ShapeType { get; }
        esriFeatureType FeatureType { get; }
        IFeatureCursor Search(IQueryFilter filter, bool Recycling);
    }

    public interface IWorkspace
    {
        string PathName { get; }
        esriWorkspaceType Type { get; }
    }

    public interface IDataset
    {
        string Name { get; }
        IWorkspace Workspace { get; }
    }

    public interface IFeatureDataset : IDataset
    {
    }

    public interface IFeatureClassContainer
    {
        int ClassCount { get; }
        IFeatureClass get_Class(int Index);
    }

    public interface IFeatureWorkspace
    {
        IFeatureClass OpenFeatureClass(string Name);
        IFeatureDataset OpenFeatureDataset(string Name);
    }

    public interface IWorkspaceEdit
    {
        void StartEditing(bool withUndoRedo);
        void StartEditOperation();
        void StopEditOperation();
        void StopEditing(bool saveEdits);
    }

    public interface IWorkspaceFactory
    {
        IWorkspace Open(IPropertySet ConnectionProperties, int hWnd);
        IWorkspace OpenFromFile(string fileName, int hWnd);
    }

    public interface ISelectionSet
    {
        void Add(int OID);
    }

    public interface IEnumFeature
    {
        void Reset();
        IFeature Next();
    }
}
