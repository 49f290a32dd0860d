// A plain stand-in for ArcGIS Engine (ESRI.ArcGIS.ADF and ESRI.ArcGIS.ADF.COMSupport).
using System.Runtime.InteropServices;

namespace ESRI.ArcGIS.ADF
{
    public static class ComReleaser
    {
        // Releases a COM object; managed stand-in objects (e.g. feature cursors) are left alone.
        public static void ReleaseCOMObject(object o)
        {
            if (o != null && Marshal.IsComObject(o))
            {
                Marshal.ReleaseComObject(o);
            }
        }
    }
}

namespace ESRI.ArcGIS.ADF.COMSupport
{
    public static class AOUninitialize
    {
        // The stand-in holds no COM objects, so there is nothing to release.
        public static void Shutdown()
        {
        }
    }
}
