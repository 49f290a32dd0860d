/*
 * Tests the dialogs used on their own or from the map window: the symbol selector, the pie, bar
 * and stacked chart property dialogs, layer selection, colour ramp creation and the label
 * expression builder. Each test registers a handler with Ui.Answer and then opens the dialog
 * modally. The handler sets controls, uses Redrawn to check that the preview picture changed after
 * each step, and clicks OK; the test then reads the dialog's result. Helpers convert between
 * System.Drawing colours, ESRI RGB values and hue, saturation and value, so ramp colours can be
 * checked against ranges. Flags such as follows are combined with &= inside the handlers and
 * asserted only after the dialog has returned.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Controls;
using ESRI.ArcGIS.Display;
using Xunit;

namespace LandMgr.Tests
{
    public class DialogTests
    {
        static int Rgb(Color c)
        {
            // ESRI RGB keeps red in the lowest byte: Color.Blue gives 0 + 0*256 + 255*65536 =
            // 0xFF0000, and Color.Red gives 0x0000FF.
            return c.R + c.G * 256 + c.B * 65536;
        }

        static IColor Esri(Color c)
        {
            // The colour is built from the packed value only, so the alpha of the System.Drawing
            // colour plays no part.
            IRgbColor color = new RgbColorClass();
            color.RGB = Rgb(c);
            return color;
        }

        static bool Shows(Image image, Color color)
        {
            // The image must be a Bitmap. Pixels are read one by one until an exact ARGB match, so
            // a colour blended at an edge does not count.
            Bitmap bmp = (Bitmap)image;
            for (int x = 0; x < bmp.Width; x++)
                for (int y = 0; y < bmp.Height; y++)
                    if (bmp.GetPixel(x, y).ToArgb() == color.ToArgb()) return true;
            return false;
        }

        static bool Same(Image a, Image b)
        {
            Bitmap x = (Bitmap)a, y = (Bitmap)b;
            // Walks the first image's width and height and stops at the first pixel that differs.
            for (int i = 0; i < x.Width; i++)
                for (int j = 0; j < x.Height; j++)
                    if (x.GetPixel(i, j) != y.GetPixel(i, j)) return false;
            return true;
        }

        /// <summary>Does the change and tells whether the preview picture changed with it.</summary>
        static bool Redrawn(PictureBox preview, Action change)
        {
            Image before = new Bitmap(preview.Image); // a copy: the dialog disposes the picture it replaces
            change();
            // True when at least one pixel differs after the change.
            return !Same(before, preview.Image);
        }

        static Bitmap Picture(Control c)
        {
            Bitmap bmp = new Bitmap(c.Width, c.Height);
            // Draws the control into a new bitmap of its own size, so the map's rendered picture
            // can be searched for a colour.
            c.DrawToBitmap(bmp, new Rectangle(0, 0, c.Width, c.Height));
            return bmp;
        }

        [Fact]
        public void SymbolSelectorFromLegendClassSetsItsSymbolAndRedraws()
        {
            Ui.Run(() =>
            {
                frmMapCtrl ctrl = MapWindowTests.Open(TestMap.Create());
                AxMapControl map = Ui.Get<AxMapControl>(ctrl, "axMapControl");
                ILegendClass legendClass = ((ILegendInfo)((IGeoFeatureLayer)map.Map.get_Layer(0)).Renderer).get_LegendGroup(0).get_Class(0);
                ISymbol current = legendClass.Symbol;
                Assert.False(Shows(Picture(map), Color.Magenta)); // the map's picture is drawn and kept
                string first = null;
                int count = 0;
                object shown = null;
                bool previewFollows = true;
                Ui.Answer<SymbolSelector>(f =>
                {
                    ListBox gallery = Ui.Find<ListBox>(Ui.Get<AxSymbologyControl>(f, "axSymbologyControl1"));
                    first = (string)gallery.Items[0];
                    count = gallery.Items.Count;
                    // pStyleGalleryItem.Item must be the legend class's own symbol object, as the
                    // Assert.Same below checks.
                    shown = Ui.Get<IStyleGalleryItem>(f, "pStyleGalleryItem").Item;
                    PictureBox preview = Ui.Get<PictureBox>(f, "previewPictureBox");
                    // Each step must change the preview, and the magenta check shows that the new
                    // colour reaches it.
                    previewFollows &= Redrawn(preview, () => Ui.Get<RenderLib.ColorButton>(f, "colorButton").Color = Color.Magenta);
                    previewFollows &= Shows(preview.Image, Color.Magenta);
                    previewFollows &= Redrawn(preview, () => Ui.Get<NumericUpDown>(f, "sizeNumericUpDown").Value = 20);
                    // The angle is set without a preview check; only its value on the returned
                    // symbol is tested.
                    Ui.Get<NumericUpDown>(f, "angleNumericUpDown").Value = 45;
                    Ui.Get<Button>(f, "OKButton").PerformClick();
                });
                // A left click on the first layer's legend class (row 2 of the table of contents).
                Ui.Call(ctrl, "axTOCControl_OnMouseDown", Ui.Get<AxTOCControl>(ctrl, "axTOCControl"), new ITOCControlEvents_OnMouseDownEvent { button = 1, x = 40, y = 50 });
                // The gallery's first entry is this fixed label, and the style items follow it, so
                // the count must exceed one.
                Assert.Equal("当前所用符号", first);
                Assert.True(count > 1);
                Assert.Same(current, shown);
                Assert.True(previewFollows);
                // The edit is written back into the legend class, so its symbol now carries the
                // colour, size and angle chosen in the selector.
                IMarkerSymbol symbol = (IMarkerSymbol)legendClass.Symbol;
                Assert.Equal(Rgb(Color.Magenta), symbol.Color.RGB);
                Assert.Equal(20, symbol.Size);
                Assert.Equal(45, symbol.Angle);
                // The map now draws the marker in magenta, which the check before the click showed
                // was absent.
                Assert.True(Shows(Picture(map), Color.Magenta));
            });
        }

        [Fact]
        public void SymbolSelectorWithAFillOrTextSymbolReturnsTheEditedSymbol()
        {
            Ui.Run(() =>
            {
                ISimpleFillSymbol fill = new SimpleFillSymbolClass();
                fill.Color = Esri(Color.Gray);
                bool follows = true;
                Ui.Answer<SymbolSelector>(f =>
                {
                    PictureBox preview = Ui.Get<PictureBox>(f, "previewPictureBox");
                    follows &= Redrawn(preview, () => Ui.Get<RenderLib.ColorButton>(f, "colorButton").Color = Color.Yellow);
                    follows &= Redrawn(preview, () => Ui.Get<RenderLib.ColorButton>(f, "outLineColorButton").Color = Color.Blue);
                    follows &= Redrawn(preview, () => Ui.Get<NumericUpDown>(f, "sizeNumericUpDown").Value = 4);
                    follows &= Shows(preview.Image, Color.Yellow) && Shows(preview.Image, Color.Blue);
                    Ui.Get<Button>(f, "OKButton").PerformClick();
                });
                // The selector is built directly from the fill symbol, and its Symbol property
                // carries the edit after OK.
                SymbolSelector selector = new SymbolSelector(fill);
                Assert.Equal(DialogResult.OK, selector.ShowDialog());
                IFillSymbol result = (IFillSymbol)selector.Symbol;
                Assert.Equal(Rgb(Color.Yellow), result.Color.RGB);
                Assert.Equal(Rgb(Color.Blue), result.Outline.Color.RGB);
                // For a fill symbol the size box sets the outline width.
                Assert.Equal(4, result.Outline.Width);
                Assert.True(follows);

                ITextSymbol text = new TextSymbolClass();
                text.Color = Esri(Color.Black);
                string font = null;
                Ui.Answer<SymbolSelector>(f =>
                {
                    PictureBox preview = Ui.Get<PictureBox>(f, "previewPictureBox");
                    ComboBox fonts = Ui.Get<ComboBox>(f, "textSymbolFontComboBox");
                    // The size combo holds integers, so 20 is selected as an int.
                    follows &= Redrawn(preview, () => Ui.Get<ComboBox>(f, "textSymbolFontSizeComboBox").SelectedItem = 20);
                    // A monospaced font, surely drawn unlike the proportional one first selected.
                    font = fonts.Items.Cast<string>().First(n => n.Contains("Mono") && n != fonts.Text);
                    follows &= Redrawn(preview, () => fonts.SelectedItem = font);
                    follows &= Redrawn(preview, () => Ui.Get<CheckBox>(f, "textSymbolFontBoldCheckBox").Checked = true);
                    follows &= Redrawn(preview, () => Ui.Get<CheckBox>(f, "textSymbolFontItalicCheckBox").Checked = true);
                    follows &= Redrawn(preview, () => Ui.Get<CheckBox>(f, "textSymbolFontUnderLineCheckBox").Checked = true);
                    follows &= Redrawn(preview, () => Ui.Get<RenderLib.ColorButton>(f, "textSymbolColorButton").Color = Color.Red);
                    Ui.Get<Button>(f, "OKButton").PerformClick();
                });
                selector = new SymbolSelector((ISymbol)text);
                Assert.Equal(DialogResult.OK, selector.ShowDialog());
                ITextSymbol edited = (ITextSymbol)selector.Symbol;
                Assert.Equal(font, edited.Font.Name);
                Assert.Equal(20, edited.Font.Size);
                Assert.True(edited.Font.Bold && edited.Font.Italic && edited.Font.Underline);
                // Red packs to 255, red being the lowest byte.
                Assert.Equal(255, edited.Color.RGB);
                Assert.True(follows);
            });
        }
    
        /// <summary>A chart symbol with a red and a green part, as the chart renderer tabs build it.</summary>
        static T Chart<T>(T chart) where T : ISymbolArray
        {
            // Two parts, red then green; the bar test checks that the count is still 2 after
            // editing.
            foreach (Color c in new[] { Color.Red, Color.Green })
            {
                ISimpleFillSymbol fill = new SimpleFillSymbolClass();
                fill.Color = Esri(c);
                chart.AddSymbol((ISymbol)fill);
            }
            return chart;
        }

        /// <summary>Answers the next symbol selector: the line gets this colour and width.</summary>
        static void PickLine(Color color, int width)
        {
            // Only registers the answer; the caller must then click the button that opens the
            // selector.
            Ui.Answer<SymbolSelector>(s =>
            {
                Ui.Get<RenderLib.ColorButton>(s, "colorButton").Color = color;
                Ui.Get<NumericUpDown>(s, "sizeNumericUpDown").Value = width;
                Ui.Get<Button>(s, "OKButton").PerformClick();
            });
        }

        static void Scroll(Form f, int value)
        {
            TrackBar bar = Ui.Get<TrackBar>(f, "thicknessTrackBar");
            // A TrackBar raises Scroll only for user input, not when Value is set in code, so the
            // dialog's handler is called directly.
            bar.Value = value;
            Ui.Call(f, "ThicknessTrackBar_Scroll", bar, EventArgs.Empty);
        }

        [Fact]
        public void BarChartSymbolPropertiesChangeTheSymbolAndItsPreview()
        {
            Ui.Run(() =>
            {
                bool follows = true;
                Ui.Answer<frmBarChartSymbolProperties>(f =>
                {
                    PictureBox preview = Ui.Get<PictureBox>(f, "previewPictureBox");
                    follows &= Redrawn(preview, () => Ui.Get<CheckBox>(f, "tDShowCheckBox").Checked = true);
                    follows &= Redrawn(preview, () => Scroll(f, 20));
                    follows &= Redrawn(preview, () => Ui.Get<CheckBox>(f, "axesShowCheckBox").Checked = true);
                    // Queued before the axes button opens the selector, which gives the axes a
                    // yellow line of width 2.
                    PickLine(Color.Yellow, 2);
                    follows &= Redrawn(preview, () => Ui.Get<Button>(f, "axesButton").PerformClick());
                    // The axes colour button must take the colour picked in the selector.
                    follows &= Ui.Get<RenderLib.ColorButton>(f, "axesColorButton").Color.ToArgb() == Color.Yellow.ToArgb();
                    follows &= Redrawn(preview, () => Ui.Get<NumericUpDown>(f, "axesNumericUpDown").Value = 3);
                    follows &= Redrawn(preview, () => Ui.Get<RenderLib.ColorButton>(f, "axesColorButton").Color = Color.Blue);
                    follows &= Redrawn(preview, () => Ui.Get<NumericUpDown>(f, "widthNumericUpDown").Value = 10);
                    follows &= Redrawn(preview, () => Ui.Get<NumericUpDown>(f, "spacingNumericUpDown").Value = 4);
                    follows &= Redrawn(preview, () => Ui.Get<NumericUpDown>(f, "sizeNumericUpDown").Value = 50);
                    // Choosing the bar option turns VerticalBars off, as asserted below.
                    follows &= Redrawn(preview, () => Ui.Get<RadioButton>(f, "barRadioButton").Checked = true);
                    Ui.Get<Button>(f, "OKButton").PerformClick();
                });
                frmBarChartSymbolProperties dialog = new frmBarChartSymbolProperties(Chart(new BarChartSymbolClass()));
                Assert.Equal(DialogResult.OK, dialog.ShowDialog());
                IBarChartSymbol bar = dialog.ChartSymbol;
                Assert.True(((I3DChartSymbol)bar).Display3D);
                Assert.Equal(20, ((I3DChartSymbol)bar).Thickness);
                Assert.True(bar.ShowAxes);
                Assert.Equal(3, bar.Axes.Width);
                Assert.Equal(Rgb(Color.Blue), bar.Axes.Color.RGB);
                Assert.Equal(10, bar.Width);
                Assert.Equal(4, bar.Spacing);
                Assert.Equal(50, ((IMarkerSymbol)bar).Size);
                Assert.False(bar.VerticalBars);
                // The dialog keeps both parts built by Chart.
                Assert.Equal(2, ((ISymbolArray)bar).SymbolCount);
                Assert.True(follows);
            });
        }

        [Fact]
        public void StackedChartSymbolPropertiesChangeTheSymbolAndItsPreview()
        {
            Ui.Run(() =>
            {
                bool follows = true;
                Ui.Answer<frmStackedChartSymbolProperties>(f =>
                {
                    PictureBox preview = Ui.Get<PictureBox>(f, "previewPictureBox");
                    follows &= Redrawn(preview, () => Ui.Get<CheckBox>(f, "tDShowCheckBox").Checked = true);
                    follows &= Redrawn(preview, () => Scroll(f, 12));
                    follows &= Redrawn(preview, () => Ui.Get<CheckBox>(f, "outlineShowCheckBox").Checked = true);
                    PickLine(Color.Yellow, 2);
                    // The outline button opens the selector answered just above.
                    follows &= Redrawn(preview, () => Ui.Get<Button>(f, "outlineLineButton").PerformClick());
                    follows &= Redrawn(preview, () => Ui.Get<NumericUpDown>(f, "outlineNumericUpDown").Value = 3);
                    follows &= Redrawn(preview, () => Ui.Get<RenderLib.ColorButton>(f, "outlineColorButton").Color = Color.Blue);
                    follows &= Redrawn(preview, () => Ui.Get<NumericUpDown>(f, "widthNumericUpDown").Value = 10);
                    follows &= Redrawn(preview, () => Ui.Get<NumericUpDown>(f, "sizeNumericUpDown").Value = 50);
                    follows &= Redrawn(preview, () => Ui.Get<RadioButton>(f, "barRadioButton").Checked = true);
                    Ui.Get<Button>(f, "OKButton").PerformClick();
                });
                frmStackedChartSymbolProperties dialog = new frmStackedChartSymbolProperties(Chart(new StackedChartSymbolClass()));
                Assert.Equal(DialogResult.OK, dialog.ShowDialog());
                IStackedChartSymbol stacked = dialog.ChartSymbol;
                Assert.True(((I3DChartSymbol)stacked).Display3D);
                Assert.Equal(12, ((I3DChartSymbol)stacked).Thickness);
                Assert.True(stacked.UseOutline);
                Assert.Equal(3, stacked.Outline.Width);
                Assert.Equal(Rgb(Color.Blue), stacked.Outline.Color.RGB);
                Assert.Equal(10, stacked.Width);
                Assert.Equal(50, ((IMarkerSymbol)stacked).Size);
                // The bar option here turns VerticalBar off.
                Assert.False(stacked.VerticalBar);
                Assert.True(follows);
            });
        }

        [Fact]
        public void PieChartSymbolPropertiesChangeTheSymbolAndItsPreview()
        {
            Ui.Run(() =>
            {
                bool follows = true;
                Ui.Answer<frmPieChartSymbolProperties>(f =>
                {
                    PictureBox preview = Ui.Get<PictureBox>(f, "previewPictureBox");
                    follows &= Redrawn(preview, () => Ui.Get<CheckBox>(f, "tDShowCheckBox").Checked = true);
                    follows &= Redrawn(preview, () => Scroll(f, 12));
                    follows &= Redrawn(preview, () => Ui.Get<CheckBox>(f, "outlineShowCheckBox").Checked = true);
                    follows &= Redrawn(preview, () => Ui.Get<NumericUpDown>(f, "outlineNumericUpDown").Value = 3);
                    follows &= Redrawn(preview, () => Ui.Get<RenderLib.ColorButton>(f, "outlineColorButton").Color = Color.Blue);
                    follows &= Redrawn(preview, () => Ui.Get<CheckBox>(f, "clockwiseCheckBox").Checked = false);
                    Ui.Get<Button>(f, "OKButton").PerformClick();
                });
                frmPieChartSymbolProperties dialog = new frmPieChartSymbolProperties(Chart(new PieChartSymbolClass()));
                Assert.Equal(DialogResult.OK, dialog.ShowDialog());
                IPieChartSymbol pie = dialog.ChartSymbol;
                Assert.True(((I3DChartSymbol)pie).Display3D);
                Assert.Equal(12, ((I3DChartSymbol)pie).Thickness);
                Assert.True(pie.UseOutline);
                Assert.Equal(3, pie.Outline.Width);
                Assert.Equal(Rgb(Color.Blue), pie.Outline.Color.RGB);
                Assert.False(pie.Clockwise);
                Assert.True(follows);
            });
        }

        [Fact]
        public void LayerSelectListsTheMapsLayersAndGivesTheChosenOne()
        {
            Ui.Run(() =>
            {
                AxMapControl map = Ui.Get<AxMapControl>(MapWindowTests.Open(TestMap.Create()), "axMapControl");
                string[] listed = null;
                Ui.Answer<frmLayerSelect>(f =>
                {
                    ListBox list = Ui.Get<ListBox>(f, "layerListBox");
                    listed = list.Items.Cast<string>().ToArray();
                    // Index 2 is 行政区 in the listed order.
                    list.SelectedIndex = 2;
                    Ui.Get<Button>(f, "OKButton").PerformClick();
                });
                frmLayerSelect dialog = new frmLayerSelect(map);
                Assert.Equal(DialogResult.OK, dialog.ShowDialog());
                Assert.Equal(new[] { "地名", "道路", "行政区", "图幅" }, listed);
                // The dialog gives back the feature layer inside the composite layer, not the
                // composite itself.
                Assert.Same(((ICompositeLayer)map.Map.get_Layer(2)).get_Layer(0), dialog.PLayer);
            });
        }

        static List<IColor> Colors(IColorRamp ramp)
        {
            List<IColor> colors = new List<IColor>();
            IEnumColors e = ramp.Colors;
            // Reset starts the enumeration again; Next returns null after the last colour.
            e.Reset();
            for (IColor c = e.Next(); c != null; c = e.Next()) colors.Add(c);
            return colors;
        }

        static Color Drawing(IColor c)
        {
            // Unpacks red from the lowest byte, then green and blue, with full alpha.
            return Color.FromArgb(c.RGB & 255, (c.RGB >> 8) & 255, (c.RGB >> 16) & 255);
        }

        /// <summary>Hue, saturation and value (0-100) of a colour.</summary>
        static double[] Hsv(IColor c)
        {
            Color d = Drawing(c);
            double max = Math.Max(d.R, Math.Max(d.G, d.B)), min = Math.Min(d.R, Math.Min(d.G, d.B));
            // Hue in degrees from GetHue, then saturation and value scaled to 0-100. For yellow
            // (255, 255, 0): max 255, min 0, so saturation 100, value 100 and hue 60.
            return new[] { (double)d.GetHue(), max == 0 ? 0 : (max - min) / max * 100, max / 255 * 100 };
        }

        static bool Within(IColor c, double h0, double h1, double s0, double s1, double v0, double v1)
        {
            double[] hsv = Hsv(c);
            // Each bound is widened by 1 to allow for rounding when colours are packed into bytes;
            // the hue check does not wrap around 360, so the lower bound must come first.
            return hsv[0] >= h0 - 1 && hsv[0] <= h1 + 1 && hsv[1] >= s0 - 1 && hsv[1] <= s1 + 1 && hsv[2] >= v0 - 1 && hsv[2] <= v1 + 1;
        }

        /// <summary>
        /// Hues 0, 60, 120, 180 and 240 at full saturation and value: five evenly stepped colours
        /// from red to blue.
        /// </summary>
        static readonly int[] RedToBlueByHue = { Rgb(Color.Red), Rgb(Color.Yellow), Rgb(Color.Lime), Rgb(Color.Cyan), Rgb(Color.Blue) };

        [Fact]
        public void CreateColorRampBuildsTheRampItPreviews()
        {
            Ui.Run(() =>
            {
                List<IColor> random = null;
                Image preview = null;
                Ui.Answer<frmCreateColorRamp>(f =>
                {
                    Ui.Get<NumericUpDown>(f, "endHNumericUpDown").Value = 240;
                    Ui.Get<NumericUpDown>(f, "endSNumericUpDown").Value = 50;
                    Ui.Get<NumericUpDown>(f, "colorNumberNumericUpDown").Value = 5;
                    Ui.Get<Button>(f, "createButton").PerformClick();
                    // The first ramp uses the dialog's initial algorithm; its colours are captured
                    // before the settings change.
                    random = Colors(f.ColorRamp);
                    // Switching to the HSV option with saturation 100 at both ends gives the
                    // evenly stepped hues checked below.
                    Ui.Get<NumericUpDown>(f, "endSNumericUpDown").Value = 100;
                    Ui.Get<RadioButton>(f, "algorithmic2ColorRampRadioButton").Checked = true;
                    Ui.Get<Button>(f, "createButton").PerformClick();
                    preview = Ui.Get<PictureBox>(f, "colorRampPreViewPictureBox").Image;
                    Ui.Get<Button>(f, "OKButton").PerformClick();
                });
                frmCreateColorRamp dialog = new frmCreateColorRamp();
                Assert.Equal(DialogResult.OK, dialog.ShowDialog());
                Assert.Equal(5, random.Count);
                // Each colour lies between the ends set above: hue 0 to 240, saturation 50 to 100,
                // value 100.
                Assert.All(random, c => Assert.True(Within(c, 0, 240, 50, 100, 100, 100)));
                Assert.Equal(RedToBlueByHue, Colors(dialog.ColorRamp).Select(c => c.RGB));
                // dialog.Image is the same bitmap the preview showed after the last Create.
                Assert.Same(preview, dialog.Image);
                Assert.True(Shows(preview, Color.Red) && Shows(preview, Color.Lime) && Shows(preview, Color.Blue));
            });
        }

        [Fact]
        public void StaticColorRampsFollowTheirHsvEnds()
        {
            Bitmap bmp, again;
            IColorRamp ramp, same;
            // Random (the presets' type 0): hues between the ends, saturation between them in either order, fixed seed.
            frmCreateColorRamp.CreateColorRamp(out bmp, out ramp, 0, 147, 16, 0, 80, 100, 60, 20, 100, 20);
            frmCreateColorRamp.CreateColorRamp(out again, out same, 0, 147, 16, 0, 80, 100, 60, 20, 100, 20);
            Assert.Equal(20, Colors(ramp).Count);
            Assert.All(Colors(ramp), c => Assert.True(Within(c, 0, 60, 20, 80, 100, 100)));
            // The same arguments twice give the same colours and the same picture.
            Assert.Equal(Colors(ramp).Select(c => c.RGB), Colors(same).Select(c => c.RGB));
            Assert.True(Same(bmp, again));
            Assert.Equal(new Size(147, 16), bmp.Size);
            // HSV (type 2) steps the hue evenly; CIELab (1) and LabLCh (3) keep the ends.
            frmCreateColorRamp.CreateColorRamp(out bmp, out ramp, 2, 147, 16, 0, 100, 100, 240, 100, 100, 5);
            Assert.Equal(RedToBlueByHue, Colors(ramp).Select(c => c.RGB));
            // Pixels (4, 8) and (140, 8) lie near the left and right ends of the strip at
            // mid-height, which show the first and last colours.
            Assert.Equal(Color.Red.ToArgb(), bmp.GetPixel(4, 8).ToArgb());
            Assert.Equal(Color.Blue.ToArgb(), bmp.GetPixel(140, 8).ToArgb());
            foreach (int type in new[] { 1, 3 })
            {
                frmCreateColorRamp.CreateColorRamp(out bmp, out ramp, type, 147, 16, 0, 100, 100, 240, 100, 100, 5);
                List<IColor> colors = Colors(ramp);
                Assert.True(Within(colors[0], 0, 0, 100, 100, 100, 100) && Within(colors[4], 240, 240, 100, 100, 100, 100));
                // Both ends are kept, but the middle colour is not lime, so these types do not
                // simply step the hue.
                Assert.NotEqual(Rgb(Color.Lime), colors[2].RGB);
            }
        }

        /// <summary>Picks the field in the tree and presses the add button.</summary>
        static void AddField(frmLabelExpression f, string field)
        {
            TreeView tree = Ui.Get<TreeView>(f, "labelExpressionLayerFieldTreeView");
            // Field nodes are keyed by field name.
            tree.SelectedNode = tree.Nodes[field];
            Ui.Get<Button>(f, "labelExpressionAddButton").PerformClick();
        }

        static ILayer District()
        {
            AxMapControl map = Ui.Get<AxMapControl>(MapWindowTests.Open(TestMap.Create()), "axMapControl");
            // The first child of the map's third top-level layer, the same layer the chart tests
            // use.
            return ((ICompositeLayer)map.Map.get_Layer(2)).get_Layer(0);
        }

        [Fact]
        public void LabelExpressionJoinsTheChosenFieldsWithTheirPrefixes()
        {
            Ui.Run(() =>
            {
                string[] fields = null;
                Ui.Answer<frmLabelExpression>(f =>
                {
                    // The tree lists all six attribute fields by name, in table order.
                    fields = Ui.Get<TreeView>(f, "labelExpressionLayerFieldTreeView").Nodes.Cast<TreeNode>().Select(n => n.Name).ToArray();
                    AddField(f, "name");
                    AddField(f, "area");
                    // Only slot 2 gets its own prefix; slot 1 keeps the default, the field name
                    // followed by a full-width colon.
                    Ui.Get<TextBox>(f, "labelExpressionFieldPrefixTextBox2").Text = "面积=";
                    Ui.Get<Button>(f, "OKButton").PerformClick();
                });
                frmLabelExpression dialog = new frmLabelExpression(District());
                Assert.Equal(DialogResult.OK, dialog.ShowDialog());
                Assert.Equal(new[] { "name", "code", "towncode", "area", "farm", "pop" }, fields);
                // Slot 1 gives its default prefix, [name] and a line break; slot 2 gives the new
                // prefix, [area] and a closing space.
                Assert.Equal("\"name：\"&[name]&vbNewLine&\"面积=\"&[area]&\" \"", dialog.Expression);
            });
        }

        [Fact]
        public void LabelExpressionRules()
        {
            Ui.Run(() =>
            {
                ILayer district = District();
                bool addStaysOn = true;
                // Six slots: no prefix gives no quoted part, an unticked line break a space, the sixth always a space.
                Ui.Answer<frmLabelExpression>(f =>
                {
                    foreach (string field in new[] { "name", "code", "towncode", "area", "farm" }) AddField(f, field);
                    // Still enabled after five fields, then disabled once the sixth fills the last
                    // slot.
                    addStaysOn = Ui.Get<Button>(f, "labelExpressionAddButton").Enabled;
                    AddField(f, "pop");
                    addStaysOn &= !Ui.Get<Button>(f, "labelExpressionAddButton").Enabled;
                    // An empty prefix on slot 1 drops its quoted part, and unticking slot 2 puts a
                    // space after code instead of a line break.
                    Ui.Get<TextBox>(f, "labelExpressionFieldPrefixTextBox1").Text = "";
                    Ui.Get<CheckBox>(f, "labelExpressionFieldCheckBox2").Checked = false;
                    Ui.Get<Button>(f, "OKButton").PerformClick();
                });
                frmLabelExpression dialog = new frmLabelExpression(district);
                dialog.ShowDialog();
                Assert.True(addStaysOn);
                // Traced slot by slot: [name] with a line break, code with a space, then towncode,
                // area and farm each with a line break, and pop with the closing space.
                Assert.Equal("[name]&vbNewLine&\"code：\"&[code]&\" \"&\"towncode：\"&[towncode]&vbNewLine&" +
                    "\"area：\"&[area]&vbNewLine&\"farm：\"&[farm]&vbNewLine&\"pop：\"&[pop]&\" \"", dialog.Expression);
                // Reset empties every slot: the next field goes into the first one again.
                Ui.Answer<frmLabelExpression>(f =>
                {
                    AddField(f, "name");
                    AddField(f, "code");
                    // Remove all empties both filled slots before pop is added.
                    Ui.Get<Button>(f, "labelExpressionRemoveAllButton").PerformClick();
                    AddField(f, "pop");
                    Ui.Get<Button>(f, "OKButton").PerformClick();
                });
                dialog = new frmLabelExpression(district);
                dialog.ShowDialog();
                // pop lands in slot 1 with its default prefix and a closing space.
                Assert.Equal("\"pop：\"&[pop]&\" \"", dialog.Expression);
            });
        }
    }
}
