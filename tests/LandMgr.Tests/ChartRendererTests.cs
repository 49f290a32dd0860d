/*
 * Drives the property dialog of one map layer through its dot density, pie, bar and stacked chart
 * panels, then checks the renderer the dialog leaves on the layer. Open builds a map window and
 * can swap in a starting renderer. It registers a handler with Ui.Answer and then shows the dialog
 * modally, so the handler runs inside the dialog's own message loop while the test waits. Add and
 * Remove act on controls found by a panel's name prefix. Every helper that answers a nested dialog
 * must be called before the click that opens that dialog. Colour assertions compare ESRI RGB
 * values, which keep red in the lowest byte.
 */
using System.Drawing;
using System.Windows.Forms;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Controls;
using ESRI.ArcGIS.Display;
using RenderLib;
using Xunit;

namespace LandMgr.Tests
{
    /// <summary>Dot density, pie, bar and stacked chart renderers and colour ramps of frmPropertySetting.</summary>
    public class ChartRendererTests
    {
        /// <summary>Opens the properties of 行政区 modal as the map window does, selects the renderer node
        /// on the symbol tab, runs the body on the shown dialog and returns the layer.</summary>
        static IGeoFeatureLayer Open(int node, IFeatureRenderer renderer, System.Action<frmPropertySetting> body, string mxd = null)
        {
            // The map defaults to a fresh test map; only the null-field test passes its own, after
            // rewriting a shapefile beside it.
            frmMapCtrl ctrl = MapWindowTests.Open(mxd ?? TestMap.Create());
            AxMapControl map = Ui.Get<AxMapControl>(ctrl, "axMapControl");
            // The layer under test is the first child of the map's third top-level layer, which is
            // a composite layer.
            IGeoFeatureLayer layer = (IGeoFeatureLayer)((ICompositeLayer)map.Map.get_Layer(2)).get_Layer(0);
            // With a null renderer the layer keeps the renderer the test map gave it. A given
            // renderer is set before the dialog is built, so the dialog reads it when it opens.
            if (renderer != null) layer.Renderer = renderer;
            frmPropertySetting dlg = new frmPropertySetting(map, Ui.Get<AxTOCControl>(ctrl, "axTOCControl"), layer);
            System.Exception error = null;
            // The handler is only registered here; it runs once ShowDialog below displays the
            // form.
            Ui.Answer<frmPropertySetting>(f =>
            {
                try
                {
                    // The renderer tree sits on the symbol tab, so that tab is made current before
                    // any node is picked.
                    C<TabControl>(f, "PropertyTabControl").SelectedTab = C<TabPage>(f, "SymbolTabPage");
                    TreeView tree = C<TreeView>(f, "RenderTreeView");
                    // A negative node leaves the node the dialog chose for the layer's existing
                    // renderer, which the opening test relies on.
                    if (node >= 0) tree.SelectedNode = tree.Nodes[node];
                    body(f);
                }
                catch (System.Exception e) { error = e; }
                // When the body clicks OK the form is already closed; Close is only needed when
                // the body stopped early or never confirmed.
                if (f.Visible) f.Close();
            });
            dlg.ShowDialog();
            // The stored error is rethrown after the dialog has returned, with the original as
            // inner exception, so an assertion that fails inside the dialog fails the test.
            if (error != null) throw new System.Exception(error.Message, error);
            return layer;
        }

        static T C<T>(Form dlg, string name)
        {
            return Ui.Get<T>(dlg, name);
        }

        /// <summary>Selects the tree node of that field and clicks the add button.</summary>
        static void Add(Form dlg, string prefix, string field)
        {
            TreeView tree = C<TreeView>(dlg, prefix + "TreeView");
            // Field nodes are looked up by their key, the field name. The add button moves the
            // selected field into the table and out of the tree, as later assertions check.
            tree.SelectedNode = tree.Nodes[field];
            C<Button>(dlg, prefix + "AddButton").PerformClick();
        }

