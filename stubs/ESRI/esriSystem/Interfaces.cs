// A plain stand-in for ArcGIS Engine (ESRI.ArcGIS.esriSystem): the interfaces and enums LandMgr uses.
namespace ESRI.ArcGIS.esriSystem
{
    public enum esriUnits
    {
        esriUnknownUnits = 0,
        esriInches = 1,
        esriPoints = 2,
        esriFeet = 3,
        esriYards = 4,
        esriMiles = 5,
        esriNauticalMiles = 6,
        esriMillimeters = 7,
        esriCentimeters = 8,
        esriMeters = 9,
        esriKilometers = 10,
        esriDecimalDegrees = 11,
        esriDecimeters = 12
    }

    public interface IPropertySet
    {
        void SetProperty(string Name, object Value);
    }

    public interface IObjectCopy
    {
        object Copy(object pInObject);
    }

    public interface IClassifyGEN
    {
        object ClassBreaks { get; }
        void Classify(object doubleArrayValues, object longArrayFrequencies, ref int numClasses);
    }
}
