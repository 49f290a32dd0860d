/*
 * Tests the map window's location panels, its search tab and the search result form. Each test
 * opens the window inside Ui.Run, fills text boxes or picks tree nodes, and calls private handlers
 * by name through Ui.Call. It then checks the map extent, the selected feature OIDs, and the trees
 * or result table the handlers filled. Some tests write extra shapefiles with NetTopologySuite
 * beside the generated map document before opening it, so the window loads different data. The
 * small static helpers flatten extents, selections and trees into arrays or strings that a single
 * assertion can compare.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Controls;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;
using XPExplorerBar;
using Xunit;

namespace LandMgr.Tests
{
    /// <summary>The quick-location tab, the search tab and the search result form.</summary>
    public class LocationSearchTests
    {
        /// <summary>
        /// With no document given, a new one from TestMap.Create is used, so a test that needs
        /// extra shapefiles beside the document creates it first and passes its path.
        /// </summary>
        static frmMapCtrl Open(string mxd = null)
        {
            return MapWindowTests.Open(mxd ?? TestMap.Create());
        }

        /// <summary>
        /// nameValues alternates field name and value, so Row(g, "name", "界桩") gives one attribute.
        /// With an odd count the loop reads nameValues[i + 1] past the end and throws
        /// IndexOutOfRangeException.
        /// </summary>
        static NetTopologySuite.Features.Feature Row(NetTopologySuite.Geometries.Geometry g, params object[] nameValues)
        {
            NetTopologySuite.Features.AttributesTable a = new NetTopologySuite.Features.AttributesTable();
            for (int i = 0; i < nameValues.Length; i += 2) a.Add((string)nameValues[i], nameValues[i + 1]);
            return new NetTopologySuite.Features.Feature(g, a);
        }

        /// <summary>
        /// Values are not rounded, so the expected arrays in these tests must match the extent
        /// exactly. The order XMin, YMin, XMax, YMax matches arrays such as { 60, 70, 90, 80 }.
        /// </summary>
        static double[] Box(IEnvelope e)
        {
            return new[] { e.XMin, e.YMin, e.XMax, e.YMax };
        }

        /// <summary>
        /// Collects the OIDs of every selected feature in the active view, across all layers, in
        /// the enumeration's order. The result is empty when nothing is selected.
        /// </summary>
        static List<int> SelectedOids(AxMapControl map)
        {
            List<int> oids = new List<int>();
            // Reset is called first so that Next starts at the first selected feature, even if the
            // enumeration was used before.
            IEnumFeature selection = (IEnumFeature)map.ActiveView.Selection;
            selection.Reset();
            for (IFeature f = selection.Next(); f != null; f = selection.Next()) oids.Add(f.OID);
            return oids;
        }

        /// <summary>
        /// Only the top-level nodes are read; Shape below renders nested trees.
        /// </summary>
        static string[] Texts(TreeNodeCollection nodes)
        {
            List<string> texts = new List<string>();
            foreach (TreeNode n in nodes) texts.Add(n.Text);
            return texts.ToArray();
        }

        /// <summary>The text of a message box as Mono shows it.</summary>
        static string MessageText(Form box)
        {
            return Ui.Get<string>(box, "msgbox_text");
        }

        /// <summary>Opens the named location panel (the others collapse) and presses 定位.</summary>
        static void Locate(frmMapCtrl ctrl, string expando)
        {
            // All the location panels share the one LocatedButton_Click handler, so the panel left
            // open is what selects the road, place, coordinate, sheet or district search.
            Ui.Get<Expando>(ctrl, expando).Collapsed = false;
            Ui.Call(ctrl, "LocatedButton_Click", null, EventArgs.Empty);
        }

        [Fact]
        public void RoadAndPlaceSearchListHitsAndZoomToThem()
        {
            Ui.Run(() =>
            {
                frmMapCtrl ctrl = Open();
                AxMapControl map = Ui.Get<AxMapControl>(ctrl, "axMapControl");
                TreeView roads = Ui.Get<TreeView>(ctrl, "roadLocationTreeView");
                // "中山" is a substring of two road names. Both are listed as nodes, and the second
                // node is the one double-clicked below.
                Ui.Get<TextBox>(ctrl, "roadLocationTextBox").Text = "中山";
                Locate(ctrl, "roadLocationExpando");
                Assert.Equal(new[] { "中山路", "中山大道" }, Texts(roads.Nodes));
                roads.SelectedNode = roads.Nodes[1];
                Ui.Call(ctrl, "roadLocationTreeView_DoubleClick", roads, EventArgs.Empty);
                // Double-clicking a hit zooms to that road's envelope and selects it. Here the
                // road 中山大道 has OID 1.
                Assert.Equal(new double[] { 60, 70, 90, 80 }, Box(map.Extent));
                Assert.Equal(new[] { 1 }, SelectedOids(map));
                // Each new search replaces the list rather than adding to it: "解放" leaves one
                // node, and a name with no match leaves the tree empty.
                Ui.Get<TextBox>(ctrl, "roadLocationTextBox").Text = "解放";
                Locate(ctrl, "roadLocationExpando");
                Assert.Equal(new[] { "解放路" }, Texts(roads.Nodes));
                Ui.Get<TextBox>(ctrl, "roadLocationTextBox").Text = "长安街";
                Locate(ctrl, "roadLocationExpando");
                Assert.Empty(roads.Nodes);

                TreeView places = Ui.Get<TreeView>(ctrl, "pointLocationTreeView");
                Ui.Get<TextBox>(ctrl, "pointLocationTextBox").Text = "纪念";
                Locate(ctrl, "pointLocationExpando");
                Assert.Equal(new[] { "中山纪念堂" }, Texts(places.Nodes));
                places.SelectedNode = places.Nodes[0];
                Ui.Call(ctrl, "pointLocationTreeView_DoubleClick", places, EventArgs.Empty);
                // Only the centre is checked, to 6 decimal places: a place is a point, so its own
                // envelope gives no extent size to compare.
                Assert.Equal(70, (map.Extent.XMin + map.Extent.XMax) / 2, 6);
                Assert.Equal(60, (map.Extent.YMin + map.Extent.YMax) / 2, 6);

                string message = null;
                // The handler is registered before the button is pressed, because the message box
                // is modal. Closing the box inside the handler is what lets the click return.
                Ui.Answer<Form>(f => { message = MessageText(f); f.Close(); });
                Ui.Get<TextBox>(ctrl, "pointLocationTextBox").Text = "";
                Locate(ctrl, "pointLocationExpando");
                Assert.Equal("请输入所要查找的关键字！", message);
                // An empty keyword stops at the prompt, and the hit from the previous search stays
                // in the tree.
                Assert.Single(places.Nodes);
            });
        }

        [Fact]
        public void CoordinateLocationCentresTheMapAndFlashesAMarker()
        {
            Ui.Run(() =>
            {
                frmMapCtrl ctrl = Open();
                AxMapControl map = Ui.Get<AxMapControl>(ctrl, "axMapControl");
                // The map's private element list is read so the test can see a temporary marker
                // that is added and later removed.
                List<IElement> elements = Ui.Get<List<IElement>>(map.Map, "Elements");
                List<int> shown = new List<int>();
                // Each paint records how many elements were present at that moment. A 1 in shown
                // proves the marker was drawn at least once, and the empty list afterwards proves
                // it was removed.
                map.Paint += (s, e) => shown.Add(elements.Count);
                Ui.Get<TextBox>(ctrl, "xYLocationXTextBox").Text = "30";
                Ui.Get<TextBox>(ctrl, "xYLocationYTextBox").Text = "40";
                Locate(ctrl, "xYLocationExpando");
                // The view is centred on (30, 40) and is 100 units wide and high: 30 − 50 = −20,
                // 30 + 50 = 80, 40 − 50 = −10 and 40 + 50 = 90.
                Assert.Equal(new double[] { -20, -10, 80, 90 }, Box(map.Extent));
                Assert.Contains(1, shown);
                Assert.Empty(elements);

                // The coordinate panel is still the open one, so the button is pressed directly. A
                // Y that does not parse leaves the extent as it was.
                Ui.Get<TextBox>(ctrl, "xYLocationYTextBox").Text = "north";
                Ui.Call(ctrl, "LocatedButton_Click", null, EventArgs.Empty);
                Assert.Equal(new double[] { -20, -10, 80, 90 }, Box(map.Extent));
            });
        }

        [Fact]
        public void MapSheetTreeZoomsToTheSheet()
        {
            Ui.Run(() =>
            {
                frmMapCtrl ctrl = Open();
                AxMapControl map = Ui.Get<AxMapControl>(ctrl, "axMapControl");
                TreeView sheets = Ui.Get<TreeView>(ctrl, "extentIndexLocationTreeView");
                // The sheet tree is already filled when the window opens, one node per sheet name.
                Assert.Equal(new[] { "F49G001", "F49G002" }, Texts(sheets.Nodes));
                sheets.SelectedNode = sheets.Nodes[1];
                // The 定位 button and a double-click (below) both zoom to the selected sheet: the
                // second sheet covers 50–100 in X, the first covers 0–50.
                Locate(ctrl, "extentIndexLocationExpando");
                Assert.Equal(new double[] { 50, 0, 100, 100 }, Box(map.Extent));
                sheets.SelectedNode = sheets.Nodes[0];
                Ui.Call(ctrl, "extentIndexLocationTreeView_DoubleClick", sheets, EventArgs.Empty);
                Assert.Equal(new double[] { 0, 0, 50, 100 }, Box(map.Extent));
            });
        }

        [Fact]
        public void SearchTabFindsFeaturesAndTheResultZoomsToOne()
        {
            Ui.Run(() =>
            {
                frmMapCtrl ctrl = Open();
                AxMapControl map = Ui.Get<AxMapControl>(ctrl, "axMapControl");
                // Tab index 2 is the search tab, whose task pane holds one expando per template in
                // search.xml, the file copied in by MapWindowTests.Open.
                Ui.Get<TabControl>(ctrl, "tabControl").SelectedIndex = 2;
                TaskPane pane = Ui.Get<TaskPane>(ctrl, "searchTaskPane");
                Assert.Equal(6, pane.Expandos.Count);
                Expando panel = pane.Expandos[1];
                Assert.Equal("行政区查询", panel.Text);
                panel.Collapsed = false;
                // The four generated inputs of the district query are filled. Among the district
                // rows, only 广州 matches all four.
                Ui.Find<TextBox>(panel, t => t.Name == "TextBox_001").Text = "广";
                Ui.Find<TextBox>(panel, t => t.Name == "TextBox_002").Text = "4401";
                Ui.Find<TextBox>(panel, t => t.Name == "TextBox_003").Text = "10";
                Ui.Find<TextBox>(panel, t => t.Name == "TextBox_004").Text = "60";
                Ui.Find<Button>(Ui.Get<TabPage>(ctrl, "searchTabPage"), b => b.Text == "查询").PerformClick();

                FrmSearchResult result = null;
                // The result form is not returned by the click, so it is looked up among the open
                // forms. The ?? keeps the first match.
                foreach (Form f in Application.OpenForms) result = result ?? f as FrmSearchResult;
                Assert.NotNull(result);
                try
                {
                    XPTable.Models.Table table = Ui.Get<XPTable.Models.Table>(result, "searchResultTable");
                    List<XPTable.Models.Column> columns = Ui.Get<List<XPTable.Models.Column>>(table.ColumnModel.Columns, "Items");
                    // The columns follow the fields of the district class, with FID first. Cell 1
                    // of a row is therefore the name.
                    Assert.Equal(new[] { "FID", "name", "code", "towncode", "area", "farm", "pop" }, columns.ConvertAll(c => c.Text));
                    Assert.Equal(1, table.TableModel.Rows.Count);
                    Assert.Equal("广州", table.TableModel.Rows[0].Cells[1].Text);
                    // The Down key selects the first row before the double-click, so the zoom
                    // applies to that row. Its feature has OID 2 and extent 0,0–50,50.
                    Ui.Call(table, "OnKeyDown", new KeyEventArgs(Keys.Down));
                    Ui.Call(table, "OnDoubleClick", EventArgs.Empty);
                    Assert.Equal(new double[] { 0, 0, 50, 50 }, Box(map.Extent));
                    Assert.Equal(new[] { 2 }, SelectedOids(map));
                }
                finally
                {
                    // The form is closed even when an assertion fails, so a second search below
                    // does not find a stale result form.
                    result.Close();
                }

                // A GUID field is listed as text.
                IFeatureClass district = ((IFeatureLayer)((ICompositeLayer)map.get_Layer(2)).get_Layer(0)).FeatureClass;
                // The field is added at run time through the test layer's AddField. Field index 8
                // in the class appears as column 7 in the table, so one field of the class is not
                // listed.
                Ui.Call(district, "AddField", "gid", esriFieldType.esriFieldTypeGUID, typeof(string));
                district.Search(new QueryFilter { WhereClause = "name = '广州'" }, false).NextFeature().set_Value(8, "{0A1B}");
                Ui.Find<Button>(Ui.Get<TabPage>(ctrl, "searchTabPage"), b => b.Text == "查询").PerformClick();
                // Here the last result form found wins, which is the one opened by the second
                // click.
                foreach (Form f in Application.OpenForms) result = f as FrmSearchResult ?? result;
                XPTable.Models.Table guids = Ui.Get<XPTable.Models.Table>(result, "searchResultTable");
                Assert.Equal("gid", Ui.Get<List<XPTable.Models.Column>>(guids.ColumnModel.Columns, "Items")[7].Text);
                Assert.Equal("{0A1B}", guids.TableModel.Rows[0].Cells[7].Text);
            });
        }

        [Fact]
        public void PointsAndMultipointsAreCentredOn()
        {
            Ui.Run(() =>
            {
                string mxd = TestMap.Create();
                string dir = Path.GetDirectoryName(mxd);
                // The multipoint has points (20,20) and (40,30), so its envelope centre is
                // (30,25).
                NetTopologySuite.IO.Esri.Shapefile.WriteAllFeatures(new[] { Row(new NetTopologySuite.Geometries.GeometryFactory().CreateMultiPointFromCoords(
                    new[] { new NetTopologySuite.Geometries.Coordinate(20, 20), new NetTopologySuite.Geometries.Coordinate(40, 30) }), "name", "界桩") }, Path.Combine(dir, "stakes.shp"));
                frmMapCtrl ctrl = Open(mxd);
                AxMapControl map = Ui.Get<AxMapControl>(ctrl, "axMapControl");
                // A shapefile added this way becomes layer 0, above the document's layers.
                map.AddShapeFile(dir, "stakes.shp");
                IGeoFeatureLayer stakes = (IGeoFeatureLayer)map.get_Layer(0);
                IFeature stake = stakes.FeatureClass.Search(null, false).NextFeature();
                Ui.Call(ctrl, "ZoomToSelectedFeature", stakes, stake);
                // A multipoint is centred on rather than zoomed to. The 100-unit size is kept and
                // the centre moves to (30,25): 30 ± 50 gives −20..80, 25 ± 50 gives −25..75.
                Assert.Equal(new double[] { -20, -25, 80, 75 }, Box(map.Extent));
                Assert.Equal(new[] { 0 }, SelectedOids(map));

                // The extent is reset so the result form's copy of ZoomToSelectedFeature is seen
                // to give the same extent on its own.
                map.Extent = new EnvelopeClass(0, 0, 100, 100);
                // The result form is never shown; its GeoLayer and MapControl are set directly,
                // which is all its zoom needs here.
                FrmSearchResult result = new FrmSearchResult { GeoLayer = stakes, MapControl = map };
                Ui.Call(result, "ZoomToSelectedFeature", stakes, stake);
                Assert.Equal(new double[] { -20, -25, 80, 75 }, Box(map.Extent));
            });
        }

        [Fact]
        public void DistrictTreeLocatesTheChosenDistrict()
        {
            Ui.Run(() =>
            {
                frmMapCtrl ctrl = Open();
                AxMapControl map = Ui.Get<AxMapControl>(ctrl, "axMapControl");
                TreeView tree = Ui.Get<TreeView>(ctrl, "townLocationTreeView");
                // Find with false searches only the direct children of the root, so "4401" is a
                // city node; its first child is a district under it.
                tree.SelectedNode = tree.Nodes[0].Nodes.Find("4401", false)[0].Nodes[0];
                Locate(ctrl, "townLocationExpando");
                Assert.Equal(new double[] { 0, 0, 10, 10 }, Box(map.Extent));
                Assert.Equal(new[] { 1 }, SelectedOids(map));

                // A city node that has a row of its own is located too: 4402 zooms to
                // 50,50–100,100 and selects OID 3.
                tree.SelectedNode = tree.Nodes[0].Nodes.Find("4402", false)[0];
                Ui.Call(ctrl, "townLocationTreeView_DoubleClick", tree, EventArgs.Empty);
                Assert.Equal(new double[] { 50, 50, 100, 100 }, Box(map.Extent));
                Assert.Equal(new[] { 3 }, SelectedOids(map));
            });
        }

        /// <summary>Builds a search panel from one field element of search.xml, fills its inputs in order and runs its where clause.</summary>
        static List<int> SearchHits(frmMapCtrl ctrl, IGeoFeatureLayer layer, string field, params object[] values)
        {
            // A one-layer template is written whose single field element takes its attributes from
            // field. This lets each call test one operation and field type alone.
            string xml = Path.GetTempFileName();
            File.WriteAllText(xml, "<Template Name=\"t\"><DataSource><Layers><Layer AliasName=\"lots\" Name=\"lots\"><field AliasName=\"f\" ControlLength=\"100\" "
                + field + " /></Layer></Layers></DataSource></Template>");
            Panel panel = new Panel();
            // The overload is picked by exact parameter types. The third is an out string, so it
            // needs MakeByRefType, and null is passed in its slot.
            typeof(frmMapCtrl).GetMethod("ReadSearchXmlCreateSeachControls", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null,
                new[] { typeof(string), typeof(Control), typeof(string).MakeByRefType() }, null).Invoke(ctrl, new object[] { xml, panel, null });
            int next = 0;
            // values are used in control order, one per input: a text box takes a string and a
            // date picker takes a DateTime, so a Between field uses two values. Other controls,
            // such as labels, are skipped.
            foreach (Control c in panel.Controls)
            {
                if (c is TextBox) c.Text = (string)values[next++];
                if (c is DateTimePicker) ((DateTimePicker)c).Value = (DateTime)values[next++];
            }
            // GetSearchFeatureCursor builds the where clause from the filled panel and queries the
            // layer. The OIDs are read in cursor order.
            IFeatureCursor cursor = (IFeatureCursor)Ui.Call(ctrl, "GetSearchFeatureCursor", panel, layer);
            List<int> oids = new List<int>();
            for (IFeature f = cursor.NextFeature(); f != null; f = cursor.NextFeature()) oids.Add(f.OID);
            return oids;
        }

        [Fact]
        public void SearchWhereClausesForShapefiles()
        {
            Ui.Run(() =>
            {
                string mxd = TestMap.Create();
                string dir = Path.GetDirectoryName(mxd);
                NetTopologySuite.IO.Esri.Shapefile.WriteAllFeatures(new[]
                {
                    Row(TestMap.Box(0, 0, 1, 1), "name", "中山地块", "code", "44", "area", 100.5, "day", new DateTime(2020, 1, 15)),
                    Row(TestMap.Box(1, 1, 2, 2), "name", "O'Neil", "code", "440103", "area", 10.25, "day", new DateTime(2020, 5, 1)),
                    Row(TestMap.Box(2, 2, 3, 3), "name", "山前", "code", "4401", "area", 50.5, "day", new DateTime(2021, 3, 10)),
                    Row(TestMap.Box(3, 3, 4, 4), "name", "韶关", "code", "4402", "area", 25.75, "day", new DateTime(2022, 12, 31)),
                }, Path.Combine(dir, "lots.shp"));
                frmMapCtrl ctrl = Open(mxd);
                AxMapControl map = Ui.Get<AxMapControl>(ctrl, "axMapControl");
                map.AddShapeFile(dir, "lots.shp");
                IGeoFeatureLayer lots = (IGeoFeatureLayer)map.get_Layer(0);

                // Like: fuzzy on both sides, quotes doubled; a NUMBER field takes no Like
                Assert.Equal(new[] { 0, 2 }, SearchHits(ctrl, lots, "FieldName=\"name\" FieldType=\"TEXT\" Operation=\"Like\" ControlType=\"TextBox\" ControlID=\"a\"", "山"));
                Assert.Equal(new[] { 1 }, SearchHits(ctrl, lots, "FieldName=\"name\" FieldType=\"TEXT\" Operation=\"Like\" ControlType=\"TextBox\" ControlID=\"a\"", "O'N"));
                Assert.Equal(4, SearchHits(ctrl, lots, "FieldName=\"area\" FieldType=\"NUMBER\" Operation=\"Like\" ControlType=\"TextBox\" ControlID=\"a\"", "5").Count);
                // Equal: text in quotes, numbers bare; a number box that does not parse adds nothing
                Assert.Equal(new[] { 2 }, SearchHits(ctrl, lots, "FieldName=\"code\" FieldType=\"TEXT\" Operation=\"Equal\" ControlType=\"TextBox\" ControlID=\"a\"", "4401"));
                Assert.Equal(new[] { 3 }, SearchHits(ctrl, lots, "FieldName=\"area\" FieldType=\"NUMBER\" Operation=\"Equal\" ControlType=\"TextBox\" ControlID=\"a\"", "25.75"));
                Assert.Equal(4, SearchHits(ctrl, lots, "FieldName=\"area\" FieldType=\"NUMBER\" Operation=\"Equal\" ControlType=\"TextBox\" ControlID=\"a\"", "big").Count);
                // Between: both ends excluded; numbers compare as numbers, text as text; one bad number box drops the range
                Assert.Equal(new[] { 3 }, SearchHits(ctrl, lots, "FieldName=\"area\" FieldType=\"NUMBER\" Operation=\"Between\" ControlType=\"TextBox\" ControlID=\"a,b\"", "10.25", "50.5"));
                Assert.Equal(new[] { 1, 2 }, SearchHits(ctrl, lots, "FieldName=\"code\" FieldType=\"TEXT\" Operation=\"Between\" ControlType=\"TextBox\" ControlID=\"a,b\"", "44", "4402"));
                // An empty upper box makes the range not parse, so all four rows come back.
                Assert.Equal(4, SearchHits(ctrl, lots, "FieldName=\"area\" FieldType=\"NUMBER\" Operation=\"Between\" ControlType=\"TextBox\" ControlID=\"a,b\"", "10", "").Count);
                // dates: date '...' in the culture's text
                Assert.Equal(new[] { 1 }, SearchHits(ctrl, lots, "FieldName=\"day\" FieldType=\"DATE\" Operation=\"Equal\" ControlType=\"DatePick\" ControlID=\"a\"", new DateTime(2020, 5, 1)));
                // The start day 2020-01-15 itself is excluded, and 2022-12-31 is past the end,
                // leaving OIDs 1 and 2.
                Assert.Equal(new[] { 1, 2 }, SearchHits(ctrl, lots, "FieldName=\"day\" FieldType=\"DATE\" Operation=\"Between\" ControlType=\"DatePick\" ControlID=\"a,b\"", new DateTime(2020, 1, 15), new DateTime(2022, 1, 1)));
            });
        }

        [Fact]
        public void LocatedByFieldValueBuildsTheFuzzyClause()
        {
            Ui.Run(() =>
            {
                frmMapCtrl ctrl = Open();
                AxMapControl map = Ui.Get<AxMapControl>(ctrl, "axMapControl");
                IGeoFeatureLayer roads = (IGeoFeatureLayer)map.get_Layer(1);
                TreeView tree = new TreeView();
                // The flag true asks for a substring match, so "山路" finds 中山路. The node's Name
                // joins the layer name 道路 and that feature's OID 0 with "&".
                Assert.True((bool)Ui.Call(ctrl, "LocatedByFieldValue", roads, "name", "山路", true, tree));
                Assert.Equal(new[] { "中山路" }, Texts(tree.Nodes));
                Assert.Equal("道路&0", tree.Nodes[0].Name);
                tree.Nodes.Clear();
                // With false the value must equal the whole name: "中山" finds nothing, while "中山大道"
                // adds one node.
                Ui.Call(ctrl, "LocatedByFieldValue", roads, "name", "中山", false, tree);
                Assert.Empty(tree.Nodes);
                Ui.Call(ctrl, "LocatedByFieldValue", roads, "name", "中山大道", false, tree);
                // The fuzzy search with a quote in it finds nothing and does not fail. The node
                // already in the tree stays, so the call does not clear the tree.
                Ui.Call(ctrl, "LocatedByFieldValue", roads, "name", "中'山", true, tree);
                Assert.Equal(new[] { "中山大道" }, Texts(tree.Nodes));
            });
        }

        [Theory]
        [InlineData("440103,4401,44,4402", "广东(广州(荔湾),韶关)")]
        [InlineData("4401,440103,4402", "44(广州(荔湾),韶关)")]
        [InlineData("44,440103", "广东(4401(荔湾))")]
        [InlineData("44,123,44010301", "广东")]
        public void DistrictTreeNestsCodesByLength(string codes, string shape)
        {
            Ui.Run(() =>
            {
                Dictionary<string, string> names = new Dictionary<string, string>
                {
                    { "44", "广东" }, { "4401", "广州" }, { "440103", "荔湾" }, { "4402", "韶关" }, { "123", "甲" }, { "44010301", "乙" }
                };
                string mxd = TestMap.Create();
                List<NetTopologySuite.Features.Feature> rows = new List<NetTopologySuite.Features.Feature>();
                // Each code becomes a unit-box row named from the dictionary. The rows are written
                // over district.shp beside the document, so the tree is built from them.
                foreach (string code in codes.Split(',')) rows.Add(Row(TestMap.Box(0, 0, 1, 1), "name", names[code], "code", code));
                NetTopologySuite.IO.Esri.Shapefile.WriteAllFeatures(rows, Path.Combine(Path.GetDirectoryName(mxd), "district.shp"));
                frmMapCtrl ctrl = Open(mxd);
                TreeView tree = Ui.Get<TreeView>(ctrl, "townLocationTreeView");
                Assert.Equal(shape, Shape(tree.Nodes));
                // A code without a row of its own holds no feature: locating it does nothing.
                tree.SelectedNode = tree.Nodes[0];
                Ui.Call(ctrl, "townLocationTreeView_DoubleClick", tree, EventArgs.Empty);
            });
        }

        /// <summary>
        /// Renders a tree as text: each node's children follow it in parentheses and siblings are
        /// comma-separated, for example "广东(广州(荔湾),韶关)".
        /// </summary>
        static string Shape(TreeNodeCollection nodes)
        {
            List<string> parts = new List<string>();
            foreach (TreeNode n in nodes) parts.Add(n.Text + (n.Nodes.Count > 0 ? "(" + Shape(n.Nodes) + ")" : ""));
            return string.Join(",", parts);
        }
    }
}