        /// <summary>Clicks a table row (as the mouse does) and the remove button.</summary>
        static void Remove(Form dlg, string prefix, int row)
        {
            XPTable.Models.Table table = C<XPTable.Models.Table>(dlg, prefix + "Table");
            // The row is picked by a simulated left mouse-down whose y starts below the header
            // font height and moves 18 pixels per row, so rows 0 and 1 get separate targets.
            // OnMouseDown is called directly so the table selects the row through its own mouse
            // handling.
            Ui.Call(table, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 100, table.HeaderFont.Height + 6 + row * 18 + 5, 0));
            C<Button>(dlg, prefix + "RemoveButton").PerformClick();
        }

        static void AnswerProperties<T>() where T : Form
        {
            // Answers the next chart properties dialog of type T by ticking 3D display and
            // confirming; the chart test later reads this back as Display3D.
            Ui.Answer<T>(f => { Ui.Get<CheckBox>(f, "tDShowCheckBox").Checked = true; Ui.Get<Button>(f, "OKButton").PerformClick(); });
        }

        static void AnswerSymbolSelector(Color color)
        {
            // The given colour is put on the selector before OK; the chart test uses it for the
            // background fill.
            Ui.Answer<SymbolSelector>(f => { Ui.Get<ColorButton>(f, "colorButton").Color = color; Ui.Get<Button>(f, "OKButton").PerformClick(); });
        }

        [Fact]
        public void DotDensityFieldsSizeValueAndBackgroundGiveADotDensityRenderer()
        {
            Ui.Run(() =>
            {
                IGeoFeatureLayer layer = Open(3, null, dlg =>
                {
                    Add(dlg, "dotDensityRenderer", "area");
                    Add(dlg, "dotDensityRenderer", "pop");
                    // Row 0 holds area, the first field added. Removing it puts area back into the
                    // field tree and leaves only pop.
                    Remove(dlg, "dotDensityRenderer", 0);
                    Assert.NotNull(C<TreeView>(dlg, "dotDensityRendererTreeView").Nodes["area"]);
                    TextBox size = C<TextBox>(dlg, "dotDensityRendererSizeTextBox");
                    size.Text = "3.5";
                    // The size and value boxes are only read on a Return key-up, so each edit is
                    // followed by a simulated key event.
                    Ui.Call(size, "OnKeyUp", new KeyEventArgs(Keys.Return));
                    TextBox value = C<TextBox>(dlg, "dotDensityRendererValueTextBox");
                    value.Text = "4";
                    Ui.Call(value, "OnKeyUp", new KeyEventArgs(Keys.Return));
                    Assert.NotNull(C<PictureBox>(dlg, "dotDensityRendererMaxPictureBox").Image);
                    C<ColorButton>(dlg, "dotDensityRendererBackColorColorButton").Color = Color.Red;
                    C<Button>(dlg, "OKButton").PerformClick();
                });

                IDotDensityRenderer r = Assert.IsAssignableFrom<IDotDensityRenderer>(layer.Renderer);
                Assert.Equal(1, ((IRendererFields)r).FieldCount);
                Assert.Equal("pop", ((IRendererFields)r).get_Field(0));
                Assert.Equal(4, r.DotValue);
                Assert.Equal(3.5, r.DotDensitySymbol.DotSize);
                // Red packs to 0x0000FF because ESRI RGB holds red in the lowest byte: 255 + 0*256
                // + 0*65536, as DialogTests.Rgb computes.
                Assert.Equal(0x0000FF, r.DotDensitySymbol.BackgroundColor.RGB);
                // The dot density symbol holds one marker symbol, for the one remaining field.
                Assert.IsAssignableFrom<IMarkerSymbol>(((ISymbolArray)r.DotDensitySymbol).get_Symbol(0));
            });
        }

