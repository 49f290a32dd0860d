/*
 * Builds and applies a property dialog for one map layer: the General tab (name, transparency,
 * visible scale range, definition query), the Label tab (label field or expression and text
 * symbol) and the selection logic of the Symbol tab. A constructor stores the map control and the
 * layer, either given directly or picked in a layer-selection dialog. Load fills the controls from
 * the layer's current state, while the control change handlers are detached. Nothing is written to
 * the layer until OK, which applies transparency, scale range, definition query, renderer and
 * labels in that order and then closes. The text symbol edited on the Label tab is held in
 * pTextSymbol and is rebuilt on every font, size, colour or style change.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;
using RenderLib;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Controls;
using ESRI.ArcGIS.DataSourcesGDB;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.DataSourcesFile;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.Geodatabase;

namespace LandMgr
{
    public partial class frmPropertySetting : System.Windows.Forms.Form
    {
        /// <summary>
        /// Label properties of the layer's first annotation class. InitLabelTabPageSetting stores
        /// them, and LabelFeatures writes the expression and symbol back into them. They stay null
        /// when that class has no label-engine properties.
        /// </summary>
        private ILabelEngineLayerProperties pLabelEngineLayerProperties = null;
        /// <summary>
        /// Text symbol edited on the Label tab. It starts as the layer's label symbol, can be
        /// replaced by the symbol selector, is changed in place by PreViewTextSymbol, and is
        /// assigned to the label properties on OK.
        /// </summary>
        private ITextSymbol pTextSymbol = null;

        private System.Collections.ArrayList pColorRamps = new ArrayList();
        private bool hasListAllValue = false;
        private bool hasSetSimpleSymbolsControls = false;
        private bool hasSetUniqueValueRendererControl = false;
        private bool hasSetBreaksRendererControl = false;
        private bool hasSetDotDensityRendererControl = false;
        private bool hasSetChartRendererControl = false;
        private bool hasSetChartRendererBarControl = false;
        private bool hasSetChartRendererStackedControl = false;
        /// <summary>
        /// Set when no layer was passed in or chosen. It is read through LayerIsNull.
        /// </summary>
        private bool layerIsNull = false;

        /// <summary>
        /// Opens the dialog for a known layer and also keeps the TOC control, so Cancel can refresh
        /// it.
        /// </summary>
        public frmPropertySetting(AxMapControl axMapControl, AxTOCControl axToccontrol, ILayer pLayer)
        {
            InitializeComponent();
            // Add any constructor code after InitializeComponent call
            this.axMapControl = axMapControl;
            this.axToccontrol = axToccontrol;
            this.pLayer = pLayer;

            // A null layer is only recorded here. The tab index and the database call below still
            // run.
            if (this.pLayer == null)
            {
                layerIsNull = true;
            }
            PropertyTabControl.SelectedIndex = 0;

            // Passes a connection string to OracleDb.Instance. The second constructor passes a
            // different data source.
            NsOracleDb.OracleDb.Instance("data source=landgis;user id=landgis;password=<password>");
        }

        /// <summary>
        /// Opens the dialog without a preset layer: the user picks one in frmLayerSelect first.
        /// axToccontrol is left unset on this path.
        /// </summary>
        public frmPropertySetting(AxMapControl axMapControl)
        {
            InitializeComponent();
            // Add any constructor code after InitializeComponent call
            this.axMapControl = axMapControl;

            frmLayerSelect mSelect = new frmLayerSelect(axMapControl);

            // pLayer is set only when the selection dialog returns OK. Cancelling leaves it null.
            if (mSelect.ShowDialog() == DialogResult.OK)
            {
                this.pLayer = mSelect.PLayer;
            }

        
            // Without a layer, the constructor stops here, before the name box, the tab index and
            // the database call are set.
            if (this.pLayer == null)
            {
                layerIsNull = true;
                return;
            }
            this.textBox1.Text = this.pLayer.Name;
            PropertyTabControl.SelectedIndex = 0;

            NsOracleDb.OracleDb.Instance("data source=sdeserver;user id=landgis;password=<password>");
        }

        /// <summary>
        /// Lets the caller see that no layer was given or chosen.
        /// </summary>
        public bool LayerIsNull
        {
            get
            {
                return layerIsNull;
            }
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Fills the General tab, then the Label tab, then switches the colour ramp boxes to owner
        /// drawing and fills them.
        /// </summary>
        private void frmPropertySetting_Load(object sender, System.EventArgs e)
        {
            //设置General属性栏
            SetGeneralTabPageControls();

            // The text symbol handlers are detached while the Label tab is filled. Otherwise each
            // selection below, such as the default size 9, would call UpdateTextSymbol. That call
            // would create and edit pTextSymbol before InitLabelTabPageSetting has loaded the
            // layer's own symbol.
            this.textSymbolFontComboBox.SelectedIndexChanged -= new System.EventHandler(this.textSymbolFontComboBox_SelectedIndexChanged);
            this.textSymbolFontSizeComboBox.SelectedIndexChanged -= new System.EventHandler(this.textSymbolFontSizeComboBox_SelectedIndexChanged);
            this.textSymbolColorButton.ColorChanged -= new RenderLib.ColorButton.ColorChangedEventHandler(this.textSymbolColorButton_ColorChanged);
            this.textSymbolFontBoldCheckBox.CheckedChanged -= new System.EventHandler(this.textSymbolFontBoldCheckBox_CheckedChanged);
            this.textSymbolFontItalicCheckBox.CheckedChanged -= new System.EventHandler(this.textSymbolFontItalicCheckBox_CheckedChanged);
            this.textSymbolFontUnderLineCheckBox.CheckedChanged -= new System.EventHandler(this.textSymbolFontUnderLineCheckBox_CheckedChanged);
            // The field list must exist before InitLabelTabPageSetting, which selects the field
            // named in the layer's label expression.
            InitLayerFieldComboBox(this.pLayer, this.labelComboBox);
            // The multi-field marker is added after the fields. The index is then cleared, so the
            // choice comes only from the layer's expression and not from the default index 0 set
            // by InitLayerFieldComboBox.
            this.labelComboBox.Items.Add("<多字段标注>");
            labelComboBox.SelectedIndex = -1;
            InitTextSymbolFontComboBox(this.textSymbolFontComboBox);
            InitTextFontSizeComboBox(this.textSymbolFontSizeComboBox);
            InitLabelTabPageSetting(this.pLayer);
            // Handlers are reattached only after every control holds the layer's values. From here
            // on, user changes rebuild the preview.
            this.textSymbolFontComboBox.SelectedIndexChanged += new System.EventHandler(this.textSymbolFontComboBox_SelectedIndexChanged);
            this.textSymbolFontSizeComboBox.SelectedIndexChanged += new System.EventHandler(this.textSymbolFontSizeComboBox_SelectedIndexChanged);
            this.textSymbolColorButton.ColorChanged += new RenderLib.ColorButton.ColorChangedEventHandler(this.textSymbolColorButton_ColorChanged);
            this.textSymbolFontBoldCheckBox.CheckedChanged += new System.EventHandler(this.textSymbolFontBoldCheckBox_CheckedChanged);
            this.textSymbolFontItalicCheckBox.CheckedChanged += new System.EventHandler(this.textSymbolFontItalicCheckBox_CheckedChanged);
            this.textSymbolFontUnderLineCheckBox.CheckedChanged += new System.EventHandler(this.textSymbolFontUnderLineCheckBox_CheckedChanged);

            // The colour ramp boxes are owner drawn, so their items are painted by DrawItem
            // handlers rather than as text. DropDownList stops free typing.
            this.colorRampComboBox.DrawMode = DrawMode.OwnerDrawFixed;
            this.colorRampComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.breaksRendererColorRampComboBox.DrawMode = DrawMode.OwnerDrawFixed;
            this.breaksRendererColorRampComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.dotDensityRendererColorRampComboBox.DrawMode = DrawMode.OwnerDrawFixed;
            this.dotDensityRendererColorRampComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.chartRendererColorRampComboBox.DrawMode = DrawMode.OwnerDrawFixed;
            this.chartRendererColorRampComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.chartRendererBarColorRampComboBox.DrawMode = DrawMode.OwnerDrawFixed;
            this.chartRendererBarColorRampComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.chartRendererStackedColorRampComboBox.DrawMode = DrawMode.OwnerDrawFixed;
            this.chartRendererStackedColorRampComboBox.DropDownStyle = ComboBoxStyle.DropDownList;

            InitColorRampComboBox();
        }

        private void frmPropertySetting_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.Dispose();
            e.Cancel=false;
        }

        /// <summary>
        /// Closes without applying the form's settings. It only redraws the map geography and, when
        /// a TOC control was given (only the first constructor sets it), updates the TOC.
        /// </summary>
        private void cancelButton_Click(object sender, System.EventArgs e)
        {
            axMapControl.ActiveView.PartialRefresh(esriViewDrawPhase.esriViewGeography, null, null);

            if (axToccontrol != null)
            {
                axToccontrol.Update();
            }

            this.Close();
        }

        /// <summary>
        /// Applies every tab to the layer in a fixed order, then closes. The label step reads the
        /// combo text and the check box directly.
        /// </summary>
        private void OKButton_Click(object sender, System.EventArgs e)
        {
            SetLayerTransparency();
            SetLayerVisibleScale();
            SetDefinitionQuery();
            SetLayerRenderer();
            LabelFeatures(this.axMapControl, this.pLayer, this.labelComboBox.Text, labelStateCheckBox.Checked);

            this.Close();
        }

        /// <summary>
        /// When the Symbol tab opens with no renderer node selected, it selects the node matching
        /// the layer's current renderer. Setting SelectedNode raises AfterSelect, which builds that
        /// renderer's controls.
        /// </summary>
        private void PropertyTabControl_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The tab is identified by its caption text, so renaming the tab page breaks this
            // branch.
            if (this.PropertyTabControl.SelectedTab.Text == "符号")
            {
                if ((this.RenderTreeView.SelectedNode) == null)
                {
                    // The node indices 0 to 6 follow the tree order: simple, unique value, class
                    // breaks, dot density, pie, bar and stacked chart. A renderer matching none of
                    // them leaves the tree with no selection.
                    IGeoFeatureLayer pGeoFeatureLayer = this.pLayer as IGeoFeatureLayer;
                    IFeatureRenderer pRenderer = pGeoFeatureLayer.Renderer;

                    ISimpleRenderer pSimpleRenderer = pRenderer as ISimpleRenderer;
                    if (pSimpleRenderer != null)
                    {
                        this.RenderTreeView.SelectedNode = this.RenderTreeView.Nodes[0];
                        this.RenderTreeView.Focus();
                        return;
                    }
                    IUniqueValueRenderer pUniqueValueRenderer = pRenderer as IUniqueValueRenderer;
                    if (pUniqueValueRenderer != null)
                    {
                        this.RenderTreeView.SelectedNode = this.RenderTreeView.Nodes[1];
                        this.RenderTreeView.Focus();
                        return;
                    }
                    IClassBreaksRenderer pClassBreaksRenderer = pRenderer as IClassBreaksRenderer;
                    if (pClassBreaksRenderer != null)
                    {
                        this.RenderTreeView.SelectedNode = this.RenderTreeView.Nodes[2];
                        this.RenderTreeView.Focus();
                        return;
                    }
                    IDotDensityRenderer pDotDensityRenderer = pRenderer as IDotDensityRenderer;
                    if (pDotDensityRenderer != null)
                    {
                        this.RenderTreeView.SelectedNode = this.RenderTreeView.Nodes[3];
                        this.RenderTreeView.Focus();
                        return;
                    }
                    IChartRenderer pChartRenderer = pRenderer as IChartRenderer;
                    // Chart renderers share one interface. The chart symbol type decides between
                    // the pie, bar and stacked nodes.
                    if ((pChartRenderer != null) && (pChartRenderer.ChartSymbol is IPieChartSymbol))
                    {
                        this.RenderTreeView.SelectedNode = this.RenderTreeView.Nodes[4];
                        this.RenderTreeView.Focus();
                        return;
                    }
                    if ((pChartRenderer != null) && (pChartRenderer.ChartSymbol is IBarChartSymbol))
                    {
                        this.RenderTreeView.SelectedNode = this.RenderTreeView.Nodes[5];
                        this.RenderTreeView.Focus();
                        return;
                    }
                    if ((pChartRenderer != null) && (pChartRenderer.ChartSymbol is IStackedChartSymbol))
                    {
                        this.RenderTreeView.SelectedNode = this.RenderTreeView.Nodes[6];
                        this.RenderTreeView.Focus();
                        return;
                    }
                }
                else
                {
                    // A node is already chosen, so it keeps its controls and only takes focus.
                    this.RenderTreeView.Focus();
                }
            }
        }

        #region 常规
        /// <summary>
        /// Fills the scale lists first, so the current scales can then be written into those boxes
        /// as text.
        /// </summary>
        private void SetGeneralTabPageControls()
        {
            InitGeneralTabPageControls();
            GetLayerCurrentGeneralSetting();
        }
        private void InitGeneralTabPageControls()
        {
            HelpFunction.InitLayerVisibleScale(this.layerMinScaleComboBox);
            HelpFunction.InitLayerVisibleScale(this.layerMaxScaleComboBox);
        }
        /// <summary>
        /// Copies the layer's name, transparency, scale range and definition query into the General
        /// tab.
        /// </summary>
        private void GetLayerCurrentGeneralSetting()
        {
            this.textBox1.Text = this.pLayer.Name;
            //透明度
            ILayerEffects pLayerEffects = this.pLayer as ILayerEffects;
            // Layers that do not support transparency keep the box's default value.
            if (pLayerEffects.SupportsTransparency)
            {
                layerTranspareNumericUpDown.Value = pLayerEffects.Transparency;
            }
            //可见比例尺
            if (this.pLayer.MaximumScale == 0 && this.pLayer.MinimumScale == 0)
            {
                layerScaleSameRadioButton.Checked = true;
            }
            else
            {
                layerScaleDiffRadioButton.Checked = true;
                // "#,#" formats 0 as an empty string, so a zero limit is shown as "<无>" instead.
                // For example, 50000 is shown as "1:50,000".
                layerMinScaleComboBox.Text = this.pLayer.MinimumScale == 0 ? "<无>" : "1:" + String.Format(this.pLayer.MinimumScale.ToString("#,#", CultureInfo.InvariantCulture));
                layerMaxScaleComboBox.Text = this.pLayer.MaximumScale == 0 ? "<无>" : "1:" + String.Format(this.pLayer.MaximumScale.ToString("#,#", CultureInfo.InvariantCulture));
            }
            //定义查询
            IFeatureLayerDefinition pFeatureLayerDefinition = this.pLayer as IFeatureLayerDefinition;
            // Only feature layers have a definition query. Other layers leave the box unchanged.
            if (pFeatureLayerDefinition != null)
            {
                layerQueryTextBox.Text = pFeatureLayerDefinition.DefinitionExpression;
            }
        }

        private void layerTranspareNumericUpDown_ValueChanged(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// The value box is editable only while the check box is ticked, matching
        /// SetLayerTransparency, which ignores the value otherwise.
        /// </summary>
        private void layerTransparencyCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.layerTransparencyCheckBox.Checked)
            {
                this.layerTranspareNumericUpDown.Enabled = true;
            }
            else
            {
                this.layerTranspareNumericUpDown.Enabled = false;
            }
        }
        /// <summary>
        /// Both limit boxes are disabled for the same-at-all-scales option, because
        /// SetLayerVisibleScale then clears both limits regardless of their text.
        /// </summary>
        private void layerScaleSameRadioButton_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.layerScaleSameRadioButton.Checked)
            {
                this.layerMaxScaleComboBox.Enabled = false;
                this.layerMinScaleComboBox.Enabled = false;
            }
            else
            {
                this.layerMaxScaleComboBox.Enabled = true;
                this.layerMinScaleComboBox.Enabled = true;
            }
        }

        /// <summary>
        /// Normalises text typed into a scale box. The two placeholder entries are left for
        /// SetLayerVisibleScale to interpret.
        /// </summary>
        private void CheckInputScaleValue(ComboBox pComboBox)
        {
            string strScaleValue = pComboBox.Text.Trim(); ;
            if (strScaleValue == "<无>" || strScaleValue == "<使用当前比例尺>")
            {
                return; //无需检查
            }
            double dblScaleValue = 0;
            // Accepts input with or without the "1:" prefix and with or without commas. It is
            // rewritten in the same "1:#,0" form, e.g. "25000" becomes "1:25,000". Unparsable text
            // shows an error and resets the box to its first item.
            if (strScaleValue.StartsWith("1:"))
            {
                strScaleValue = strScaleValue.Remove(0, 2);
            }
            try
            {
                dblScaleValue = Convert.ToDouble(strScaleValue.Replace(",", ""));
                pComboBox.Text = "1:" + String.Format(dblScaleValue.ToString("#,0", CultureInfo.InvariantCulture));
            }
            catch
            {
                MessageBox.Show("输入错误的数据格式", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // After a bad entry, the box falls back to its first list item.
                pComboBox.SelectedIndex = 0;
            }
        }


        /// <summary>
        /// Validation runs only when Enter is released. Text left without pressing Enter reaches
        /// SetLayerVisibleScale as typed.
        /// </summary>
        private void layerMinScaleComboBox_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return) { return; }
            CheckInputScaleValue(this.layerMinScaleComboBox);
        }

        private void layerMaxScaleComboBox_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return) { return; }
            CheckInputScaleValue(this.layerMaxScaleComboBox);
        }

        /// <summary>
        /// Writes the transparency only when the option is ticked. The map is then redrawn. With
        /// the option unticked, the layer is untouched and no redraw is made here.
        /// </summary>
        private void SetLayerTransparency()
        {
            if (!this.layerTransparencyCheckBox.Checked)
            {
                return;
            }
            ILayerEffects pLayerEffects = this.pLayer as ILayerEffects;
            if (pLayerEffects.SupportsTransparency)
            {
                // The decimal value of the numeric box is converted to a short integer for the
                // layer.
                pLayerEffects.Transparency = Convert.ToInt16(layerTranspareNumericUpDown.Value);
            }
            axMapControl.ActiveView.PartialRefresh(esriViewDrawPhase.esriViewGeography, null, null);
        }

        /// <summary>
        /// Turns the scale boxes into layer limits, where 0 means no limit. The current-scale entry
        /// takes the map control's scale at the moment OK is pressed.
        /// </summary>
        private void SetLayerVisibleScale()
        {
            if (this.layerScaleSameRadioButton.Checked)
            {
                this.pLayer.MaximumScale = 0;
                this.pLayer.MinimumScale = 0;
            }
            else
            {
                if (this.layerMaxScaleComboBox.Text == "<无>")
                {
                    this.pLayer.MaximumScale = 0;
                }
                else if (this.layerMaxScaleComboBox.Text == "<使用当前比例尺>")
                {
                    this.pLayer.MaximumScale = this.axMapControl.MapScale;
                }
                else
                {
                    // The text is a number, with or without the "1:" prefix produced above. The
                    // prefix is dropped and the commas removed before parsing.
                    this.pLayer.MaximumScale = Convert.ToDouble(this.layerMaxScaleComboBox.Text.Substring(this.layerMaxScaleComboBox.Text.IndexOf(':') + 1).Replace(",", ""));
                }

                if (this.layerMinScaleComboBox.Text == "<无>")
                {
                    this.pLayer.MinimumScale = 0;
                }
                else if (this.layerMinScaleComboBox.Text == "<使用当前比例尺>")
                {
                    this.pLayer.MinimumScale = this.axMapControl.MapScale;
                }
                else
                {
                    // Parsed like the maximum. If the text has no colon, IndexOf returns -1, so
                    // Substring starts at 0 and the whole text is parsed.
                    this.pLayer.MinimumScale = Convert.ToDouble(this.layerMinScaleComboBox.Text.Substring(this.layerMinScaleComboBox.Text.IndexOf(':') + 1).Replace(",", ""));
                }
            }
            axMapControl.ActiveView.PartialRefresh(esriViewDrawPhase.esriViewGeography, null, null);
        }

        /// <summary>
        /// Copies the query text into feature layers as typed. An empty box sets an empty
        /// expression, which removes any filter.
        /// </summary>
        private void SetDefinitionQuery()
        {
            IFeatureLayerDefinition pFeatureLayerDefinition = this.pLayer as IFeatureLayerDefinition;
            if (pFeatureLayerDefinition == null)
            {
                return;
            }
            pFeatureLayerDefinition.DefinitionExpression = layerQueryTextBox.Text;
        }

        #endregion

        #region 标注

        /// <summary>
        /// Loads the layer's first annotation class into the Label tab. If that class has no
        /// label-engine properties, both fields stay null and the controls keep their defaults.
        /// </summary>
        private void InitLabelTabPageSetting(ILayer pLayer)
        {
            IGeoFeatureLayer pGeoFeatureLayer = pLayer as IGeoFeatureLayer;
            IAnnotateLayerPropertiesCollection2 pAnnotateLayerPropertiesCollection = pGeoFeatureLayer.AnnotationProperties as IAnnotateLayerPropertiesCollection2;
            IAnnotateLayerProperties pAnnotateLayerProperties;
            int I;
            // Only item 0 of the annotation collection is read and edited. Other annotation
            // classes are not shown on this tab.
            pAnnotateLayerPropertiesCollection.QueryItem(0, out pAnnotateLayerProperties, out I);
            ILabelEngineLayerProperties pLabelEngineLayerProperties = pAnnotateLayerProperties as ILabelEngineLayerProperties;
            if (pLabelEngineLayerProperties == null)
            {
                return;
            }
            this.pLabelEngineLayerProperties = pLabelEngineLayerProperties;
            this.pTextSymbol = pLabelEngineLayerProperties.Symbol;

            this.labelStateCheckBox.Checked = pGeoFeatureLayer.DisplayAnnotation;
            String strLabelExpression = pLabelEngineLayerProperties.Expression;
            // Counts the '[' characters in the label expression. Exactly one, with the expression
            // starting with '[' and ending with ']', means a plain single-field expression such as
            // "[NAME]". Anything else is treated as a multi-field expression, and the raw text is
            // kept in the button's Tag.
            if (strLabelExpression.Length - strLabelExpression.Replace("[", "").Length != 1
                || !strLabelExpression.StartsWith("[") || !strLabelExpression.EndsWith("]"))
            {
                labelComboBox.Text = "<多字段标注>";
                // The raw expression is kept in the button's Tag, and LabelFeatures reads it back
                // when the marker text is selected.
                labelExpressionButton.Tag = strLabelExpression;
            }
            else
            {
                // Strips the brackets, for example "[NAME]" becomes "NAME". The field name is
                // mapped to its alias, because the list shows aliases.
                String strFieldName = strLabelExpression.Replace("[", "").Replace("]", "");
                labelComboBox.SelectedItem = HelpFunction.GetFieldAliasNameByFieldName(this.pLayer, strFieldName);
            }
            // A font that is not installed locally is not in the list, so the box keeps its
            // default font.
            if (this.textSymbolFontComboBox.Items.Contains(pTextSymbol.Font.Name))
            {
                this.textSymbolFontComboBox.SelectedItem = pTextSymbol.Font.Name;
            }
            // The size is rounded to a whole number, for example 8.25 becomes 8. A size missing
            // from the list, such as 15, is appended so it can still be selected.
            int intSize = Convert.ToInt32(pTextSymbol.Font.Size);
            if (this.textSymbolFontSizeComboBox.Items.Contains(intSize))
            {
                this.textSymbolFontSizeComboBox.SelectedItem = intSize;
            }
            else
            {
                this.textSymbolFontSizeComboBox.Items.Add(intSize);
                this.textSymbolFontSizeComboBox.SelectedItem = intSize;
            }
            this.textSymbolColorButton.Color = ChangeEsriColorToVsColor(pTextSymbol.Color);
            this.textSymbolFontBoldCheckBox.Checked = pTextSymbol.Font.Bold;
            this.textSymbolFontItalicCheckBox.Checked = pTextSymbol.Font.Italic;
            this.textSymbolFontUnderLineCheckBox.Checked = pTextSymbol.Font.Underline;
        }

        /// <summary>
        /// Lists the aliases of the layer's fields for labelling. Blob, raster, double and single
        /// fields are left out, and so are fields with an empty alias. Aliases are mapped back to
        /// field names in LabelFeatures.
        /// </summary>
        private void InitLayerFieldComboBox(ILayer pLayer, ComboBox pComboBox)
        {
            IFeatureLayer pFeatureLayer = pLayer as IFeatureLayer;
            IFeatureClass pFeatureClass = pFeatureLayer.FeatureClass;
            IFields pFields = pFeatureClass.Fields;

            for (int I = 0; I < pFields.FieldCount; I++)
            {
                IField pField = pFields.get_Field(I);
                if (pField.Type == esriFieldType.esriFieldTypeBlob ||
                    pField.Type == esriFieldType.esriFieldTypeRaster ||
                    pField.Type == esriFieldType.esriFieldTypeDouble ||
                    pField.Type == esriFieldType.esriFieldTypeSingle)
                {
                    continue;
                }

                if (pField.AliasName != null && pField.AliasName != "")
                {
                    pComboBox.Items.Add(pField.AliasName);
                }
            }
            pComboBox.SelectedIndex = 0;
        }


        /// <summary>
        /// Lists every installed font family by name. The default is the family named 宋体 when it
        /// exists, or otherwise the first family.
        /// </summary>
        private void InitTextSymbolFontComboBox(ComboBox pComboBox)
        {
            InstalledFontCollection pInstalledFontCollection = new InstalledFontCollection();
            FontFamily[] pFontFamilies = pInstalledFontCollection.Families;

            for (int I = 0; I < pFontFamilies.Length; I++)
            {
                pComboBox.Items.Add(pFontFamilies[I].Name);
            }

            if (pComboBox.Items.Contains("宋体"))
            {
                pComboBox.SelectedItem = "宋体";
            }
            else
            {
                pComboBox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// The step grows with the value: 1 up to 14, 2 up to 30, then 8. The list is 6 to 14, 16
        /// to 30 in twos, then 38, 46, 54, 62 and 70. The last value exceeds 64, because the step
        /// is taken before the value is added.
        /// </summary>
        private void InitTextFontSizeComboBox(ComboBox pComboBox)
        {
            int I = 5;
            while (I <= 64)
            {
                I += (I <= 13) ? 1 : (I <= 28) ? 2 : 8;
                pComboBox.Items.Add(I);
            }

            // SelectedItem is compared with the boxed ints in the list, so the int 9 matches an
            // item.
            pComboBox.SelectedItem = 9;
        }

        /// <summary>
        /// A confirmed expression goes into the button's Tag, and the combo switches to the
        /// multi-field marker so that LabelFeatures uses the Tag instead of a single field.
        /// </summary>
        private void labelExpressionButton_Click(object sender, System.EventArgs e)
        {
            frmLabelExpression pLabelExpressionDialog = new frmLabelExpression(this.pLayer);
            if (DialogResult.OK == pLabelExpressionDialog.ShowDialog())
            {
                this.labelExpressionButton.Tag = pLabelExpressionDialog.Expression;
                this.labelComboBox.Text = "<多字段标注>";
            }
        }

        private void labelComboBox_TextChanged(object sender, System.EventArgs e)
        {

        }

        private void labelComboBox_TextUpdate(object sender, System.EventArgs e)
        {

        }

        private void labelComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {

        }

        private void textSymbolFontComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            UpdateTextSymbol();
        }

        private void textSymbolFontSizeComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            UpdateTextSymbol();
        }

        private void textSymbolColorButton_ColorChanged(object sender, RenderLib.ColorChangeEventArgs e)
        {
            UpdateTextSymbol();
        }

        private void textSymbolFontBoldCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            UpdateTextSymbol();
        }

        private void textSymbolFontItalicCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            UpdateTextSymbol();
        }

        private void textSymbolFontUnderLineCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            UpdateTextSymbol();
        }

        /// <summary>
        /// Applies the control values to the symbol, creating it when none exists yet. The new
        /// symbol is returned through the ref parameter, so the caller's field holds it. Then the
        /// symbol is drawn into a bitmap of the given size.
        /// </summary>
        private Bitmap PreViewTextSymbol(string textSymbolText, bool isBold, bool isItalic, bool isUnderLine, string fontName, int fontSize, System.Drawing.Color pColor, int bmpWidth, int bmpHeight, ref ITextSymbol pTextSymbol)
        {
            if (pTextSymbol == null)
            {
                pTextSymbol = HelpFunction.GetTextSymbol(textSymbolText, isBold, isItalic, isUnderLine, fontName, fontSize, pColor);
            }
            else
            {
                HelpFunction.UpdateTextSymbol(pTextSymbol, textSymbolText, isBold, isItalic, isUnderLine, fontName, fontSize, pColor);
            }
            esriTextHorizontalAlignment pTextHorizontalAlignment = pTextSymbol.HorizontalAlignment;
            // The preview is drawn centred. Afterwards the symbol's own alignment is put back, so
            // the label symbol written on OK keeps its alignment.
            pTextSymbol.HorizontalAlignment = esriTextHorizontalAlignment.esriTHACenter;
            SymbolToImage pSymbolToImage = new SymbolToImage();
            Bitmap bmp = pSymbolToImage.SymbolToBitmap(pTextSymbol as ISymbol, 0, bmpWidth, bmpHeight);
            pTextSymbol.HorizontalAlignment = pTextHorizontalAlignment;
            return bmp;
        }

        /// <summary>
        /// Rebuilds pTextSymbol and the preview from the current control values. The size box text
        /// must be an integer, as Convert.ToInt32 parses it.
        /// </summary>
        private void UpdateTextSymbol()
        {
            Image oldPreView = this.textSymbolPreViewPictureBox.Image;
            this.textSymbolPreViewPictureBox.Image = PreViewTextSymbol("AaBbXxYy\r\n预览文本", this.textSymbolFontBoldCheckBox.Checked, this.textSymbolFontItalicCheckBox.Checked, this.textSymbolFontUnderLineCheckBox.Checked, this.textSymbolFontComboBox.Text, Convert.ToInt32(this.textSymbolFontSizeComboBox.Text), this.textSymbolColorButton.Color, this.textSymbolPreViewPictureBox.Width, this.textSymbolPreViewPictureBox.Height, ref this.pTextSymbol);
            // The replaced preview bitmap is disposed only after the new one is shown, to release
            // its GDI resources.
            if (oldPreView != null)
            {
                oldPreView.Dispose();
            }

        }

        /// <summary>
        /// Lets the user pick a text symbol from the symbol selector, then copies its font, size,
        /// colour and style into the controls and rebuilds the preview.
        /// </summary>
        private void textSymbolButton_Click(object sender, System.EventArgs e)
        {
            SymbolSelector pSymbolSelector = new SymbolSelector(this.pTextSymbol as ISymbol);
            if (DialogResult.OK == pSymbolSelector.ShowDialog())
            {
                this.pTextSymbol = pSymbolSelector.Symbol as ITextSymbol;

                // Handlers are detached while the controls take the chosen symbol's values.
                // Otherwise the first control change would run UpdateTextSymbol with the remaining
                // controls still at old values, and would write those values over the chosen
                // symbol.
                this.textSymbolColorButton.ColorChanged -= new RenderLib.ColorButton.ColorChangedEventHandler(this.textSymbolColorButton_ColorChanged);
                this.textSymbolFontBoldCheckBox.CheckedChanged -= new System.EventHandler(this.textSymbolFontBoldCheckBox_CheckedChanged);
                this.textSymbolFontComboBox.SelectedIndexChanged -= new System.EventHandler(this.textSymbolFontComboBox_SelectedIndexChanged);
                this.textSymbolFontItalicCheckBox.CheckedChanged -= new System.EventHandler(this.textSymbolFontItalicCheckBox_CheckedChanged);
                this.textSymbolFontSizeComboBox.SelectedIndexChanged -= new System.EventHandler(this.textSymbolFontSizeComboBox_SelectedIndexChanged);
                this.textSymbolFontUnderLineCheckBox.CheckedChanged -= new System.EventHandler(this.textSymbolFontUnderLineCheckBox_CheckedChanged);

                if (this.textSymbolFontComboBox.Items.Contains(pTextSymbol.Font.Name))
                {
                    this.textSymbolFontComboBox.SelectedItem = pTextSymbol.Font.Name;
                }
                int intSize = Convert.ToInt32(pTextSymbol.Font.Size);
                if (this.textSymbolFontSizeComboBox.Items.Contains(intSize))
                {
                    this.textSymbolFontSizeComboBox.SelectedItem = intSize;
                }
                else
                {
                    this.textSymbolFontSizeComboBox.Items.Add(intSize);
                    this.textSymbolFontSizeComboBox.SelectedItem = intSize;
                }
                this.textSymbolColorButton.Color = HelpFunction.ChangeEsriColorToVsColor(pTextSymbol.Color);
                this.textSymbolFontBoldCheckBox.Checked = pTextSymbol.Font.Bold;
                this.textSymbolFontItalicCheckBox.Checked = pTextSymbol.Font.Italic;
                this.textSymbolFontUnderLineCheckBox.Checked = pTextSymbol.Font.Underline;

                this.textSymbolColorButton.ColorChanged += new RenderLib.ColorButton.ColorChangedEventHandler(this.textSymbolColorButton_ColorChanged);
                this.textSymbolFontBoldCheckBox.CheckedChanged += new System.EventHandler(this.textSymbolFontBoldCheckBox_CheckedChanged);
                this.textSymbolFontComboBox.SelectedIndexChanged += new System.EventHandler(this.textSymbolFontComboBox_SelectedIndexChanged);
                this.textSymbolFontItalicCheckBox.CheckedChanged += new System.EventHandler(this.textSymbolFontItalicCheckBox_CheckedChanged);
                this.textSymbolFontSizeComboBox.SelectedIndexChanged += new System.EventHandler(this.textSymbolFontSizeComboBox_SelectedIndexChanged);
                this.textSymbolFontUnderLineCheckBox.CheckedChanged += new System.EventHandler(this.textSymbolFontUnderLineCheckBox_CheckedChanged);

                // Runs once all controls match the chosen symbol, so the preview and pTextSymbol
                // agree with it.
                UpdateTextSymbol();
            }
        }

        /// <summary>
        /// Writes the label expression and symbol into the stored label properties and switches
        /// label display on or off. The labelFeaturesYOrN argument is not read: the check box
        /// decides.
        /// </summary>
        private void LabelFeatures(AxMapControl axMapControl, ILayer pLayer, String labelFieldAliasName, Boolean labelFeaturesYOrN)
        {
            IGeoFeatureLayer pGeoFeatureLayer = pLayer as IGeoFeatureLayer;
            ILabelEngineLayerProperties pLabelEngineLayerProperties = this.pLabelEngineLayerProperties;
            if (this.labelComboBox.Text == "<多字段标注>")
            {
                pLabelEngineLayerProperties.Expression = this.labelExpressionButton.Tag as string;
            }
            else
            {
                // A single field is written as its real name in brackets. For example, an alias
                // that maps to NAME gives "[NAME]".
                pLabelEngineLayerProperties.Expression = "["
                    + HelpFunction.GetFieldNameByAliasName(this.pLayer, labelFieldAliasName)
                    + "]";
            }
            pLabelEngineLayerProperties.IsExpressionSimple = true;
            pLabelEngineLayerProperties.Symbol = this.pTextSymbol;
            // Showing labels redraws the graphics phase of the view, while hiding them redraws the
            // geography phase.
            if (labelStateCheckBox.Checked)
            {
                pGeoFeatureLayer.DisplayAnnotation = true;
                this.axMapControl.ActiveView.PartialRefresh(esriViewDrawPhase.esriViewGraphics, null, null);
            }
            else
            {
                pGeoFeatureLayer.DisplayAnnotation = false;
                this.axMapControl.ActiveView.PartialRefresh(esriViewDrawPhase.esriViewGeography, null, null);
            }
        }

        private void LabelTabPage_Click(object sender, System.EventArgs e)
        {
        }

        #endregion

        #region 要素外观
        /// <summary>
        /// Each tree node shows the controls and the sample picture of the renderer named by its
        /// text.
        /// </summary>
        private void RenderTreeView_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            SetRendererOwnControls(e.Node.Text);
        }

        /// <summary>
        /// Dispatches on the node's caption text, so captions must match these strings exactly. An
        /// unknown caption changes nothing.
        /// </summary>
        private void SetRendererOwnControls(String renderType)
        {

            if (renderType == "单一符号")
            {
                SetSimpleSymbolsControls();
                this.rendererPictureBox.Image = Resource.simpleRenderer;
            }
            else if (renderType == "唯一值符号")
            {
                SetUniqueValueRendererControl();
                this.rendererPictureBox.Image = Resource.uniqueValueRenderer;
            }
            else if (renderType == "范围值符号")
            {
                SetBreaksRendererControl();
                this.rendererPictureBox.Image = Resource.classBreaksRenderer;
            }
            else if (renderType == "点密度专题图")
            {
                SetDotDensityRendererControl();
                this.rendererPictureBox.Image = Resource.dotDensityRenderer;
            }
            else if (renderType == "饼状专题图")
            {
                SetChartRendererControl();
                this.rendererPictureBox.Image = Resource.pieChartRenderer;
            }
            else if (renderType == "柱状专题图")
            {
                SetChartRendererBarControl();
                this.rendererPictureBox.Image = Resource.barChartRenderer;
            }
            else if (renderType == "条状专题图")
            {
                SetChartRendererStackedControl();
                this.rendererPictureBox.Image = Resource.stackedChartRenderer;

            }
        }
        #endregion
    }
}
