/*
 * Drives the layer properties dialog of the map window through its named controls and checks what
 * its OK button writes into the layer's scale, query, renderer and label settings. Each test
 * builds the window through MapWindow, opens a dialog on a named layer with Open or OpenSymbolTab,
 * sets controls found by name through C, presses OK and reads the layer back through Layer. The
 * map and toc fields are filled lazily and shared by every helper within one test, so any helper
 * that reads map must run after MapWindow or Open.
 */
using System.Linq;
using System.Windows.Forms;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Controls;
using ESRI.ArcGIS.Display;
using Xunit;

namespace LandMgr.Tests
{
    public class PropertyDialogTests
    {
        /// <summary>
        /// Null until MapWindow runs; xUnit creates a new instance for every test, so each test
        /// gets its own map window.
        /// </summary>
        AxMapControl map;
        AxTOCControl toc;

        /// <summary>Builds the map window once per test and keeps its map and table of contents.</summary>
        void MapWindow()
        {
            // Because of this guard, Open can call MapWindow every time, and a test can open
            // several dialogs on the same window.
            if (map != null) return;
            frmMapCtrl ctrl = MapWindowTests.Open(TestMap.Create());
            map = Ui.Get<AxMapControl>(ctrl, "axMapControl");
            toc = Ui.Get<AxTOCControl>(ctrl, "axTOCControl");
        }

        /// <summary>Opens the layer properties dialog as the layer menu's 属性 does, on the named layer.</summary>
        frmPropertySetting Open(string layerName)
        {
            MapWindow();
            // Layer returns null for an unknown name, and that null is passed straight to the
            // dialog.
            frmPropertySetting form = new frmPropertySetting(map, toc, Layer(layerName));
            form.Show();
            return form;
        }

        /// <summary>Opens the dialog on the symbol tab with the given renderer node chosen.</summary>
        frmPropertySetting OpenSymbolTab(string layerName, int node)
        {
            frmPropertySetting form = Open(layerName);
            SymbolTab(form);
            TreeView tree = C<TreeView>(form, "RenderTreeView");
            // The node index picks the renderer page: the unique value tests use 1 and the class
            // break tests use 2.
            tree.SelectedNode = tree.Nodes[node];
            return form;
        }

        /// <summary>
        /// Switches the dialog to its symbol tab; tests call it before reading RenderTreeView's
        /// selection, which reflects the layer's current renderer.
        /// </summary>
        static void SymbolTab(Form form)
        {
            TabControl tabs = C<TabControl>(form, "PropertyTabControl");
            tabs.SelectedTab = C<TabPage>(form, "SymbolTabPage");
        }

        IGeoFeatureLayer Layer(string name)
        {
            // Walks the top-level layers in map order and returns the first whose name matches, so
            // a duplicate name further down is never reached.
            for (int i = 0; i < map.Map.LayerCount; i++)
            {
                ILayer layer = map.Map.get_Layer(i);
                // A composite layer is replaced by its first child, so only that child's name is
                // compared and its other children are not searched.
                if (layer is ICompositeLayer) layer = ((ICompositeLayer)layer).get_Layer(0);
                // The cast throws if the matching layer is not a geo feature layer.
                if (layer.Name == name) return (IGeoFeatureLayer)layer;
            }
            // Null when nothing matches; assertions that dereference the result then fail with a
            // null reference.
            return null;
        }

        /// <summary>
        /// Short form of the named-control lookup used on the dialog by every test.
        /// </summary>
        static T C<T>(Form form, string name) { return Ui.Get<T>(form, name); }

        /// <summary>
        /// PerformClick raises the button's Click as a user click would; the first test shows the
        /// form is disposed afterwards.
        /// </summary>
        static void OK(Form form) { C<Button>(form, "OKButton").PerformClick(); }

        /// <summary>
        /// Rows of the XPTable grid with the given name, read live so they reflect the table after
        /// each control change.
        /// </summary>
        static XPTable.Models.RowCollection Rows(Form form, string table)
        {
            return C<XPTable.Models.Table>(form, table).TableModel.Rows;
        }