        [Theory]
        [InlineData(4, "chartRenderer")]
        [InlineData(5, "chartRendererBar")]
        [InlineData(6, "chartRendererStacked")]
        public void ChartFieldsRampBackgroundAndPropertiesGiveAChartRenderer(int node, string prefix)
        {
            Ui.Run(() =>
            {
                System.Collections.ArrayList ramps = null;
                IGeoFeatureLayer layer = Open(node, null, dlg =>
                {
                    // The shared ramp list is kept so the applied colour can be compared after the
                    // dialog has closed.
                    ramps = Ui.Get<System.Collections.ArrayList>(dlg, "pColorRamps");
                    // pie offers every number field, bar and stacked only the double ones
                    Assert.Equal(node == 4, C<TreeView>(dlg, prefix + "TreeView").Nodes.ContainsKey("pop"));
                    Add(dlg, prefix, "area");
                    Add(dlg, prefix, "farm");
                    // Removing row 0 drops area, so farm is the only chart field at the end.
                    Remove(dlg, prefix, 0);
                    Assert.NotNull(C<TreeView>(dlg, prefix + "TreeView").Nodes["area"]);
                    C<ComboBox>(dlg, prefix + "ColorRampComboBox").SelectedIndex = 5;
                    // Only the answer for this chart type is registered, because the properties
                    // button opens the dialog that matches the panel's chart type.
                    if (node == 4) AnswerProperties<frmPieChartSymbolProperties>();
                    if (node == 5) AnswerProperties<frmBarChartSymbolProperties>();
                    if (node == 6) AnswerProperties<frmStackedChartSymbolProperties>();
                    C<Button>(dlg, prefix + "PropertiesButton").PerformClick();
                    // Queued before the background button is clicked, since that click opens the
                    // symbol selector.
                    AnswerSymbolSelector(Color.Yellow);
                    C<Button>(dlg, prefix + "BackFillSymbolButton").PerformClick();
                    C<Button>(dlg, "OKButton").PerformClick();
                });

                IChartRenderer r = Assert.IsAssignableFrom<IChartRenderer>(layer.Renderer);
                Assert.Equal(node == 4, r.ChartSymbol is IPieChartSymbol);
                Assert.Equal(node == 5, r.ChartSymbol is IBarChartSymbol);
                Assert.Equal(node == 6, r.ChartSymbol is IStackedChartSymbol);
                Assert.True(((I3DChartSymbol)r.ChartSymbol).Display3D);
                // 60.5 is the maximum once only farm remains. The maximum test shows 100.5 with
                // area present, so the value is worked out again after the removal.
                Assert.Equal(60.5, r.ChartSymbol.MaxValue);
                Assert.Equal(1, ((IRendererFields)r).FieldCount);
                Assert.Equal("farm", ((IRendererFields)r).get_Field(0));
                // The first part takes the first colour of preset ramp 5, the one selected in the
                // combo.
                Assert.Equal(((IColorRamp)ramps[5]).Colors.Next().RGB, ((IFillSymbol)((ISymbolArray)r.ChartSymbol).get_Symbol(0)).Color.RGB);
                // Yellow packs to 0x00FFFF: red 255 plus green 255 times 256, and blue zero.
                Assert.Equal(0x00FFFF, ((IFillSymbol)r.BaseSymbol).Color.RGB);
            });
        }

        /// <summary>Answers frmCreateColorRamp with an HSV ramp from red to the given hue; [0] gets the ramp made.</summary>
        static IColorRamp[] AnswerCustomRamp(int endHue)
        {
            // A one-slot array lets the handler, which only runs when the dialog opens later, hand
            // the ramp back to the test.
            IColorRamp[] made = new IColorRamp[1];
            Ui.Answer<frmCreateColorRamp>(f =>
            {
                Ui.Get<RadioButton>(f, "algorithmic2ColorRampRadioButton").Checked = true;
                Ui.Get<NumericUpDown>(f, "endHNumericUpDown").Value = endHue;
                Ui.Get<Button>(f, "createButton").PerformClick();
                // The ramp is read after Create and before OK, so the test holds the same object
                // the dialog hands over.
                made[0] = f.ColorRamp;
                Ui.Get<Button>(f, "OKButton").PerformClick();
            });
            return made;
        }

