// A plain stand-in for ArcGIS Engine (ESRI.ArcGIS.DataSourcesFile): the CAD drawing interfaces,
// compile-only (a .dwg can't be read here).
namespace ESRI.ArcGIS.DataSourcesFile
{
    public interface ICadDrawingDataset
    {
    }

    public interface ICadDrawingWorkspace
    {
        ICadDrawingDataset OpenCadDrawingDataset(string Name);
    }
}