        /// <summary>The text (or data) of one cell in every row of a table.</summary>
        static string[] Column(Form form, string table, int cell)
        {
            XPTable.Models.RowCollection rows = Rows(form, table);
            // A cell with no Text falls back to its Data, so numeric cells such as counts or
            // breaks are compared as strings; for example, a Data of 25.75 becomes "25.75" in the
            // current culture.
            return Enumerable.Range(0, rows.Count).Select(i => rows[i].Cells[cell].Text ?? rows[i].Cells[cell].Data.ToString()).ToArray();
        }

        /// <summary>
        /// IColor.RGB keeps red in the low byte, green in the next and blue in the third, so
        /// FromArgb(255, 0, 0) reads 0x0000FF and FromArgb(0, 0, 255) reads 0xFF0000; the mask
        /// keeps just those 24 bits.
        /// </summary>
        static int Rgb(IColor color) { return color.RGB & 0xFFFFFF; }

        string[] TocTexts()
        {
            // The TOC's entries are read from its ListBox, so a renderer label appears here only
            // once OK has refreshed the TOC.
            return Ui.Find<ListBox>(toc).Items.Cast<string>().ToArray();
        }

        /// <summary>
        /// The first OK applies transparency, a scale range taken from the "1:" formatted items and
        /// the definition query. The second opening checks that the query is loaded back, and that
        /// the same-scale option clears both limits to 0 without touching the query.
        /// </summary>
        [Fact]
        public void GeneralTabSetsTransparencyScaleRangeAndQuery()
        {
            Ui.Run(() =>
            {
                frmPropertySetting form = Open("行政区");
                ILayer layer = Layer("行政区");
                Assert.Equal("行政区", C<TextBox>(form, "textBox1").Text);
                C<CheckBox>(form, "layerTransparencyCheckBox").Checked = true;
                C<NumericUpDown>(form, "layerTranspareNumericUpDown").Value = 40;
                C<RadioButton>(form, "layerScaleDiffRadioButton").Checked = true;
                C<ComboBox>(form, "layerMinScaleComboBox").SelectedItem = "1:50,000";
                C<ComboBox>(form, "layerMaxScaleComboBox").SelectedItem = "1:1,000";
                C<TextBox>(form, "layerQueryTextBox").Text = "pop > 10";
                OK(form);
                Assert.True(form.IsDisposed);
                Assert.Equal(40, ((ILayerEffects)layer).Transparency);
                // "1:50,000" becomes 50000: both the prefix and the thousands separator are
                // dropped.
                Assert.Equal(50000, layer.MinimumScale);
                Assert.Equal(1000, layer.MaximumScale);
                Assert.Equal("pop > 10", ((IFeatureLayerDefinition)layer).DefinitionExpression);

                form = Open("行政区");
                Assert.Equal("pop > 10", C<TextBox>(form, "layerQueryTextBox").Text);
                C<RadioButton>(form, "layerScaleSameRadioButton").Checked = true;
                OK(form);
                Assert.Equal(0, layer.MinimumScale);
                Assert.Equal(0, layer.MaximumScale);
                Assert.Equal("pop > 10", ((IFeatureLayerDefinition)layer).DefinitionExpression);
            });
        }

        /// <summary>
        /// Typed text counts without the "1:" prefix and without Enter, so "25000" is taken as
        /// 25000 at OK; for the maximum, "0" followed by an Enter key-up stores 0.
        /// </summary>
        [Fact]
        public void TypedScalesAreTakenWithoutPrefixOrEnterAndZeroAfterEnter()
        {
            Ui.Run(() =>
            {
                frmPropertySetting form = Open("行政区");
                C<RadioButton>(form, "layerScaleDiffRadioButton").Checked = true;
                C<ComboBox>(form, "layerMinScaleComboBox").Text = "25000";
                ComboBox max = C<ComboBox>(form, "layerMaxScaleComboBox");
                max.Text = "0";
                Ui.Call(max, "OnKeyUp", new KeyEventArgs(Keys.Return));
                OK(form);
                Assert.Equal(25000, Layer("行政区").MinimumScale);
                Assert.Equal(0, Layer("行政区").MaximumScale);
            });
        }