        [Fact]
        public void EachRampComboOffersThePresetsAndACustomRampIsAddedAndApplied()
        {
            Ui.Run(() =>
            {
                IGeoFeatureLayer layer = Open(-1, null, dlg =>
                {
                    TreeView tree = C<TreeView>(dlg, "RenderTreeView");
                    string[] combos = { "colorRampComboBox", "breaksRendererColorRampComboBox", "dotDensityRendererColorRampComboBox",
                        "chartRendererColorRampComboBox", "chartRendererBarColorRampComboBox", "chartRendererStackedColorRampComboBox" };
                    // Tree nodes 1 to 6 show the panels of these six combos in order. Each combo
                    // is counted only after its panel is shown, and each must hold 60 preset
                    // ramps.
                    for (int i = 0; i < combos.Length; i++)
                    {
                        tree.SelectedNode = tree.Nodes[i + 1];
                        Assert.Equal(60, C<ComboBox>(dlg, combos[i]).Items.Count);
                    }
                    tree.SelectedNode = tree.Nodes[3];
                    Add(dlg, "dotDensityRenderer", "area");
                    IColorRamp[] custom = AnswerCustomRamp(240);
                    // The ramp button opens frmCreateColorRamp, answered above. The new ramp is
                    // appended to the shared list after the 60 presets, so it lands at index 60
                    // and is selected.
                    C<Button>(dlg, "dotDensityRendererColorRampButton").PerformClick();
                    ComboBox dots = C<ComboBox>(dlg, "dotDensityRendererColorRampComboBox");
                    Assert.Equal(60, dots.SelectedIndex);
                    Assert.Same(custom[0], Ui.Get<System.Collections.ArrayList>(dlg, "pColorRamps")[60]);
                    using (Bitmap b = new Bitmap(150, 20))
                    using (Graphics g = Graphics.FromImage(b))
                    {
                        // The owner-draw handler is called directly for item 60, so painting a
                        // custom ramp past the presets must not throw.
                        Ui.Call(dlg, "colorRampComboBox_DrawItem", dots, new DrawItemEventArgs(g, dots.Font, new Rectangle(0, 0, 150, 20), 60, DrawItemState.None));
                    }
                    // a second custom ramp from another panel shown before is the one that panel selects
                    tree.SelectedNode = tree.Nodes[4];
                    custom = AnswerCustomRamp(120);
                    C<Button>(dlg, "chartRendererColorRampButton").PerformClick();
                    // The index is read from the combo rather than fixed, because the second
                    // custom ramp goes wherever the shared list ends after the first one.
                    Assert.Same(custom[0], Ui.Get<System.Collections.ArrayList>(dlg, "pColorRamps")[C<ComboBox>(dlg, "chartRendererColorRampComboBox").SelectedIndex]);
                    // Returning to node 3 before OK makes the dot density panel the one applied.
                    tree.SelectedNode = tree.Nodes[3];
                    C<Button>(dlg, "OKButton").PerformClick();
                });
                IDotDensityRenderer r = Assert.IsAssignableFrom<IDotDensityRenderer>(layer.Renderer);
                // The marker keeps the first colour of the first custom ramp, red, packed as
                // 0x0000FF.
                Assert.Equal(0x0000FF, ((IMarkerSymbol)((ISymbolArray)r.DotDensitySymbol).get_Symbol(0)).Color.RGB);
            });
        }

