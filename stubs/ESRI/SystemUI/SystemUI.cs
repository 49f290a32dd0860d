// A plain stand-in for ArcGIS Engine (ESRI.ArcGIS.SystemUI): the command and tool interfaces the map window uses.
namespace ESRI.ArcGIS.SystemUI
{
    public interface ICommand
    {
        void OnCreate(object hook);
        void OnClick();
    }

    public interface ITool
    {
    }
}