        /// <summary>
        /// The colour picked in the selector comes back as the fill colour of an ISimpleRenderer,
        /// and the label typed on the symbol tab becomes both the renderer label and a TOC entry.
        /// </summary>
        [Fact]
        public void SingleSymbolFromTheSymbolSelectorBecomesASimpleRenderer()
        {
            Ui.Run(() =>
            {
                frmPropertySetting form = Open("行政区");
                SymbolTab(form);
                Assert.Equal("单一符号", C<TreeView>(form, "RenderTreeView").SelectedNode.Text);
                Ui.Answer<SymbolSelector>(s =>
                {
                    Ui.Get<RenderLib.ColorButton>(s, "colorButton").Color = System.Drawing.Color.FromArgb(255, 0, 0);
                    Ui.Get<Button>(s, "OKButton").PerformClick();
                });
                C<Button>(form, "symbolButton").PerformClick();
                C<TextBox>(form, "symbolLabelTextBox").Text = "全部";
                OK(form);
                ISimpleRenderer renderer = (ISimpleRenderer)Layer("行政区").Renderer;
                // The red set in the selector reads 0x0000FF here because IColor.RGB keeps red in
                // the low byte.
                Assert.Equal(0x0000FF, Rgb(((IFillSymbol)renderer.Symbol).Color));
                Assert.Equal("全部", renderer.Label);
                Assert.Contains("全部", TocTexts());
            });
        }

        /// <summary>
        /// Adding all values of the name field lists each distinct name with a count of 1. OK turns
        /// the table into a unique value renderer in the same order, with each value labelled by
        /// itself and coloured from the chosen ramp.
        /// </summary>
        [Fact]
        public void UniqueValuesListsEveryValueAndBecomesAUniqueValueRenderer()
        {
            Ui.Run(() =>
            {
                frmPropertySetting form = OpenSymbolTab("行政区", 1);
                C<ComboBox>(form, "fieldComboBox").SelectedItem = "name";
                C<ComboBox>(form, "colorRampComboBox").SelectedIndex = 2;
                C<Button>(form, "addAllValueButton").PerformClick();
                // Column 2 holds the labels and column 3 the number of features having each value.
                Assert.Equal(new[] { "广东", "广州", "荔湾", "韶关" }, Column(form, "colorRampTable", 2));
                Assert.Equal(new[] { "1", "1", "1", "1" }, Column(form, "colorRampTable", 3));
                OK(form);
                IUniqueValueRenderer renderer = (IUniqueValueRenderer)Layer("行政区").Renderer;
                Assert.Equal("name", renderer.get_Field(0));
                Assert.Equal(4, renderer.ValueCount);
                // get_Value(1) is the second row, which shows that the renderer keeps the table's
                // order.
                Assert.Equal("广州", renderer.get_Value(1));
                Assert.Equal("广州", renderer.get_Label("广州"));
                Assert.NotEqual(Rgb(((IFillSymbol)renderer.get_Symbol("广东")).Color), Rgb(((IFillSymbol)renderer.get_Symbol("广州")).Color));
            });
        }

        /// <summary>
        /// Two classes on area give breaks 25.75 and 100.5. The first label runs from the smallest
        /// value 10.25 to the first break, in the form "low - high".
        /// </summary>
        [Fact]
        public void ClassBreaksClassifyTheDataAndBecomeAClassBreaksRenderer()
        {
            Ui.Run(() =>
            {
                frmPropertySetting form = OpenSymbolTab("行政区", 2);
                C<ComboBox>(form, "breaksRendererFieldComboBox").SelectedItem = "area";
                C<ComboBox>(form, "breaksCountComboBox").SelectedItem = 2;
                C<ComboBox>(form, "breaksRendererColorRampComboBox").SelectedIndex = 5;
                // The table is filled with one row per class as soon as field, count and ramp are
                // set, before OK.
                Assert.Equal(2, Rows(form, "breaksRendererTable").Count);
                OK(form);
                IClassBreaksRenderer renderer = (IClassBreaksRenderer)Layer("行政区").Renderer;
                Assert.Equal("area", renderer.Field);
                Assert.Equal(2, renderer.BreakCount);
                Assert.Equal(25.75, renderer.get_Break(0));
                Assert.Equal(100.5, renderer.get_Break(1));
                Assert.Equal("10.25 - 25.75", renderer.get_Label(0));
                Assert.NotNull(renderer.get_Symbol(1));
            });
        }

