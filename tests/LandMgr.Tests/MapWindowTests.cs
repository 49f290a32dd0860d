/*
 * Tests the map window's loading of a map document, its toolbar tools and extent history, the
 * scale box, the status bar, and the table of contents menus. Open builds the window the way its
 * host would. LocationSearchTests opens its windows through it as well. Mouse and key input is
 * simulated by calling the controls' protected On… handlers through Ui.Call, after map coordinates
 * are turned into pixels of the fitted view. Modal dialogs are answered through Ui.Answer and
 * Ui.AnswerFileDialog, registered before the action that opens them.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Controls;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;
using Xunit;

namespace LandMgr.Tests
{
    public class MapWindowTests
    {
        /// <summary>Builds the map window as its host would and answers its map-document dialog. Its Load
        /// reads the settings beside the exe: under the test host, that is the host's folder.</summary>
        internal static frmMapCtrl Open(string mxd)
        {
            // CodeBase is the URI of the test assembly, and LocalPath turns it into a folder path.
            // The two settings files are copied from there to Application.StartupPath, overwriting
            // any older copies.
            string bin = Path.GetDirectoryName(new Uri(typeof(MapWindowTests).Assembly.CodeBase).LocalPath);
            foreach (string name in new[] { "QueryXMLConfig.QueryConfig.xml", "search.xml" })
            {
                File.Copy(Path.Combine(bin, name), Path.Combine(Application.StartupPath, name), true);
            }
            frmMapCtrl ctrl = new frmMapCtrl();
            // The size is set before the control is created, so the map's first fitted view uses
            // this client area.
            ctrl.Size = new System.Drawing.Size(900, 600);
            // The file answer is queued before CreateControl because the map-document dialog opens
            // during creation.
            Ui.AnswerFileDialog(mxd);
            ctrl.CreateControl();
            // Under Mono a message left from the answered dialog would end the next modal loop at once.
            Application.DoEvents();
            return ctrl;
        }

        static frmMapCtrl OpenMap(out AxMapControl map)
        {
            frmMapCtrl ctrl = Open(TestMap.Create());
            map = Ui.Get<AxMapControl>(ctrl, "axMapControl");
            return ctrl;
        }

        static void Press(frmMapCtrl ctrl, string button)
        {
            Ui.Get<ToolStripButton>(ctrl, button).PerformClick();
        }

        /// <summary>The pixel of a map point in the fitted, centred view.</summary>
        static System.Drawing.Point Pixel(AxMapControl map, double x, double y)
        {
            IEnvelope e = map.Extent;
            // The view fits the whole extent and centres the other axis, so one map unit per pixel
            // is the larger ratio. For example, with a 0–100 extent on a 600×400 client, res =
            // max(100/600, 100/400) = 0.25, and (30,70) maps to (300 − 80, 200 − 80) = (220,120);
            // Y is subtracted because screen rows grow downward.
            double res = Math.Max(e.Width / map.ClientSize.Width, e.Height / map.ClientSize.Height);
            return new System.Drawing.Point((int)Math.Round(map.ClientSize.Width / 2.0 + (x - (e.XMin + e.XMax) / 2) / res),
                (int)Math.Round(map.ClientSize.Height / 2.0 - (y - (e.YMin + e.YMax) / 2) / res));
        }

        /// <summary>Presses the left button at (x0, y0), moves to (x1, y1) and lets go there, on the map.</summary>
        static void Drag(AxMapControl map, double x0, double y0, double x1, double y1)
        {
            // A drag whose two ends are equal acts as a click, which the zoom tests use.
            System.Drawing.Point a = Pixel(map, x0, y0), b = Pixel(map, x1, y1);
            Ui.Call(map, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, a.X, a.Y, 0));
            Ui.Call(map, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, b.X, b.Y, 0));
            Ui.Call(map, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, b.X, b.Y, 0));
        }

        static double[] Box(IEnvelope e)
        {
            // Whole units are compared because the pixel rounding in Pixel leaves small fractions
            // in the resulting extents.
            return new[] { Math.Round(e.XMin), Math.Round(e.YMin), Math.Round(e.XMax), Math.Round(e.YMax) };
        }

        static int SelectedCount(AxMapControl map)
        {
            int n = 0;
            IEnumFeature features = (IEnumFeature)map.ActiveView.Selection;
            features.Reset();
            for (IFeature f = features.Next(); f != null; f = features.Next()) n++;
            return n;
        }

        [Fact]
        public void LoadOpensTheMapDocument()
        {
            Ui.Run(() =>
            {
                frmMapCtrl ctrl = OpenMap(out AxMapControl map);
                // There are four top-level layers, and 基础 at index 2 is a group. The table of
                // contents also lists names inside the group, such as 行政区.
                Assert.Equal(4, map.Map.LayerCount);
                Assert.Equal("基础", map.Map.get_Layer(2).Name);
                Assert.Equal(esriUnits.esriMeters, map.MapUnits);
                ListBox toc = Ui.Find<ListBox>(Ui.Get<AxTOCControl>(ctrl, "axTOCControl"));
                foreach (string layer in new[] { "地名", "道路", "基础", "行政区", "图幅" }) Assert.Contains(layer, toc.Items.Cast<string>());
                ToolStripComboBox scale = Ui.Get<ToolStripComboBox>(ctrl, "scaleToolStripComboBox");
                // The scale box shows "1:" and the scale with invariant thousands separators. It
                // offers nine presets, starting at 1:500.
                Assert.Equal("1:" + map.MapScale.ToString("#,#", System.Globalization.CultureInfo.InvariantCulture), scale.Text);
                Assert.Equal(9, scale.Items.Count);
                Assert.Equal("1:500", scale.Items[0]);
            });
        }

        [Fact]
        public void ToolbarZoomsPansAndWalksTheExtentHistory()
        {
            Ui.Run(() =>
            {
                frmMapCtrl ctrl = OpenMap(out AxMapControl map);
                Press(ctrl, "zoomInToolStripButton");
                Assert.IsType<ControlsMapZoomInToolClass>(map.CurrentTool);
                Drag(map, 20, 20, 40, 40);
                Assert.Equal(new[] { 20.0, 20, 40, 40 }, Box(map.Extent));
                // A zoom-in click at (30,30) halves the 20-unit view around that point, giving
                // 25..35. The zoom-out click then doubles it back to 20..40.
                Drag(map, 30, 30, 30, 30);
                Assert.Equal(new[] { 25.0, 25, 35, 35 }, Box(map.Extent));
                Press(ctrl, "zoomOutToolStripButton");
                Assert.IsType<ControlsMapZoomOutToolClass>(map.CurrentTool);
                Drag(map, 30, 30, 30, 30);
                Assert.Equal(new[] { 20.0, 20, 40, 40 }, Box(map.Extent));
                // Zooming out to a 10-unit box on a 20-unit view scales by 20/10 = 2. The view
                // becomes 40 units around the box centre 30, so 10..50.
                Drag(map, 25, 25, 35, 35);
                Assert.Equal(new[] { 10.0, 10, 50, 50 }, Box(map.Extent));
                Press(ctrl, "fixedZoomInToolStripButton");
                // The fixed zoom-in halves the view about its centre (40 → 20 units); the fixed
                // zoom-out then doubles it again.
                Assert.Equal(new[] { 20.0, 20, 40, 40 }, Box(map.Extent));
                Press(ctrl, "fixZoomOutToolStripButton");
                Assert.Equal(new[] { 10.0, 10, 50, 50 }, Box(map.Extent));
                Press(ctrl, "panToolStripButton");
                Assert.IsType<ControlsMapPanToolClass>(map.CurrentTool);
                // Dragging 10 units left moves the view 10 units right, from 10..50 to 20..60.
                Drag(map, 30, 30, 20, 30);
                Assert.Equal(new[] { 20.0, 10, 60, 50 }, Box(map.Extent));
                Press(ctrl, "FullExtentToolStripButton");
                Assert.Equal(new[] { 0.0, 0, 100, 100 }, Box(map.Extent));
                // Previous steps back from the full extent to the panned view, and Next steps
                // forward to the full extent again.
                Press(ctrl, "PreviousExtentToolStripButton");
                Assert.Equal(new[] { 20.0, 10, 60, 50 }, Box(map.Extent));
                Press(ctrl, "nextExtentToolStripButton");
                Assert.Equal(new[] { 0.0, 0, 100, 100 }, Box(map.Extent));
            });
        }

        [Fact]
        public void ToolbarSelectsClearsZoomsToAndFlashesTheSelection()
        {
            Ui.Run(() =>
            {
                frmMapCtrl ctrl = OpenMap(out AxMapControl map);
                Press(ctrl, "selectAllFeatToolStripButton");
                // Select all picks up the features of every layer, 11 in this map.
                Assert.Equal(11, SelectedCount(map));
                Press(ctrl, "clearSelectToolStripButton");
                Assert.Equal(0, SelectedCount(map));
                // Unticked layers are not selected: only the road 中山路 and the place 火车站 meet the box.
                map.Map.get_Layer(2).Visible = false;
                map.Map.get_Layer(3).Visible = false;
                Press(ctrl, "selectFeatToolStripButton");
                Assert.IsType<ControlsSelectFeaturesToolClass>(map.CurrentTool);
                Drag(map, 5, 15, 45, 35);
                Assert.Equal(2, SelectedCount(map));
                Press(ctrl, "zoomToSelectToolStripButton");
                // Zoom to selection fits the union of the two selected features' envelopes.
                Assert.Equal(new[] { 10.0, 20, 40, 30 }, Box(map.Extent));
                // Escape, pressed while the first feature flashes (3 times, 2 x 200 ms), stops the loop before the second.
                Timer escape = new Timer { Interval = 300 };
                escape.Tick += (s, e) => { escape.Stop(); Ui.Call(ctrl, "ProcessDialogKey", Keys.Escape); };
                escape.Start();
                Stopwatch watch = Stopwatch.StartNew();
                Press(ctrl, "flashFeatToolStripButton");
                Assert.InRange(watch.ElapsedMilliseconds, 1150, 2350);
                Assert.False(Ui.Get<bool>(ctrl, "keepFlashing"));
            });
        }

        static string Invariant(double scale)
        {
            // The "#,#" format rounds away the fraction and groups thousands invariantly: 25000
            // gives "1:25,000" and 2500.5 gives "1:2,501".
            return "1:" + scale.ToString("#,#", System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>Types the text into the scale box and presses Enter.</summary>
        static void TypeScale(ToolStripComboBox scale, string text)
        {
            scale.Text = text;
            // The scale is applied on key-up of Enter, raised on the inner ComboBox that the
            // ToolStripComboBox wraps.
            Ui.Call(scale.ComboBox, "OnKeyUp", new KeyEventArgs(Keys.Enter));
        }

        [Fact]
        public void ScaleBoxSetsTheMapScale()
        {
            Ui.Run(() =>
            {
                frmMapCtrl ctrl = OpenMap(out AxMapControl map);
                ToolStripComboBox scale = Ui.Get<ToolStripComboBox>(ctrl, "scaleToolStripComboBox");
                // Picking preset 4 sets the scale to 10,000 and writes the box text in the "1:"
                // form.
                scale.SelectedIndex = 4;
                Assert.Equal(10000, map.MapScale, 3);
                Assert.Equal("1:10,000", scale.Text);
                TypeScale(scale, "1:25,000");
                Assert.Equal(25000, map.MapScale, 3);
                string message = null;
                Ui.Answer<Form>(f => { message = Ui.Get<string>(f, "msgbox_text"); f.Close(); });
                // Text that does not parse brings up the error message box, and the scale stays at
                // 25,000.
                TypeScale(scale, "1:abc");
                Assert.Equal("输入错误的数据格式", message);
                Assert.Equal(25000, map.MapScale, 3);
            });
        }

        [Fact]
        public void StatusBarShowsThePointerAndTheScaleFollowsTheView()
        {
            Ui.Run(() =>
            {
                frmMapCtrl ctrl = OpenMap(out AxMapControl map);
                System.Drawing.Point p = Pixel(map, 30, 70);
                // A move with no button pressed only updates the status text. The coordinates are
                // compared to whole units because the pixel was rounded.
                Ui.Call(map, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, p.X, p.Y, 0));
                string status = Ui.Get<ToolStripStatusLabel>(ctrl, "toolStripStatusLabel").Text;
                System.Text.RegularExpressions.Match m = System.Text.RegularExpressions.Regex.Match(status, @"^当前坐标：X:([\d.]+)  Y:([\d.]+)  米$");
                Assert.True(m.Success, status);
                Assert.Equal(30, double.Parse(m.Groups[1].Value), 0);
                Assert.Equal(70, double.Parse(m.Groups[2].Value), 0);
                ToolStripComboBox scale = Ui.Get<ToolStripComboBox>(ctrl, "scaleToolStripComboBox");
                string before = scale.Text;
                // After a fixed zoom-out the box text is rewritten to the new scale.
                Press(ctrl, "fixZoomOutToolStripButton");
                Assert.Equal(Invariant(map.MapScale), scale.Text);
                Assert.NotEqual(before, scale.Text);
                before = scale.Text;
                // Resizing the window changes the map scale, and the box text follows it.
                ctrl.Size = new System.Drawing.Size(700, 500);
                Assert.Equal(Invariant(map.MapScale), scale.Text);
                Assert.NotEqual(before, scale.Text);
            });
        }

        /// <summary>Clicks the row of the table of contents that shows the text (the index-th such row).</summary>
        static void ClickToc(frmMapCtrl ctrl, string text, MouseButtons button, int index = 0)
        {
            ListBox list = Ui.Find<ListBox>(Ui.Get<AxTOCControl>(ctrl, "axTOCControl"));
            // ElementAt(index) picks the index-th row whose text matches; legend class rows have
            // empty text. It throws when fewer rows match.
            int row = Enumerable.Range(0, list.Items.Count).Where(i => (string)list.Items[i] == text).ElementAt(index);
            System.Drawing.Rectangle r = list.GetItemRectangle(row);
            // The click goes 100 pixels in from the row's left edge, at its vertical middle, with
            // both down and up sent.
            Ui.Call(list, "OnMouseDown", new MouseEventArgs(button, 1, r.X + 100, r.Y + r.Height / 2, 0));
            Ui.Call(list, "OnMouseUp", new MouseEventArgs(button, 1, r.X + 100, r.Y + r.Height / 2, 0));
        }

        /// <summary>Right-clicks the row and picks the item of the menu it shows.</summary>
        static void TocMenu(frmMapCtrl ctrl, string row, string menu, string item)
        {
            ClickToc(ctrl, row, MouseButtons.Right);
            // The right-click must have shown the named menu, and the item's click is then
            // performed directly.
            Assert.True(Ui.Get<ContextMenuStrip>(ctrl, menu).Visible);
            Ui.Get<ToolStripMenuItem>(ctrl, item).PerformClick();
        }

        [Fact]
        public void TocAddsShapefiles()
        {
            Ui.Run(() =>
            {
                frmMapCtrl ctrl = OpenMap(out AxMapControl map);
                string dir = Path.GetDirectoryName(TestMap.Create());
                // Two quoted paths in one answer stand for a multi-file selection.
                Ui.AnswerFileDialog("\"" + Path.Combine(dir, "roads.shp") + "\" \"" + Path.Combine(dir, "places.shp") + "\"");
                TocMenu(ctrl, "Layers", "TOCGroupLayerContextMenuStrip", "addshpToolStripMenuItem");
                Assert.Equal(6, map.LayerCount);
                // Both layers are added on top, making six layers in all, with places at index 0
                // and roads below it.
                Assert.Equal(new[] { "places", "roads" }, new[] { map.get_Layer(0).Name, map.get_Layer(1).Name });
                Assert.Equal(esriGeometryType.esriGeometryPoint, ((IFeatureLayer)map.get_Layer(0)).FeatureClass.ShapeType);
            });
        }

        [Fact]
        public void TocAddsACadDrawingAsASortedGroup()
        {
            Ui.Run(() =>
            {
                frmMapCtrl ctrl = OpenMap(out AxMapControl map);
                string dwg = Path.Combine(Path.GetDirectoryName(TestMap.Create()), "plan.dwg");
                // An empty .dwg file is enough here: adding it puts a "plan.dwg Group Layer" on
                // top with five sublayers in the listed order.
                File.WriteAllText(dwg, "");
                Ui.AnswerFileDialog(dwg);
                TocMenu(ctrl, "基础", "TOCGroupLayerContextMenuStrip", "addCadToolStripMenuItem");
                ICompositeLayer group = (ICompositeLayer)map.get_Layer(0);
                Assert.Equal("plan.dwg Group Layer", map.get_Layer(0).Name);
                Assert.Equal(new[] { "plan.dwg 注记", "plan.dwg 点", "plan.dwg 线", "plan.dwg 面", "plan.dwg MultiPatch" },
                    Enumerable.Range(0, group.Count).Select(i => group.get_Layer(i).Name));
            });
        }

        [Fact]
        public void TocAddsImagesPlacedByTheirWorldFiles()
        {
            Ui.Run(() =>
            {
                frmMapCtrl ctrl = OpenMap(out AxMapControl map);
                string dir = Path.GetDirectoryName(TestMap.Create());
                using (System.Drawing.Bitmap image = new System.Drawing.Bitmap(10, 10))
                {
                    image.Save(Path.Combine(dir, "scan.jpg"), System.Drawing.Imaging.ImageFormat.Jpeg);
                    image.Save(Path.Combine(dir, "scan.bmp"), System.Drawing.Imaging.ImageFormat.Bmp);
                }
                // Each world file gives pixel width, two rotation terms, negative pixel height,
                // and the centre of the upper-left pixel. For the JPEG, 10 pixels of 2 units with
                // centre (101,199) give edges 100..120 and 180..200. For the bitmap, 1-unit pixels
                // from (−9.5,−0.5) give −10..0 on both axes.
                File.WriteAllText(Path.Combine(dir, "scan.jgw"), "2\n0\n0\n-2\n101\n199\n");
                File.WriteAllText(Path.Combine(dir, "scan.bpw"), "1\n0\n0\n-1\n-9.5\n-0.5\n");
                Ui.AnswerFileDialog("\"" + Path.Combine(dir, "scan.jpg") + "\" \"" + Path.Combine(dir, "scan.bmp") + "\"");
                TocMenu(ctrl, "Layers", "TOCGroupLayerContextMenuStrip", "addRasterToolStripMenuItem");
                Assert.Equal(new[] { "scan.bmp", "scan.jpg" }, new[] { map.get_Layer(0).Name, map.get_Layer(1).Name });
                Assert.Equal(new[] { 100.0, 180, 120, 200 }, Box(Ui.Get<IEnvelope>(map.get_Layer(1), "Extent")));
                // The full extent is the union of the map's 0..100 with both images, which gives
                // −10..120 in X and −10..200 in Y.
                Assert.Equal(new[] { -10.0, -10, 120, 200 }, Box(map.FullExtent));
            });
        }

        [Fact]
        public void TocLegendClassOpensTheSymbolSelector()
        {
            Ui.Run(() =>
            {
                frmMapCtrl ctrl = OpenMap(out AxMapControl map);
                IGeoFeatureLayer places = (IGeoFeatureLayer)map.get_Layer(0);
                Ui.Answer<SymbolSelector>(f =>
                {
                    // The third symbol is picked and OK is pressed. The first empty-text row
                    // clicked below is the legend class of layer 0, whose marker colour is then
                    // checked.
                    Ui.Find<ListBox>(Ui.Get<AxSymbologyControl>(f, "axSymbologyControl1")).SelectedIndex = 2;
                    Ui.Get<Button>(f, "OKButton").PerformClick();
                });
                ClickToc(ctrl, "", MouseButtons.Left);
                ISymbol symbol = ((ISimpleRenderer)places.Renderer).Symbol;
                Assert.Equal(255, ((IMarkerSymbol)symbol).Color.RGB);
            });
        }

        [Fact]
        public void TocLayerMenuOpensTheLayerProperties()
        {
            Ui.Run(() =>
            {
                frmMapCtrl ctrl = OpenMap(out AxMapControl map);
                string shown = null;
                // The properties form shows the layer name in textBox1, and the handler closes it
                // so the modal call returns.
                Ui.Answer<frmPropertySetting>(f => { shown = Ui.Get<TextBox>(f, "textBox1").Text; f.Close(); });
                TocMenu(ctrl, "道路", "TOCCContextMenuStrip", "PropertyToolStripMenuItem");
                Assert.Equal("道路", shown);
            });
        }

        [Fact]
        public void TocLayerMenuUpdatesTheTowncodes()
        {
            Ui.Run(() =>
            {
                frmMapCtrl ctrl = OpenMap(out AxMapControl map);
                TocMenu(ctrl, "行政区", "TOCCContextMenuStrip", "tempToolStripMenuItem");
                string dir = ((IDataset)((IFeatureLayer)((ICompositeLayer)map.get_Layer(2)).get_Layer(0)).FeatureClass).Workspace.PathName;
                // The district class is reopened from its folder on disk, so the check reads the
                // towncode values the menu wrote into the shapefile.
                IFeatureClass district = ((IFeatureWorkspace)new ESRI.ArcGIS.DataSourcesFile.ShapefileWorkspaceFactoryClass().OpenFromFile(dir, 0)).OpenFeatureClass("district");
                IFeatureCursor cursor = district.Search(new QueryFilter(), false);
                int towncode = district.Fields.FindField("towncode");
                List<string> codes = new List<string>();
                for (IFeature f = cursor.NextFeature(); f != null; f = cursor.NextFeature()) codes.Add(f.get_Value(towncode).ToString());
                Assert.Equal(new[] { "044", "0440103", "04401", "04402" }, codes);
            });
        }

        [Fact]
        public void TocLayerNamesCannotBeEdited()
        {
            Ui.Run(() =>
            {
                frmMapCtrl ctrl = OpenMap(out AxMapControl map);
                // Two left clicks on the same row would start label editing; the test checks that
                // the edit box stays hidden.
                ClickToc(ctrl, "道路", MouseButtons.Left);
                ClickToc(ctrl, "道路", MouseButtons.Left);
                Assert.False(Ui.Get<TextBox>(Ui.Get<AxTOCControl>(ctrl, "axTOCControl"), "editBox").Visible);
            });
        }

        [Theory]
        [InlineData("25000", 25000, "1:25,000")]
        [InlineData("25,000", 25000, "1:25,000")]
        [InlineData(" 1:2500.5 ", 2500.5, "1:2,501")]
        [InlineData("2:500", 0, null)]
        public void ScaleTextIsReadWithOrWithoutTheRatio(string typed, double expected, string shown)
        {
            Ui.Run(() =>
            {
                frmMapCtrl ctrl = OpenMap(out AxMapControl map);
                ToolStripComboBox scale = Ui.Get<ToolStripComboBox>(ctrl, "scaleToolStripComboBox");
                double before = map.MapScale;
                string message = null;
                if (shown == null) Ui.Answer<Form>(f => { message = Ui.Get<string>(f, "msgbox_text"); f.Close(); });
                TypeScale(scale, typed);
                Assert.Equal(shown == null ? before : expected, map.MapScale, 3);
                Assert.Equal(shown ?? typed, scale.Text);
                Assert.Equal(shown == null ? "输入错误的数据格式" : null, message);
            });
        }

        [Theory]
        [InlineData(esriUnits.esriKilometers, "千米")]
        [InlineData(esriUnits.esriDecimalDegrees, "经度/纬度")]
        [InlineData(esriUnits.esriFeet, "尺")]
        [InlineData(esriUnits.esriNauticalMiles, "NauticalMiles")]
        [InlineData(esriUnits.esriUnknownUnits, "未知单位")]
        public void StatusBarNamesTheMapUnit(esriUnits units, string name)
        {
            Ui.Run(() =>
            {
                // The window is not created or loaded here; setting MapUnits is enough for
                // GetMapUnit. A unit with no name of its own, such as nautical miles, shows its
                // enum name without the esri prefix.
                frmMapCtrl ctrl = new frmMapCtrl();
                Ui.Get<AxMapControl>(ctrl, "axMapControl").MapUnits = units;
                Assert.Equal(name, Ui.Call(ctrl, "GetMapUnit"));
            });
        }
    }
}