        [Theory]
        [InlineData(3, "dotDensityRenderer")]
        [InlineData(4, "chartRenderer")]
        [InlineData(5, "chartRendererBar")]
        [InlineData(6, "chartRendererStacked")]
        public void OpeningOnALayerWithThatRendererShowsItsNodeFieldsAndSymbols(int node, string prefix)
        {
            Ui.Run(() =>
            {
                ISimpleFillSymbol part = new SimpleFillSymbolClass();
                ISymbolArray parts;
                IFeatureRenderer renderer;
                // Node 3 gets a dot density renderer with dot size 3 and dot value 5; nodes 4 to 6
                // get a chart renderer whose symbol type matches the node.
                if (node == 3)
                {
                    DotDensityRendererClass dots = new DotDensityRendererClass();
                    dots.DotDensitySymbol = new DotDensityFillSymbolClass();
                    dots.DotDensitySymbol.DotSize = 3;
                    dots.DotValue = 5;
                    parts = (ISymbolArray)dots.DotDensitySymbol;
                    parts.AddSymbol((ISymbol)new SimpleMarkerSymbolClass());
                    renderer = dots;
                }
                else
                {
                    ChartRendererClass chart = new ChartRendererClass();
                    chart.ChartSymbol = node == 4 ? new PieChartSymbolClass() : node == 5 ? (IChartSymbol)new BarChartSymbolClass() : new StackedChartSymbolClass();
                    chart.BaseSymbol = (ISymbol)new SimpleFillSymbolClass();
                    parts = (ISymbolArray)chart.ChartSymbol;
                    // Each renderer gets exactly one part symbol, matching the one field added
                    // below.
                    parts.AddSymbol((ISymbol)part);
                    renderer = chart;
                }
                ((IRendererFields)renderer).AddField("farm", "耕地");
                Open(-1, renderer, dlg =>
                {
                    // With no node forced, the dialog must select the node that matches the
                    // layer's renderer.
                    Assert.Equal(node, C<TreeView>(dlg, "RenderTreeView").SelectedNode.Index);
                    XPTable.Models.Table table = C<XPTable.Models.Table>(dlg, prefix + "Table");
                    Assert.Equal(1, table.TableModel.Rows.Count);
                    // Cell 1 keeps the field name in its Tag and shows the alias as its text; cell
                    // 0 holds the same symbol object the renderer holds.
                    Assert.Equal("farm", table.TableModel.Rows[0].Cells[1].Tag);
                    Assert.Equal("耕地", table.TableModel.Rows[0].Cells[1].Text);
                    Assert.Same(parts.get_Symbol(0), table.TableModel.Rows[0].Cells[0].Tag);
                    // A field already in the table is not offered again in the tree.
                    Assert.False(C<TreeView>(dlg, prefix + "TreeView").Nodes.ContainsKey("farm"));
                    if (node == 3)
                    {
                        Assert.Equal("3", C<TextBox>(dlg, "dotDensityRendererSizeTextBox").Text);
                        Assert.Equal("5", C<TextBox>(dlg, "dotDensityRendererValueTextBox").Text);
                    }
                    else
                    {
                        // The properties button carries the renderer's own chart symbol as its
                        // Tag.
                        Assert.Same(((IChartRenderer)renderer).ChartSymbol, C<Button>(dlg, prefix + "PropertiesButton").Tag);
                    }
                });
            });
        }

        [Theory]
        [InlineData(3, "dotDensityRenderer")]
        [InlineData(4, "chartRenderer")]
        [InlineData(5, "chartRendererBar")]
        [InlineData(6, "chartRendererStacked")]
        public void RampColoursRepeatPastTheRampsEnd(int node, string prefix)
        {
            Ui.Run(() =>
            {
                // A one-colour ramp of size 1 with equal ends, so giving colours to two fields
                // must reuse its single colour.
                AlgorithmicColorRampClass one = new AlgorithmicColorRampClass();
                one.FromColor = one.ToColor = new RgbColorClass { Red = 10, Green = 20, Blue = 30 };
                one.Size = 1;
                bool ok;
                one.CreateRamp(out ok);
                Open(node, null, dlg =>
                {
                    // Preset 7 is replaced in the shared list before it is picked, so the combo
                    // applies this ramp.
                    Ui.Get<System.Collections.ArrayList>(dlg, "pColorRamps")[7] = one;
                    Add(dlg, prefix, "area");
                    Add(dlg, prefix, "farm");
                    C<ComboBox>(dlg, prefix + "ColorRampComboBox").SelectedIndex = 7;
                    XPTable.Models.Table table = C<XPTable.Models.Table>(dlg, prefix + "Table");
                    foreach (XPTable.Models.Row row in new[] { table.TableModel.Rows[0], table.TableModel.Rows[1] })
                    {
                        IColor color = node == 3 ? ((IMarkerSymbol)row.Cells[0].Tag).Color : ((IFillSymbol)row.Cells[0].Tag).Color;
                        // 0x1E140A is blue 30 (0x1E), green 20 (0x14) and red 10 (0x0A), packed
                        // with red lowest, so both rows show the ramp's one colour.
                        Assert.Equal(0x1E140A, color.RGB);
                    }
                });
            });
        }