        /// <summary>
        /// Reads the layer's first annotation class, which the label tab writes to; the class id
        /// output is not needed.
        /// </summary>
        static ILabelEngineLayerProperties Labels(IGeoFeatureLayer layer)
        {
            IAnnotateLayerProperties props;
            int id;
            ((IAnnotateLayerPropertiesCollection2)layer.AnnotationProperties).QueryItem(0, out props, out id);
            return (ILabelEngineLayerProperties)props;
        }

        /// <summary>
        /// Ticking the label state turns DisplayAnnotation on. The chosen field becomes the
        /// bracketed expression "[code]", and the font name, size, style flags and colour land on
        /// the label text symbol.
        /// </summary>
        [Fact]
        public void LabelTabSetsFieldFontStyleAndColourAndTurnsLabelsOn()
        {
            Ui.Run(() =>
            {
                frmPropertySetting form = Open("行政区");
                C<TabControl>(form, "PropertyTabControl").SelectedTab = C<TabPage>(form, "LabelTabPage");
                C<CheckBox>(form, "labelStateCheckBox").Checked = true;
                C<ComboBox>(form, "labelComboBox").SelectedItem = "code";
                ComboBox font = C<ComboBox>(form, "textSymbolFontComboBox");
                // The last listed font is chosen and compared by name below, so the check holds
                // whichever fonts are present.
                font.SelectedIndex = font.Items.Count - 1;
                C<ComboBox>(form, "textSymbolFontSizeComboBox").SelectedItem = 12;
                C<RenderLib.ColorButton>(form, "textSymbolColorButton").Color = System.Drawing.Color.FromArgb(0, 0, 255);
                C<CheckBox>(form, "textSymbolFontBoldCheckBox").Checked = true;
                C<CheckBox>(form, "textSymbolFontItalicCheckBox").Checked = true;
                C<CheckBox>(form, "textSymbolFontUnderLineCheckBox").Checked = true;
                // The preview picture is already drawn from the font controls before OK.
                Assert.NotNull(C<PictureBox>(form, "textSymbolPreViewPictureBox").Image);
                OK(form);
                IGeoFeatureLayer layer = Layer("行政区");
                ILabelEngineLayerProperties labels = Labels(layer);
                Assert.True(layer.DisplayAnnotation);
                Assert.Equal("[code]", labels.Expression);
                Assert.Equal((string)font.Items[font.Items.Count - 1], labels.Symbol.Font.Name);
                Assert.Equal(12, labels.Symbol.Font.Size);
                Assert.True(labels.Symbol.Font.Bold && labels.Symbol.Font.Italic && labels.Symbol.Font.Underline);
                // The blue chosen on the colour button reads 0xFF0000, for the same byte order as
                // in Rgb.
                Assert.Equal(0xFF0000, Rgb(labels.Symbol.Color));
            });
        }

