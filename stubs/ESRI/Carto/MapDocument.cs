// A plain stand-in for ArcGIS Engine (ESRI.ArcGIS.Carto): the map document. A real .mxd can't be read
// here; the stand-in reads its own plain text form of a map document, one map per document:
//
//   # a comment; blank lines are ignored
//   units esriMeters                          the map's units (an esriUnits name)
//   shapefile roads/roads.shp | Roads         a shapefile layer; the name defaults to the file name
//                                             without extension
//   image scans/sheet1.jpg | Sheet 1          an image layer (.jpg/.tif/.bmp, world file beside it
//                                             if any); the name defaults to the file name
//   group Base data                           a group layer holding the layers up to its `end`;
//     shapefile parcels.shp                   groups nest
//   end
//
// Paths are relative to the document's folder (`/` or `\`). Layers are listed top first.
using System;
using System.Collections.Generic;
using System.IO;
using ESRI.ArcGIS.DataSourcesFile;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geodatabase;

namespace ESRI.ArcGIS.Carto
{
    public class MapDocumentClass : IMapDocument
    {
        private MapClass map;

        public int MapCount { get { return map == null ? 0 : 1; } }

        public IMap get_Map(int mapIndex)
        {
            if (map == null || mapIndex != 0)
            {
                throw new ArgumentOutOfRangeException("mapIndex");
            }
            return map;
        }

        public void Open(string sDocument, string bsPassword)
        {
            string folder = Path.GetDirectoryName(Path.GetFullPath(sDocument));
            MapClass newMap = new MapClass();
            Stack<GroupLayerClass> groups = new Stack<GroupLayerClass>();
            string[] lines = File.ReadAllLines(sDocument);
            for (int n = 0; n < lines.Length; n++)
            {
                string line = lines[n].Trim();
                if (line.Length == 0 || line.StartsWith("#"))
                {
                    continue;
                }
                int space = line.IndexOfAny(new[] { ' ', '\t' });
                string keyword = space < 0 ? line : line.Substring(0, space);
                string rest = space < 0 ? "" : line.Substring(space + 1).Trim();
                string[] parts = rest.Split(new[] { '|' }, 2);
                string path = parts[0].Trim();
                string name = parts.Length > 1 ? parts[1].Trim() : null;
                ILayer layer;
                switch (keyword)
                {
                    case "units":
                        newMap.MapUnits = (esriUnits)Enum.Parse(typeof(esriUnits), rest);
                        continue;
                    case "end":
                        if (groups.Count == 0)
                        {
                            throw Error(sDocument, n, "`end` without `group`");
                        }
                        groups.Pop();
                        continue;
                    case "group":
                        layer = new GroupLayerClass { Name = rest };
                        break;
                    case "shapefile":
                        layer = OpenShapefile(Resolve(folder, path), name);
                        break;
                    case "image":
                        RasterLayer raster = new RasterLayer();
                        raster.CreateFromFilePath(Resolve(folder, path));
                        if (name != null)
                        {
                            raster.Name = name;
                        }
                        layer = raster;
                        break;
                    default:
                        throw Error(sDocument, n, "unknown line `" + line + "`");
                }
                if (groups.Count == 0)
                {
                    newMap.InsertLayer(layer, newMap.LayerCount);
                }
                else
                {
                    groups.Peek().Add(layer);
                }
                if (layer is GroupLayerClass)
                {
                    groups.Push((GroupLayerClass)layer);
                }
            }
            if (groups.Count > 0)
            {
                throw Error(sDocument, lines.Length - 1, "group `" + groups.Peek().Name + "` has no `end`");
            }
            map = newMap;
        }

        private static string Resolve(string folder, string path)
        {
            return Path.Combine(folder, path.Replace('\\', Path.DirectorySeparatorChar));
        }

        private static FeatureLayerClass OpenShapefile(string path, string name)
        {
            IWorkspaceFactory factory = new ShapefileWorkspaceFactoryClass();
            IFeatureWorkspace workspace = (IFeatureWorkspace)factory.OpenFromFile(Path.GetDirectoryName(path), 0);
            FeatureLayerClass layer = new FeatureLayerClass();
            layer.FeatureClass = workspace.OpenFeatureClass(Path.GetFileNameWithoutExtension(path));
            layer.Name = name ?? Path.GetFileNameWithoutExtension(path);
            return layer;
        }

        private static FormatException Error(string document, int line, string message)
        {
            return new FormatException(document + ", line " + (line + 1) + ": " + message);
        }
    }
}
