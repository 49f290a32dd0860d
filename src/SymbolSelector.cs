/*
 * A modal dialog for choosing and adjusting an ArcObjects symbol. On load it reads the runtime
 * install folder from the registry, loads the default ServerStyle file into the symbology control,
 * picks a style class from the starting symbol's type, and inserts that symbol as item 0 so it
 * starts selected. Picking a gallery item, or changing any option control, writes the control
 * values into the selected item's symbol and redraws the preview. OK copies that symbol into
 * Symbol and, when given, into the legend class, then refreshes the map. The selected gallery item
 * is the shared state that every handler reads and edits.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.DataSourcesFile;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.Controls;
using ESRI.ArcGIS.DataSourcesGDB;
using ESRI.ArcGIS.SystemUI;
using ESRI.ArcGIS.esriSystem;
using RenderLib;
using stdole;

namespace LandMgr
{
    public partial class SymbolSelector : Form
    {
        #region 变量定义
        /// <summary>
        /// Set only by the three-argument constructor; OKButton_Click uses it to redraw the map
        /// after OK, and skips the redraw when it is null.
        /// </summary>
        private AxMapControl axMapControl;
        /// <summary>
        /// Legend class whose Symbol is replaced on OK; null when the single-symbol constructor is
        /// used, in which case only the Symbol property changes.
        /// </summary>
        private ILegendClass pLegendClass;
        private ILayer pLayer;
        /// <summary>
        /// Starting symbol whose runtime type decides the style class in Load; after OK it holds
        /// the chosen symbol that the Symbol property returns.
        /// </summary>
        private ISymbol pSymbol;
        /// <summary>
        /// Currently selected gallery item; every edit changes its Item in place and OK reads it.
        /// It stays null until SetSymbologyStyleClass runs, so it is unset when Load meets an
        /// unsupported symbol type.
        /// </summary>
        private IStyleGalleryItem pStyleGalleryItem;
        /// <summary>
        /// Style class object for the class chosen in Load; the non-text change handlers pass its
        /// StyleClass to UpdateSymbolAfterValueChanged to pick which symbol properties to write.
        /// </summary>
        private ISymbologyStyleClass pSymbologyStyleClass;
        #endregion

        #region 构造函数
        //主要用在符号选择器中显示单符号、文字标准、点标准、线标准、多重标准
        //可供调用者更改查询的图层符号或文字标注
        public SymbolSelector(AxMapControl axMapControl, ILayer pLayer, ILegendClass pLegendClass)
        {
            InitializeComponent();
            this.axMapControl = axMapControl;
            this.pLayer = pLayer;
            this.pLegendClass = pLegendClass;
            // The starting symbol is read from the legend class at once, so pLegendClass must not
            // be null for this constructor.
            pSymbol = pLegendClass.Symbol;
        }

        /// <summary>
        /// Edits a bare symbol with no map or legend: on OK only Symbol is updated, and both the
        /// legend update and the map refresh are skipped.
        /// </summary>
        public SymbolSelector(ISymbol pSymbol)
        {
            InitializeComponent();
            this.pSymbol = pSymbol;
        }
        #endregion

        #region 属性
        /// <summary>
        /// Holds the starting symbol until OK is pressed, then the symbol of the selected gallery
        /// item; read it after ShowDialog returns DialogResult.OK.
        /// </summary>
        public ISymbol Symbol
        {
            get { return pSymbol; }
        }
        #endregion

        #region 私有方法
        /// <summary>
        /// Switches the control to the given class, shows the matching option controls, then adds
        /// the starting symbol as a new gallery item at index 0 and selects it, so the dialog opens
        /// on the symbol being edited.
        /// </summary>
        private void SetSymbologyStyleClass(esriSymbologyStyleClass pStyleClass)
        {
            axSymbologyControl1.StyleClass = pStyleClass;
            // Runs before pStyleGalleryItem is assigned below, which is why SetControlsVisible
            // detaches the text combo handlers while it fills those boxes.
            SetControlsVisible(pStyleClass);
            pSymbologyStyleClass = axSymbologyControl1.GetStyleClass(pStyleClass);

            pStyleGalleryItem = new ServerStyleGalleryItemClass();
            pStyleGalleryItem.Name = "当前所用符号";
            pStyleGalleryItem.Item = pSymbol;
            pSymbologyStyleClass.AddItem(pStyleGalleryItem, 0);
            pSymbologyStyleClass.SelectItem(0);
        }

        private void SymbolSelector_Load(object sender, EventArgs e)
        {
            // Path of the default ESRI.ServerStyle file in the Styles folder under the InstallDir
            // value of the runtime registry key.
            string file = ReadRegistry(@"SOFTWARE\ESRI\CoreRuntime") + @"\Styles\ESRI.ServerStyle";

            // Clearing first leaves only this style file's items in the control.
            axSymbologyControl1.Clear();
            axSymbologyControl1.LoadStyleFile(file);
            // The first matching test wins, in the order fill, line, marker, text. A symbol
            // matching none returns before any style class or gallery item is set, so the option
            // controls stay hidden and OK does nothing.
            if (pSymbol is IFillSymbol)
            {
                SetSymbologyStyleClass(esriSymbologyStyleClass.esriStyleClassFillSymbols);
            }
            else if (pSymbol is ILineSymbol)
            {
                SetSymbologyStyleClass(esriSymbologyStyleClass.esriStyleClassLineSymbols);
            }
            else if (pSymbol is IMarkerSymbol)
            {
                SetSymbologyStyleClass(esriSymbologyStyleClass.esriStyleClassMarkerSymbols);
            }
            else if (pSymbol is TextSymbol)
            {
                SetSymbologyStyleClass(esriSymbologyStyleClass.esriStyleClassTextSymbols);
            }
            else
            {
                return;
            }
            axSymbologyControl1.EndInit();

            // Loads the starting item's colour, size, angle or font into the option controls so
            // they show its current values.
            SetControlValue(pStyleGalleryItem);

            axSymbologyControl1.EndInit();
        }

        /// <summary>
        /// Fires when the user picks a gallery item; that item becomes the one that later edits and
        /// OK act on, and its preview and control values are refreshed.
        /// </summary>
        private void axSymbologyControl1_OnItemSelected(object sender, ISymbologyControlEvents_OnItemSelectedEvent e)
        {
            pStyleGalleryItem = e.styleGalleryItem as IStyleGalleryItem;
            SetPreViewPic(pStyleGalleryItem.Item, previewPictureBox.Width, previewPictureBox.Height);
            SetControlValue(pStyleGalleryItem);
        }

        /// <summary>
        /// Loads another ServerStyle file chosen by the user; unlike Load, no Clear call comes
        /// first. Cancelling the dialog leaves the control unchanged.
        /// </summary>
        private void OpenStyleButton_Click(object sender, EventArgs e)
        {
            OpenFileDialog pOpenForm = new OpenFileDialog();
            pOpenForm.Title = "打开serverStyle文件";
            pOpenForm.Multiselect = false;
            pOpenForm.Filter = "sererStyle文件(*.ServerStyle)|*.ServerStyle";
            if (pOpenForm.ShowDialog() == DialogResult.OK)
            {
                axSymbologyControl1.LoadStyleFile(pOpenForm.FileName);
            }
        }

        /// <summary>
        /// Returns the InstallDir value under the given HKEY_LOCAL_MACHINE subkey as a string, or
        /// null when the subkey does not exist.
        /// </summary>
        private string ReadRegistry(string sKey)
        {
            // Opens the key read-only, as it is only read, and closes it after the read.
            Microsoft.Win32.RegistryKey rKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(sKey);
            if (rKey == null)
            {
                return null;
            }
            // The using block disposes the key once the value has been read, also when the read
            // throws.
            using (rKey)
            {
                return rKey.GetValue("InstallDir").ToString();
            }
        }

        /// <summary>
        /// Shows the controls that apply to the class and relabels shared ones: the size box means
        /// outline width for fills, line width for lines and size for markers; angle is shown for
        /// markers only and outline colour for fills only. Text symbols use the separate text group
        /// box. Nothing here hides controls again.
        /// </summary>
        private void SetControlsVisible(esriSymbologyStyleClass pStyleClass)
        {
            if (pStyleClass == esriSymbologyStyleClass.esriStyleClassFillSymbols)
            {
                optionGroupBox.Visible = true;

                sizeNumericUpDown.Visible = true;
                sizeLabel.Text = "边框宽度";
                sizeLabel.Visible = true;

                colorButton.Visible = true;
                colorLabel.Text = "填充颜色";
                colorLabel.Visible = true;

                outLineColorButton.Visible = true;
                outLineColorLabel.Text = "边框颜色";
                outLineColorLabel.Visible = true;
            }
            else if (pStyleClass == esriSymbologyStyleClass.esriStyleClassLineSymbols)
            {
                optionGroupBox.Visible = true;

                sizeNumericUpDown.Visible = true;
                sizeLabel.Text = "宽度";
                sizeLabel.Visible = true;

                colorButton.Visible = true;
                colorLabel.Text = "颜色";
                colorLabel.Visible = true;
            }
            else if (pStyleClass == esriSymbologyStyleClass.esriStyleClassMarkerSymbols)
            {
                optionGroupBox.Visible = true;

                sizeNumericUpDown.Visible = true;
                sizeLabel.Text = "大小";
                sizeLabel.Visible = true;

                colorButton.Visible = true;
                colorLabel.Text = "颜色";
                colorLabel.Visible = true;

                angleNumericUpDown.Visible = true;
                angleLabel.Text = "角度";
                angleLabel.Visible = true;
            }
            else if (pStyleClass == esriSymbologyStyleClass.esriStyleClassTextSymbols)
            {
                // Handlers are detached while the font and size lists are filled, so filling them
                // does not call UpdateTextSymbolAfterValueChanged before a gallery item exists.
                textSymbolFontComboBox.SelectedIndexChanged -= new EventHandler(textSymbolFontComboBox_SelectedIndexChanged);
                textSymbolFontSizeComboBox.SelectedIndexChanged -= new EventHandler(textSymbolFontSizeComboBox_SelectedIndexChanged);

                HelpFunction.InitTextSymbolFontComboBox(textSymbolFontComboBox);
                HelpFunction.InitTextFontSizeComboBox(textSymbolFontSizeComboBox);

                textSymbolFontComboBox.SelectedIndexChanged += new EventHandler(textSymbolFontComboBox_SelectedIndexChanged);
                textSymbolFontSizeComboBox.SelectedIndexChanged += new EventHandler(textSymbolFontSizeComboBox_SelectedIndexChanged);

                textOptionSymbolGroupBox.Visible = true;
            }
        }

        /// <summary>
        /// Renders the item into a new bitmap sized to the picture box and disposes the previous
        /// image only after the new one is in place, so the box never shows a disposed image.
        /// </summary>
        private void SetPreViewPic(object pItem, int width, int height)
        {
            Image oldImage = previewPictureBox.Image;
            SymbolToImage PicMgr = new SymbolToImage();
            if (pItem is ITextSymbol)
            {
                // Alignment is forced to centre only for drawing, then the alignment and text are
                // restored so the symbol keeps its own values. This reads pStyleGalleryItem.Item
                // rather than pItem; every caller passes that same item.
                ITextSymbol pTextSymbol = pStyleGalleryItem.Item as ITextSymbol;
                esriTextHorizontalAlignment horizontalAlignment = pTextSymbol.HorizontalAlignment;
                string preText = pTextSymbol.Text;
                pTextSymbol.HorizontalAlignment = esriTextHorizontalAlignment.esriTHACenter;
                previewPictureBox.Image = PicMgr.SymbolToBitmap(pTextSymbol as ISymbol, 0, width, height);
                pTextSymbol.HorizontalAlignment = horizontalAlignment;
                pTextSymbol.Text = preText;
            }
            else
            {
                previewPictureBox.Image = PicMgr.SymbolToBitmap(pItem as ISymbol, 0, width, height);
            }
            if (oldImage != null)
            {
                oldImage.Dispose();
            }



        }

        /// <summary>
        /// Copies the item's values into the option controls. All change handlers are detached
        /// first and reattached at the end, so setting values here neither writes back into the
        /// symbol nor redraws the preview once per control.
        /// </summary>
        private void SetControlValue(IStyleGalleryItem pStyleGalleryItem)
        {
            angleNumericUpDown.ValueChanged -= new EventHandler(angleNumericUpDown_ValueChanged);
            colorButton.ColorChanged -= new ColorButton.ColorChangedEventHandler(colorButton_ColorChanged);
            outLineColorButton.ColorChanged -= new ColorButton.ColorChangedEventHandler(outLineColorButton_ColorChanged);
            sizeNumericUpDown.ValueChanged -= new EventHandler(sizeNumericUpDown_ValueChanged);
            textSymbolColorButton.ColorChanged -= new ColorButton.ColorChangedEventHandler(textSymbolColorButton_ColorChanged);
            textSymbolFontBoldCheckBox.CheckedChanged -= new EventHandler(textSymbolFontBoldCheckBox_CheckedChanged);
            textSymbolFontComboBox.SelectedIndexChanged -= new EventHandler(textSymbolFontComboBox_SelectedIndexChanged);
            textSymbolFontItalicCheckBox.CheckedChanged -= new EventHandler(textSymbolFontItalicCheckBox_CheckedChanged);
            textSymbolFontSizeComboBox.SelectedIndexChanged -= new EventHandler(textSymbolFontSizeComboBox_SelectedIndexChanged);
            textSymbolFontUnderLineCheckBox.CheckedChanged -= new EventHandler(textSymbolFontUnderLineCheckBox_CheckedChanged);

            IFillSymbol pFillSymbol = pStyleGalleryItem.Item as IFillSymbol;
            if (pFillSymbol != null)
            {
                // A null colour shows as Color.Empty, which ChangeColorToEsriColor turns back into
                // a null colour, so "no colour" survives a round trip.
                if (pFillSymbol.Outline.Color.NullColor)
                    outLineColorButton.Color = System.Drawing.Color.Empty;
                else
                {
                    IRgbColor rgb = new RgbColorClass();
                    rgb.RGB = pFillSymbol.Outline.Color.RGB;
                    // Only red, green and blue are carried over; FromArgb with three arguments
                    // gives alpha 255, so the button always shows an opaque colour.
                    outLineColorButton.Color = Color.FromArgb(rgb.Red, rgb.Green, rgb.Blue);
                }

                // sizeNumericUpDown keeps the default range of 0 to 100, and NumericUpDown throws
                // ArgumentOutOfRangeException for a Value outside its range.
                sizeNumericUpDown.Value = System.Convert.ToDecimal(pFillSymbol.Outline.Width);

                // The fill colour may be null; in that case the colour button keeps whatever
                // colour it showed before.
                if (pFillSymbol.Color != null && pFillSymbol.Color.NullColor)
                {
                    colorButton.Color = System.Drawing.Color.Empty;
                }
                else
                {
                    if (pFillSymbol.Color != null)
                    {
                        IRgbColor rgb = new RgbColorClass();
                        rgb.RGB = pFillSymbol.Color.RGB;
                        colorButton.Color = Color.FromArgb(rgb.Red, rgb.Green, rgb.Blue);
                    }
                }
            }

            else
            {
                ILineSymbol pLineSymbol = pStyleGalleryItem.Item as ILineSymbol;
                if (pLineSymbol != null)
                {
                    if (pLineSymbol.Color.NullColor)
                        colorButton.Color = System.Drawing.Color.Empty;
                    else
                    {
                        IRgbColor rgb = new RgbColorClass();
                        rgb.RGB = pLineSymbol.Color.RGB;

                        colorButton.Color = Color.FromArgb(rgb.Red, rgb.Green, rgb.Blue);
                    }
                    sizeNumericUpDown.Value = System.Convert.ToDecimal(pLineSymbol.Width);
                }
                else
                {
                    IMarkerSymbol pMarkerSymbol = pStyleGalleryItem.Item as IMarkerSymbol;
                    if (pMarkerSymbol != null)
                    {
                        if (pMarkerSymbol.Color.NullColor)
                            colorButton.Color = System.Drawing.Color.Empty;
                        else
                        {

                            IRgbColor rgb = new RgbColorClass();
                            rgb.RGB = pMarkerSymbol.Color.RGB;
                            colorButton.Color = Color.FromArgb(rgb.Red, rgb.Green, rgb.Blue);
                        }
                        // The angle box accepts -360 to 360, as set in the designer.
                        angleNumericUpDown.Value = System.Convert.ToDecimal(pMarkerSymbol.Angle);
                        sizeNumericUpDown.Value = System.Convert.ToDecimal(pMarkerSymbol.Size);
                    }
                    else
                    {
                        ITextSymbol pTextSymbol = pStyleGalleryItem.Item as ITextSymbol;
                        if (pTextSymbol != null)
                        {
                            // The font is selected only when its name is in the list; otherwise
                            // the earlier selection stays.
                            if (textSymbolFontComboBox.Items.Contains(pTextSymbol.Font.Name))
                            {
                                textSymbolFontComboBox.SelectedItem = pTextSymbol.Font.Name;
                            }

                            // Convert.ToInt32 rounds to the nearest integer with ties to even, so
                            // a size of 10.5 becomes 10 and 11.5 becomes 12.
                            int fontSize = System.Convert.ToInt32(pTextSymbol.Font.Size);

                            // A size missing from the list is appended and then selected, so the
                            // list can grow each time a text symbol with a new size is shown.
                            if (textSymbolFontSizeComboBox.Items.Contains(fontSize))
                            {
                                textSymbolFontSizeComboBox.SelectedItem = fontSize;
                            }
                            else
                            {
                                textSymbolFontSizeComboBox.Items.Add(fontSize);
                                textSymbolFontSizeComboBox.SelectedItem = fontSize;
                            }


                            textSymbolColorButton.Color = HelpFunction.ChangeEsriColorToVsColor(pTextSymbol.Color);

                            textSymbolFontBoldCheckBox.Checked = pTextSymbol.Font.Bold;
                            textSymbolFontItalicCheckBox.Checked = pTextSymbol.Font.Italic;
                            textSymbolFontUnderLineCheckBox.Checked = pTextSymbol.Font.Underline;
                        }
                    }
                }
            }

            // Handlers are reattached only after every control holds the item's values, so later
            // user changes write back again.
            angleNumericUpDown.ValueChanged += new EventHandler(angleNumericUpDown_ValueChanged);
            colorButton.ColorChanged += new ColorButton.ColorChangedEventHandler(colorButton_ColorChanged);
            outLineColorButton.ColorChanged += new ColorButton.ColorChangedEventHandler(outLineColorButton_ColorChanged);
            sizeNumericUpDown.ValueChanged += new EventHandler(sizeNumericUpDown_ValueChanged);
            textSymbolColorButton.ColorChanged += new ColorButton.ColorChangedEventHandler(textSymbolColorButton_ColorChanged);
            textSymbolFontBoldCheckBox.CheckedChanged += new EventHandler(textSymbolFontBoldCheckBox_CheckedChanged);
            textSymbolFontComboBox.SelectedIndexChanged += new EventHandler(textSymbolFontComboBox_SelectedIndexChanged);
            textSymbolFontItalicCheckBox.CheckedChanged += new EventHandler(textSymbolFontItalicCheckBox_CheckedChanged);
            textSymbolFontSizeComboBox.SelectedIndexChanged += new EventHandler(textSymbolFontSizeComboBox_SelectedIndexChanged);
            textSymbolFontUnderLineCheckBox.CheckedChanged += new EventHandler(textSymbolFontUnderLineCheckBox_CheckedChanged);
        }

        /// <summary>
        /// Writes the control values into the selected item's fill, line or marker symbol and
        /// redraws the preview; for any other class it returns with no change and no redraw.
        /// </summary>
        private void UpdateSymbolAfterValueChanged(esriSymbologyStyleClass pStyleClass)
        {
            if (pStyleClass == esriSymbologyStyleClass.esriStyleClassFillSymbols)
            {
                // The outline is read, changed and then assigned back to Outline so the fill
                // symbol takes the changed width and colour.
                ILineSymbol pLineSymbol = (pStyleGalleryItem.Item as IFillSymbol).Outline;
                pLineSymbol.Width = Convert.ToDouble(sizeNumericUpDown.Value);
                pLineSymbol.Color = ChangeColorToEsriColor(outLineColorButton.Color);
                (pStyleGalleryItem.Item as IFillSymbol).Outline = pLineSymbol;
                (pStyleGalleryItem.Item as IFillSymbol).Color = ChangeColorToEsriColor(colorButton.Color);
            }
            else if (pStyleClass == esriSymbologyStyleClass.esriStyleClassLineSymbols)
            {
                ILineSymbol pLineSymbol = pStyleGalleryItem.Item as ILineSymbol;
                pLineSymbol.Color = ChangeColorToEsriColor(colorButton.Color);
                pLineSymbol.Width = Convert.ToDouble(sizeNumericUpDown.Value);
            }
            else if (pStyleClass == esriSymbologyStyleClass.esriStyleClassMarkerSymbols)
            {
                IMarkerSymbol pMarkerSymbol = pStyleGalleryItem.Item as IMarkerSymbol;
                pMarkerSymbol.Color = ChangeColorToEsriColor(colorButton.Color);
                pMarkerSymbol.Angle = Convert.ToDouble(angleNumericUpDown.Value);
                pMarkerSymbol.Size = Convert.ToDouble(sizeNumericUpDown.Value);
            }
            else { return; }
            SetPreViewPic(pStyleGalleryItem.Item, previewPictureBox.Width, previewPictureBox.Height);
        }

        /// <summary>
        /// Converts a .NET colour to an ESRI RGB colour, with alpha as transparency. Only
        /// Color.Empty itself becomes a null colour: Color.FromArgb(0, 0, 0, 0) is not equal to
        /// Color.Empty and maps to transparency 0.
        /// </summary>
        private IRgbColor ChangeColorToEsriColor(System.Drawing.Color pColor)
        {
            IRgbColor rgbColor = new RgbColorClass();

            if (pColor == System.Drawing.Color.Empty)
            {
                rgbColor.NullColor = true;
            }
            else
            {
                rgbColor.Transparency = pColor.A;
                rgbColor.Red = pColor.R;
                rgbColor.Green = pColor.G;
                rgbColor.Blue = pColor.B;
            }


            return rgbColor;
        }

        private void outLineColorButton_ColorChanged(object sender, ColorChangeEventArgs e)
        {
            UpdateSymbolAfterValueChanged(pSymbologyStyleClass.StyleClass);
        }

        /// <summary>
        /// Below 0.1 the step is set so that one click up lands exactly on 0.1: at 0.0 the
        /// increment becomes 0.1. From 0.1 up the step is 1, so 0.1 goes to 1.1.
        /// </summary>
        private void sizeNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (sizeNumericUpDown.Value < 0.1M)
            {
                sizeNumericUpDown.Increment = 0.1M - sizeNumericUpDown.Value;
            }
            else
            {
                sizeNumericUpDown.Increment = 1;
            }
            UpdateSymbolAfterValueChanged(pSymbologyStyleClass.StyleClass);
        }

        private void colorButton_ColorChanged(object sender, ColorChangeEventArgs e)
        {
            UpdateSymbolAfterValueChanged(pSymbologyStyleClass.StyleClass);
        }

        private void angleNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            UpdateSymbolAfterValueChanged(pSymbologyStyleClass.StyleClass);
        }

        /// <summary>
        /// Rebuilds the selected text symbol from all text controls with a fixed two-line preview
        /// text, then redraws. The size box text must parse as an integer or Convert.ToInt32
        /// throws.
        /// </summary>
        private void UpdateTextSymbolAfterValueChanged()
        {
            string strText = "AaBbXxYy\r\n预览文本";
            HelpFunction.UpdateTextSymbol(pStyleGalleryItem.Item as ITextSymbol,
                                        strText,
                                        textSymbolFontBoldCheckBox.Checked,
                                        textSymbolFontItalicCheckBox.Checked,
                                        textSymbolFontUnderLineCheckBox.Checked,
                                        textSymbolFontComboBox.Text,
                                        System.Convert.ToInt32(textSymbolFontSizeComboBox.Text),
                                        textSymbolColorButton.Color);
            SetPreViewPic(pStyleGalleryItem.Item, previewPictureBox.Width, previewPictureBox.Height);
        }

        private void textSymbolFontComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateTextSymbolAfterValueChanged();
        }

        private void textSymbolFontSizeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateTextSymbolAfterValueChanged();
        }

        private void textSymbolFontBoldCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            UpdateTextSymbolAfterValueChanged();
        }

        private void textSymbolFontItalicCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            UpdateTextSymbolAfterValueChanged();
        }

        private void textSymbolFontUnderLineCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            UpdateTextSymbolAfterValueChanged();
        }

        private void textSymbolColorButton_ColorChanged(object sender, ColorChangeEventArgs e)
        {
            UpdateTextSymbolAfterValueChanged();
        }

        /// <summary>
        /// Disposes the form while it closes and always lets the close go ahead.
        /// </summary>
        private void SymbolSelector_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.Dispose();
            e.Cancel = false;
        }

        private void OKButton_Click(object sender, EventArgs e)
        {
            #region 符号击确定按钮要检查符号选择器是否高亮当前需要更新的符号
            // With no selected item, which happens when Load met an unsupported symbol type,
            // nothing is applied and the dialog stays open.
            if (pStyleGalleryItem == null)
                return;
            #endregion

            #region 符号化以绘制操作的对象
            if (pLegendClass != null)
            {
                // The selected item's symbol becomes the result and is also written into the
                // legend class.
                pSymbol = pStyleGalleryItem.Item as ISymbol;
                pLegendClass.Symbol = pSymbol;
            }
            else
            {
                pSymbol = pStyleGalleryItem.Item as ISymbol;
            }
            #endregion

            #region 刷新符号化操作绘制的对象
            if (axMapControl != null)
            {
                // Redraws only the geography phase of the whole view; the two nulls mean no data
                // filter and no envelope limit.
                axMapControl.ActiveView.PartialRefresh(esriViewDrawPhase.esriViewGeography, null, null);
            }
            #endregion

            // DialogResult is set before Close so the caller's ShowDialog returns OK; closing any
            // other way leaves it unset.
            DialogResult = DialogResult.OK;
            Close();
        }
        #endregion

    }
}