        /// <summary>
        /// A text symbol chosen in the selector updates the label tab's own font size control, and
        /// fields added in the expression dialog build a multi-field expression. The label state
        /// box is left unticked, so labels stay off.
        /// </summary>
        [Fact]
        public void LabelTextSymbolAndExpressionComeFromTheirDialogs()
        {
            Ui.Run(() =>
            {
                frmPropertySetting form = Open("行政区");
                C<TabControl>(form, "PropertyTabControl").SelectedTab = C<TabPage>(form, "LabelTabPage");
                Ui.Answer<SymbolSelector>(s =>
                {
                    Ui.Get<ComboBox>(s, "textSymbolFontSizeComboBox").SelectedItem = 20;
                    Ui.Get<Button>(s, "OKButton").PerformClick();
                });
                C<Button>(form, "textSymbolButton").PerformClick();
                // The selector's result is copied back into the label tab controls, and OK reads
                // size 20 from them.
                Assert.Equal(20, C<ComboBox>(form, "textSymbolFontSizeComboBox").SelectedItem);
                Ui.Answer<frmLabelExpression>(f =>
                {
                    TreeView fields = Ui.Get<TreeView>(f, "labelExpressionLayerFieldTreeView");
                    // Fields are found by node key, and the add button is pressed once per field,
                    // in the order they should appear.
                    fields.SelectedNode = fields.Nodes.Find("name", false)[0];
                    Ui.Get<Button>(f, "labelExpressionAddButton").PerformClick();
                    fields.SelectedNode = fields.Nodes.Find("code", false)[0];
                    Ui.Get<Button>(f, "labelExpressionAddButton").PerformClick();
                    Ui.Get<Button>(f, "OKButton").PerformClick();
                });
                C<Button>(form, "labelExpressionButton").PerformClick();
                OK(form);
                IGeoFeatureLayer layer = Layer("行政区");
                ILabelEngineLayerProperties labels = Labels(layer);
                Assert.False(layer.DisplayAnnotation);
                // Each added field becomes a quoted caption "field：" joined by & to [field].
                // Fields are separated by vbNewLine, and the expression ends with a quoted space.
                Assert.Equal("\"name：\"&[name]&vbNewLine&\"code：\"&[code]&\" \"", labels.Expression);
                Assert.Equal(20, labels.Symbol.Font.Size);
                form = Open("行政区");
                // An expression that is not a single bare field is shown as the multi-field
                // placeholder instead of a field name.
                Assert.Equal("<多字段标注>", C<ComboBox>(form, "labelComboBox").Text);
                form.Close();
            });
        }

        /// <summary>
        /// Even one field plus literal text counts as a multi-field expression, and OK must write
        /// it back unchanged instead of replacing it with "[name]".
        /// </summary>
        [Fact]
        public void AnExpressionWithOneFieldAndTextIsKeptAsAnExpression()
        {
            Ui.Run(() =>
            {
                MapWindow();
                // Set directly on the layer before the dialog exists, so the dialog's loading of
                // an existing expression is what is checked.
                Labels(Layer("行政区")).Expression = "\"name：\"&[name]";
                frmPropertySetting form = Open("行政区");
                Assert.Equal("<多字段标注>", C<ComboBox>(form, "labelComboBox").Text);
                OK(form);
                Assert.Equal("\"name：\"&[name]", Labels(Layer("行政区")).Expression);
            });
        }

        /// <summary>
        /// Captures the control's current drawing into a bitmap of the control's own size.
        /// </summary>
        static System.Drawing.Bitmap Picture(Control c)
        {
            System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(c.Width, c.Height);
            c.DrawToBitmap(bmp, new System.Drawing.Rectangle(0, 0, c.Width, c.Height));
            return bmp;
        }

        /// <summary>
        /// Compares pixel by pixel and stops at the first difference; b must be at least as large
        /// as a, which holds here because both pictures come from the same control.
        /// </summary>
        static bool Same(System.Drawing.Bitmap a, System.Drawing.Bitmap b)
        {
            for (int x = 0; x < a.Width; x++)
                for (int y = 0; y < a.Height; y++)
                    if (a.GetPixel(x, y) != b.GetPixel(x, y)) return false;
            return true;
        }

        /// <summary>
        /// OK applies the query, label and symbol tabs together, not only the tab on show, then
        /// refreshes the TOC and redraws the map.
        /// </summary>
        [Fact]
        public void OkAppliesEveryTabAndRedrawsMapAndToc()
        {
            Ui.Run(() =>
            {
                frmPropertySetting form = Open("行政区");
                // Taken before any change, so the comparison at the end shows that the map was
                // redrawn.
                System.Drawing.Bitmap before = Picture(map);
                C<TextBox>(form, "layerQueryTextBox").Text = "pop > 10";
                C<CheckBox>(form, "labelStateCheckBox").Checked = true;
                SymbolTab(form);
                C<TextBox>(form, "symbolLabelTextBox").Text = "人口多";
                OK(form);
                IGeoFeatureLayer layer = Layer("行政区");
                Assert.Equal("pop > 10", ((IFeatureLayerDefinition)layer).DefinitionExpression);
                Assert.Equal("人口多", ((ISimpleRenderer)layer.Renderer).Label);
                Assert.True(layer.DisplayAnnotation);
                Assert.Contains("人口多", TocTexts());
                Assert.False(Same(before, Picture(map)));
            });
        }

