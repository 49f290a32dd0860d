// A plain stand-in for ArcGIS Engine (ESRI.ArcGIS.Controls): interfaces, enums, event arguments and delegates
// of the map, table-of-contents and symbology controls.
using ESRI.ArcGIS.Display;

namespace ESRI.ArcGIS.Controls
{
    public enum esriSymbologyStyleClass
    {
        esriStyleClassFillSymbols = 0,
        esriStyleClassLineSymbols = 1,
        esriStyleClassMarkerSymbols = 2,
        esriStyleClassTextSymbols = 3
    }

    public enum esriTOCControlItem
    {
        esriTOCControlItemNone = 0,
        esriTOCControlItemMap = 1,
        esriTOCControlItemLayer = 2,
        esriTOCControlItemHeading = 3,
        esriTOCControlItemLegendClass = 4
    }

    public interface ISymbologyStyleClass
    {
        void AddItem(IStyleGalleryItem item, int index);
        void SelectItem(int index);
        esriSymbologyStyleClass StyleClass { get; }
    }

    public class IMapControlEvents2_OnExtentUpdatedEvent
    {
    }

    public class IMapControlEvents2_OnMouseMoveEvent
    {
        /// <summary>
        /// Only the map coordinates are carried, unlike ArcGIS's event, which also passes button,
        /// shift and the pixel x and y.
        /// </summary>
        public double mapX;
        public double mapY;
    }

    public class ISymbologyControlEvents_OnItemSelectedEvent
    {
        public object styleGalleryItem;
    }

    public class ITOCControlEvents_OnBeginLabelEditEvent
    {
        public bool canEdit;
    }

    public class ITOCControlEvents_OnMouseDownEvent
    {
        /// <summary>
        /// ArcGIS's event also carries the shift state.
        /// </summary>
        public int button;
        public int x;
        public int y;
    }

    public class ITOCControlEvents_OnMouseUpEvent
    {
        public int button;
        public int x;
        public int y;
    }

    public delegate void IMapControlEvents2_Ax_OnExtentUpdatedEventHandler(object sender, IMapControlEvents2_OnExtentUpdatedEvent e);
    public delegate void IMapControlEvents2_Ax_OnMouseMoveEventHandler(object sender, IMapControlEvents2_OnMouseMoveEvent e);
    public delegate void ISymbologyControlEvents_Ax_OnItemSelectedEventHandler(object sender, ISymbologyControlEvents_OnItemSelectedEvent e);
    public delegate void ITOCControlEvents_Ax_OnBeginLabelEditEventHandler(object sender, ITOCControlEvents_OnBeginLabelEditEvent e);
    public delegate void ITOCControlEvents_Ax_OnMouseDownEventHandler(object sender, ITOCControlEvents_OnMouseDownEvent e);
    public delegate void ITOCControlEvents_Ax_OnMouseUpEventHandler(object sender, ITOCControlEvents_OnMouseUpEvent e);
}
