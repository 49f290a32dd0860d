// A plain stand-in for ArcGIS Engine (ESRI.ArcGIS.Display): the screen display and style gallery item.
namespace ESRI.ArcGIS.Display
{
    public class ScreenDisplayClass : IScreenDisplay
    {
        // Plumbing: set by the map control so that UpdateWindow repaints it at once.
        internal System.Action Updating;

        public bool SuppressResize { get; set; }

        // Drawing itself is done by the map control; these only bracket it.
        public void StartDrawing(int hDC, short cacheID)
        {
        }

        public void FinishDrawing()
        {
        }

        public void UpdateWindow()
        {
            if (Updating != null)
            {
                Updating();
            }
        }
    }

    public class ServerStyleGalleryItemClass : IStyleGalleryItem
    {
        public object Item { get; set; }
        public string Name { get; set; }
    }
}
