// A plain stand-in for ArcGIS Engine (namespace stdole): the OLE font LandMgr's text symbols carry.
using ESRI.ArcGIS.esriSystem;

namespace stdole
{
    public interface IFontDisp
    {
        string Name { get; set; }
        decimal Size { get; set; }
        bool Bold { get; set; }
        bool Italic { get; set; }
        bool Underline { get; set; }
    }

    public class StdFontClass : IFontDisp, ICopyable
    {
        public string Name { get; set; } = "Arial";
        public decimal Size { get; set; } = 8;
        public bool Bold { get; set; }
        public bool Italic { get; set; }
        public bool Underline { get; set; }

        object ICopyable.CopyObject()
        {
            return MemberwiseClone();
        }
    }
}
