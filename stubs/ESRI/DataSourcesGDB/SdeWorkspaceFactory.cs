// A plain stand-in for ArcGIS Engine (ESRI.ArcGIS.DataSourcesGDB): the SDE workspace factory,
// only so the first commit's SDE connection code compiles. There is no SDE server here.
using System;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geodatabase;

namespace ESRI.ArcGIS.DataSourcesGDB
{
    public class SdeWorkspaceFactoryClass : IWorkspaceFactory
    {
        public IWorkspace Open(IPropertySet ConnectionProperties, int hWnd)
        {
            throw new NotSupportedException("No SDE server here.");
        }

        public IWorkspace OpenFromFile(string fileName, int hWnd)
        {
            throw new NotSupportedException("No SDE server here.");
        }
    }
}