        /// <summary>
        /// The dialog loads whatever renderer the layer already has: the field, values and labels
        /// of a unique value renderer, the field, count, breaks and labels of a class breaks
        /// renderer, and the label of a simple renderer.
        /// </summary>
        [Fact]
        public void OpeningShowsTheLayersCurrentRenderer()
        {
            Ui.Run(() =>
            {
                MapWindow();
                IGeoFeatureLayer layer = Layer("行政区");
                IUniqueValueRenderer unique = new UniqueValueRendererClass();
                unique.FieldCount = 1;
                unique.set_Field(0, "name");
                unique.AddValue("广州", "name", new SimpleFillSymbolClass());
                unique.AddValue("韶关", "name", new SimpleFillSymbolClass());
                // Only 韶关 gets an explicit label, so column 2 shows 广州 by its value and 韶关 by its
                // label.
                unique.set_Label("韶关", "粤北");
                layer.Renderer = (IFeatureRenderer)unique;
                frmPropertySetting form = Open("行政区");
                SymbolTab(form);
                Assert.Equal("唯一值符号", C<TreeView>(form, "RenderTreeView").SelectedNode.Text);
                Assert.Equal("name", C<ComboBox>(form, "fieldComboBox").Text);
                Assert.Equal(new[] { "广州", "韶关" }, Column(form, "colorRampTable", 1));
                Assert.Equal(new[] { "广州", "粤北" }, Column(form, "colorRampTable", 2));
                form.Close();

                IClassBreaksRenderer breaks = new ClassBreaksRendererClass();
                breaks.Field = "pop";
                breaks.BreakCount = 2;
                breaks.set_Break(0, 15);
                breaks.set_Break(1, 30);
                breaks.set_Label(0, "少");
                breaks.set_Label(1, "多");
                breaks.set_Symbol(0, new SimpleFillSymbolClass());
                breaks.set_Symbol(1, new SimpleFillSymbolClass());
                layer.Renderer = (IFeatureRenderer)breaks;
                form = Open("行政区");
                SymbolTab(form);
                Assert.Equal("范围值符号", C<TreeView>(form, "RenderTreeView").SelectedNode.Text);
                Assert.Equal("pop", C<ComboBox>(form, "breaksRendererFieldComboBox").Text);
                // SelectedItem holds a boxed int, so it is compared with the int 2.
                Assert.Equal(2, C<ComboBox>(form, "breaksCountComboBox").SelectedItem);
                Assert.Equal(new[] { "15", "30" }, Column(form, "breaksRendererTable", 1));
                Assert.Equal(new[] { "少", "多" }, Column(form, "breaksRendererTable", 2));
                // OK without changes keeps the loaded breaks and labels rather than classifying
                // the data again.
                OK(form);
                breaks = (IClassBreaksRenderer)layer.Renderer;
                Assert.Equal(30, breaks.get_Break(1));
                Assert.Equal("少", breaks.get_Label(0));

                ISimpleRenderer simple = new SimpleRendererClass();
                simple.Symbol = new SimpleFillSymbolClass();
                simple.Label = "全部";
                layer.Renderer = (IFeatureRenderer)simple;
                form = Open("行政区");
                SymbolTab(form);
                Assert.Equal("单一符号", C<TreeView>(form, "RenderTreeView").SelectedNode.Text);
                Assert.Equal("全部", C<TextBox>(form, "symbolLabelTextBox").Text);
                form.Close();
            });
        }

