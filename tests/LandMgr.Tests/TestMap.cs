/*
 * Builds a fresh temporary map for tests and returns the path of its .mxd file. Create makes a new
 * folder and writes four shapefiles through F and Write. F turns alternating name/value arguments
 * into a feature's attributes, and Box supplies rectangular polygons. The .mxd is a small text
 * file that lists those shapefiles by relative path with display names, with the district layer
 * inside a group.
 */
using System;
using System.Collections.Generic;
using System.IO;
using NetTopologySuite.Features;
using NetTopologySuite.Geometries;
using NetTopologySuite.IO.Esri;

namespace LandMgr.Tests
{
    /// <summary>Writes small shapefiles and a stand-in map document into a new folder.</summary>
    static class TestMap
    {
        static readonly GeometryFactory gf = new GeometryFactory();

        public static Polygon Box(double x0, double y0, double x1, double y1)
        {
            // The ring runs (x0,y0), (x0,y1), (x1,y1), (x1,y0) and repeats the first point to
            // close it. Box(0,0,10,10) goes (0,0)→(0,10)→(10,10)→(10,0)→(0,0).
            return gf.CreatePolygon(new[] { new Coordinate(x0, y0), new Coordinate(x0, y1), new Coordinate(x1, y1), new Coordinate(x1, y0), new Coordinate(x0, y0) });
        }

        static void Write(string path, params Feature[] features)
        {
            Shapefile.WriteAllFeatures(features, path);
        }

        static Feature F(Geometry g, params object[] nameValues)
        {
            AttributesTable a = new AttributesTable();
            // Arguments are read in pairs as name, value. An odd count makes nameValues[i + 1]
            // throw IndexOutOfRangeException, and a non-string name fails the cast.
            for (int i = 0; i < nameValues.Length; i += 2) a.Add((string)nameValues[i], nameValues[i + 1]);
            return new Feature(g, a);
        }

        /// <summary>Districts (行政区), roads (道路), places (地名), map sheets (图幅); returns the .mxd path.</summary>
        public static string Create()
        {
            // The "N" format gives 32 hex digits without hyphens, so every call gets its own
            // folder. Create never deletes it.
            string dir = Path.Combine(Path.GetTempPath(), "landmgr-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // The boxes nest: 荔湾 (0..10) lies inside 广州 (0..50), which lies inside 广东 (0..100). 韶关
            // covers the upper-right quarter. All four features carry the same attribute names.
            Write(Path.Combine(dir, "district.shp"),
                F(Box(0, 0, 100, 100), "name", "广东", "code", "44", "towncode", "44", "area", 100.5, "farm", 60.5, "pop", 30),
                F(Box(0, 0, 10, 10), "name", "荔湾", "code", "440103", "towncode", "440103", "area", 10.25, "farm", 2.5, "pop", 10),
                F(Box(0, 0, 50, 50), "name", "广州", "code", "4401", "towncode", "4401", "area", 50.5, "farm", 20.5, "pop", 20),
                F(Box(50, 50, 100, 100), "name", "韶关", "code", "4402", "towncode", "4402", "area", 25.75, "farm", 12.25, "pop", 10));
            // 中山路 lies inside 广州's box and 中山大道 inside 韶关's. 解放路 at x=20, y=60..90 falls only
            // within 广东.
            Write(Path.Combine(dir, "roads.shp"),
                F(gf.CreateLineString(new[] { new Coordinate(10, 20), new Coordinate(40, 20) }), "name", "中山路"),
                F(gf.CreateLineString(new[] { new Coordinate(60, 70), new Coordinate(90, 80) }), "name", "中山大道"),
                F(gf.CreateLineString(new[] { new Coordinate(20, 60), new Coordinate(20, 90) }), "name", "解放路"));
            // 火车站 at (30,30) is inside 广州 but outside 荔湾. 中山纪念堂 at (70,60) is inside 韶关.
            Write(Path.Combine(dir, "places.shp"),
                F(gf.CreatePoint(new Coordinate(30, 30)), "name", "火车站"),
                F(gf.CreatePoint(new Coordinate(70, 60)), "name", "中山纪念堂"));
            // The two sheets split the full extent at x=50 into left and right halves.
            Write(Path.Combine(dir, "sheets.shp"),
                F(Box(0, 0, 50, 100), "sheetno", "F49G001"),
                F(Box(50, 0, 100, 100), "sheetno", "F49G002"));
            string mxd = Path.Combine(dir, "land.mxd");
            // Each line holds one directive. A shapefile line gives a path relative to this
            // folder, then "|" and the layer's display name. The group…end pair encloses the
            // district layer.
            File.WriteAllText(mxd,
                "units esriUnknownUnits\n" +
                "shapefile places.shp | 地名\n" +
                "shapefile roads.shp | 道路\n" +
                "group 基础\n" +
                "shapefile district.shp | 行政区\n" +
                "end\n" +
                "shapefile sheets.shp | 图幅\n");
            return mxd;
        }
    }
}