        [Theory]
        [InlineData(4, "chartRenderer")]
        [InlineData(5, "chartRendererBar")]
        [InlineData(6, "chartRendererStacked")]
        public void ChartMaximumIsTheLargestFieldMaximumAndGoesWithTheLastRow(int node, string prefix)
        {
            Ui.Run(() =>
            {
                IGeoFeatureLayer layer = Open(node, null, dlg =>
                {
                    Button properties = C<Button>(dlg, prefix + "PropertiesButton");
                    Add(dlg, prefix, "area");
                    // The Tag is the live chart symbol. Its maximum is 100.5 with area alone and
                    // stays 100.5 after farm is added, because farm's own maximum is lower.
                    Assert.Equal(100.5, ((IChartSymbol)properties.Tag).MaxValue);
                    Add(dlg, prefix, "farm");
                    Assert.Equal(100.5, ((IChartSymbol)properties.Tag).MaxValue);
                    Assert.Equal(2, ((ISymbolArray)properties.Tag).SymbolCount);
                    // Remove all clears the Tag and disables the button. Every field returns to
                    // the tree: three for pie, two for bar and stacked, since pop is only offered
                    // to pie.
                    C<Button>(dlg, prefix + "RemoveAllButton").PerformClick();
                    Assert.Null(properties.Tag);
                    Assert.False(properties.Enabled);
                    Assert.Equal(node == 4 ? 3 : 2, C<TreeView>(dlg, prefix + "TreeView").Nodes.Count);
                    C<Button>(dlg, "OKButton").PerformClick();
                });
                // With no chart fields left, OK leaves a simple renderer on the layer.
                Assert.IsAssignableFrom<ISimpleRenderer>(layer.Renderer);
            });
        }

        [Theory]
        [InlineData(4, "chartRenderer")]
        [InlineData(5, "chartRendererBar")]
        [InlineData(6, "chartRendererStacked")]
        public void AFieldWithoutValuesGivesAZeroChartMaximum(int node, string prefix)
        {
            Ui.Run(() =>
            {
                string mxd = TestMap.Create();
                // district.shp again, with one feature whose only (double) field is null
                using (var w = NetTopologySuite.IO.Esri.Shapefile.OpenWrite(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(mxd), "district.shp"),
                    new NetTopologySuite.IO.Esri.Shapefiles.Writers.ShapefileWriterOptions(NetTopologySuite.IO.Esri.ShapeType.Polygon, new NetTopologySuite.IO.Esri.Dbf.Fields.DbfNumericDoubleField("area"))))
                {
                    // The single polygon has a null area, so the field has no values to take a
                    // maximum from.
                    w.Write(new NetTopologySuite.Features.Feature(TestMap.Box(0, 0, 1, 1), new NetTopologySuite.Features.AttributesTable { { "area", null } }));
                }
                Open(node, null, dlg =>
                {
                    Add(dlg, prefix, "area");
                    // Without any values the maximum comes out as 0.
                    Assert.Equal(0, ((IChartSymbol)C<Button>(dlg, prefix + "PropertiesButton").Tag).MaxValue);
                }, mxd);
            });
        }
    }
}