        /// <summary>
        /// The map-only constructor chooses its layer through frmLayerSelect while it is being
        /// built. The layer picked there is the one the dialog shows and edits, and leaving through
        /// the exit button leaves LayerIsNull true.
        /// </summary>
        [Fact]
        public void LayerSelectDialogChoosesTheLayerToSet()
        {
            Ui.Run(() =>
            {
                MapWindow();
                Ui.Answer<frmLayerSelect>(f =>
                {
                    Ui.Get<ListBox>(f, "layerListBox").SelectedItem = "道路";
                    Ui.Get<Button>(f, "OKButton").PerformClick();
                });
                frmPropertySetting form = new frmPropertySetting(map);
                Assert.False(form.LayerIsNull);
                form.Show();
                Assert.Equal("道路", C<TextBox>(form, "textBox1").Text);
                C<TextBox>(form, "layerQueryTextBox").Text = "name = '中山路'";
                OK(form);
                Assert.Equal("name = '中山路'", ((IFeatureLayerDefinition)Layer("道路")).DefinitionExpression);

                Ui.Answer<frmLayerSelect>(f => Ui.Get<Button>(f, "exitButton").PerformClick());
                Assert.True(new frmPropertySetting(map).LayerIsNull);
            });
        }

        /// <summary>
        /// Breaks are quantiles of the field's sorted values, with the last break at the maximum,
        /// and the class count is cut to the number of distinct values. Four classes on four area
        /// values make every value a break, so the first class is "10.25 - 10.25". One class on
        /// farm gives only its maximum 60.5. Five classes on pop give just its three distinct
        /// values. The no-field item leaves no class breaks renderer.
        /// </summary>
        [Theory]
        [InlineData("area", 4, "10.25 25.75 50.5 100.5", "10.25 - 10.25")]
        [InlineData("farm", 1, "60.5", "2.5 - 60.5")]
        [InlineData("pop", 5, "10 20 30", "10 - 10")]
        [InlineData("<无>", 3, "", null)]
        public void ClassBreaksAreQuantilesOfTheDataAndNeverMoreThanItsValues(string field, int count, string breaks, string firstLabel)
        {
            Ui.Run(() =>
            {
                frmPropertySetting form = OpenSymbolTab("行政区", 2);
                // Here the count is set before the field, the reverse of the other class break
                // test, so the table must be recomputed when the field changes.
                C<ComboBox>(form, "breaksCountComboBox").SelectedItem = count;
                C<ComboBox>(form, "breaksRendererFieldComboBox").SelectedItem = field;
                // Doubles are joined through ToString, so the expected strings assume "." as the
                // decimal separator.
                Assert.Equal(breaks, string.Join(" ", Column(form, "breaksRendererTable", 1)));
                OK(form);
                IClassBreaksRenderer renderer = Layer("行政区").Renderer as IClassBreaksRenderer;
                if (firstLabel == null)
                {
                    Assert.Null(renderer);
                    return;
                }
                Assert.Equal(breaks, string.Join(" ", Enumerable.Range(0, renderer.BreakCount).Select(i => renderer.get_Break(i))));
                Assert.Equal(firstLabel, renderer.get_Label(0));
            });
        }

        /// <summary>
        /// Only text and integer fields are offered for unique values, so pop is listed and area,
        /// whose values have fractions, is not. Pressing add-all twice adds no duplicates, and
        /// changing the field empties the table.
        /// </summary>
        [Fact]
        public void AddAllValuesListsTextAndIntegerFieldsOnceEach()
        {
            Ui.Run(() =>
            {
                frmPropertySetting form = OpenSymbolTab("行政区", 1);
                ComboBox field = C<ComboBox>(form, "fieldComboBox");
                Assert.Contains("pop", field.Items.Cast<string>());
                Assert.DoesNotContain("area", field.Items.Cast<string>());
                field.SelectedItem = "code";
                C<Button>(form, "addAllValueButton").PerformClick();
                C<Button>(form, "addAllValueButton").PerformClick();
                // Four codes after two clicks show that the second click adds nothing.
                Assert.Equal("44 4401 440103 4402", string.Join(" ", Column(form, "colorRampTable", 1)));
                field.SelectedItem = "pop";
                Assert.Equal(0, Rows(form, "colorRampTable").Count);
                C<Button>(form, "addAllValueButton").PerformClick();
                Assert.Equal("10 20 30", string.Join(" ", Column(form, "colorRampTable", 1)));
                // The value 10 occurs in two features, so its count is 2.
                Assert.Equal("2 1 1", string.Join(" ", Column(form, "colorRampTable", 3)));
            });
        }
    }
}
