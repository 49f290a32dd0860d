/*
 * Drives the pie, bar and stacked chart renderer pages of the layer property form. For bar and
 * stacked charts, the layer's double fields sit in a tree view and move into a two-column table.
 * The first cell's Tag holds the field's symbol; the second cell's Tag holds the field name and
 * its text the alias. Each table change calls CreateBarChartSymbol or CreateStackedChartSymbol,
 * which rebuilds the chart symbol kept in the properties button's Tag; GetChartRendererBar or
 * GetChartRendererStacked later joins that symbol, the base fill symbol and the table's fields
 * into a new ChartRenderer. Choosing a color ramp recolors the table's symbols in row order before
 * the chart symbol is rebuilt, and a matching chart renderer already on the layer is loaded when
 * its page is first shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ESRI.ArcGIS.SystemUI;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.DataSourcesGDB;
using ESRI.ArcGIS.DataSourcesFile;
using ESRI.ArcGIS.ADF;
using RenderLib;

namespace LandMgr
{
    public partial class frmPropertySetting : System.Windows.Forms.Form
    {
        #region 饼状图渲染

        /// <summary>
        /// Enables removing only while at least one row of the pie chart table is selected; an
        /// empty selection disables the remove button.
        /// </summary>
        private void chartRendererTable_SelectionChanged(object sender, XPTable.Events.SelectionEventArgs e)
        {
            if (e.NewSelectedIndicies.Length == 0)
            {
                chartRendererRemoveButton.Enabled = false;
            }
            else
            {
                chartRendererRemoveButton.Enabled = true;
            }
        }

        /// <summary>
        /// Recolors each symbol in the pie chart table from the ramp chosen in
        /// chartRendererColorRampComboBox, in row order, and redraws each row's 40x16 thumbnail.
        /// The combo box index is used directly as an index into pColorRamps, so the two lists must
        /// stay aligned. Symbols are changed in place through the cell Tag, so the table keeps the
        /// recolored objects.
        /// </summary>
        private void UpdateChartRendererTable()
        {
            int rowCount = chartRendererTable.TableModel.Rows.Count;
            // An empty table needs no recoloring, and the ramp is not read at all.
            if (rowCount == 0)
                return;
            // BeginUpdate and EndUpdate bracket the loop so the table is not redrawn for each
            // changed row.
            chartRendererTable.BeginUpdate();
            SymbolToImage symbolPreview = new SymbolToImage();
            IColorRamp colorRamp = pColorRamps[chartRendererColorRampComboBox.SelectedIndex] as IColorRamp;	//color ramp from combobox  
            IEnumColors enumColors = colorRamp.Colors;
            // Reset puts the enumerator before the first ramp color, so the first row always gets
            // the ramp's first color.
            enumColors.Reset();
            IColor color = enumColors.Next(); // colors in ramp	
            for (int i = 0; i < rowCount; i++)
            {
                XPTable.Models.Cell cell = chartRendererTable.TableModel.Rows[i].Cells[0];  //symbol image thumbnail
                ISymbol symbol = cell.Tag as ISymbol;	//using cell to save symbol

                // A symbol may match several of these interfaces and each match receives the same
                // color; a symbol matching none keeps its color but still gets a fresh thumbnail.
                IMarkerSymbol pMarkerSymbol = symbol as IMarkerSymbol;
                if (pMarkerSymbol != null)
                {
                    pMarkerSymbol.Color = color;
                }
                ILineSymbol pLineSymbol = symbol as ILineSymbol;
                if (pLineSymbol != null)
                {
                    pLineSymbol.Color = color;
                }
                IFillSymbol pFillSymbol = symbol as IFillSymbol;
                if (pFillSymbol != null)
                {
                    pFillSymbol.Color = color;
                }
                Bitmap thumbnailBitmap = symbolPreview.SymbolToBitmap(symbol, 0, 40, 16);
                cell.Image = thumbnailBitmap;

                // When the ramp runs out, Next returns null and enumeration restarts, so colors
                // repeat: with a 3-color ramp and 5 rows, the rows get colors 1, 2, 3, 1, 2.
                color = enumColors.Next();
                if (color == null)
                {
                    enumColors.Reset();
                    color = enumColors.Next();
                }
            }
            chartRendererTable.EndUpdate();
        }

        /// <summary>
        /// An index of -1 means no ramp is chosen and would be an invalid pColorRamps index, so
        /// nothing is updated. The table is recolored before CreateChartSymbol runs.
        /// </summary>
        private void chartRendererColorRampComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (chartRendererColorRampComboBox.SelectedIndex != -1)
            {
                UpdateChartRendererTable();	//updates renderer symbols
                CreateChartSymbol();	//update symbol preview

            }
        }

        /// <summary>
        /// Opens the pie chart properties dialog on the symbol kept in the button's Tag; only OK
        /// replaces it with the dialog's ChartSymbol, so Cancel leaves the current symbol
        /// untouched.
        /// </summary>
        private void chartRendererPropertiesButton_Click(object sender, System.EventArgs e)
        {
            frmPieChartSymbolProperties f = new frmPieChartSymbolProperties(chartRendererPropertiesButton.Tag as IPieChartSymbol);

            if (DialogResult.OK == f.ShowDialog())
            {
                chartRendererPropertiesButton.Tag = f.ChartSymbol;
            }
        }
        private void chartRendererSizeButton_Click(object sender, System.EventArgs e)
        {

        }

        #endregion

        #region 柱状图渲染

        /// <summary>
        /// Shows the bar chart page and hides the other renderer panels listed here. The setup
        /// calls run only on the first visit, guarded by hasSetChartRendererBarControl, so
        /// switching away and back keeps the fields and symbols already placed in the table.
        /// </summary>
        private void SetChartRendererBarControl()
        {
            // Requires a selected node in RenderTreeView; its tooltip text is shown in the label.
            totalLabel.Text = RenderTreeView.SelectedNode.ToolTipText;

            breaksRendererPanel.Visible = false;
            uniqueValueRendererPanel.Visible = false;
            simpleRendererPanel.Visible = false;
            dotDensityRendererPanel.Visible = false;

            chartRendererPanel.Visible = false;
            chartRendererStackedPanel.Visible = false;
            chartRendererBarPanel.Visible = true;
            if (hasSetChartRendererBarControl == false)
            {
                // Order matters: the tree must be filled before GetLayerCurrentChartRendererBar
                // removes the fields the layer's renderer already uses. The combo box is also set
                // before that method adds the layer's rows.
                InitChartRendererBarLayerFieldTreeView();
                InitChartRendererBarTable();
                InitChartRendererBarBackFillSymbolButton();
                InitChartRendererBarColorRampComboBox();
                GetLayerCurrentChartRendererBar();

                hasSetChartRendererBarControl = true;
            }
        }

        /// <summary>
        /// Only fields of type double are offered for bar charts.
        /// </summary>
        private void InitChartRendererBarLayerFieldTreeView()
        {
            InitLayerFieldTreeView(chartRendererBarTreeView, esriFieldType.esriFieldTypeDouble);
        }
        private void InitChartRendererBarTable()
        {
            InitTable(chartRendererBarTable);
        }
        /// <summary>
        /// Sets a solid blue simple fill as the default base symbol of the bar chart and previews
        /// it on the button.
        /// </summary>
        private void InitChartRendererBarBackFillSymbolButton()
        {
            ISimpleFillSymbol sfs = new SimpleFillSymbolClass();
            sfs.Style = esriSimpleFillStyle.esriSFSSolid;
            sfs.Color = ChangeVsColorToEsriColor(Color.Blue);
            chartRendererBarBackFillSymbolButton.Tag = sfs;

            SymbolToImage symbolPreview = new SymbolToImage();
            // The preview is 10 pixels narrower and shorter than the button, leaving room around
            // the image.
            Bitmap b = symbolPreview.SymbolToBitmap(chartRendererBarBackFillSymbolButton.Tag as ISymbol, 0, chartRendererBarBackFillSymbolButton.Width - 10, chartRendererBarBackFillSymbolButton.Height - 10);
            chartRendererBarBackFillSymbolButton.Image = b;
        }

        /// <summary>
        /// Adds one empty item per image in colorRampImageList so item i corresponds to ramp i in
        /// pColorRamps. Selecting index 0 requires at least one image, and the change can raise
        /// SelectedIndexChanged.
        /// </summary>
        private void InitChartRendererBarColorRampComboBox()
        {
            for (int i = 0; i < colorRampImageList.Images.Count; i++)
            {
                chartRendererBarColorRampComboBox.Items.Add("");
            }
            chartRendererBarColorRampComboBox.SelectedIndex = 0;
        }

        //获取当前配色方案
        private void GetLayerCurrentChartRendererBar()
        {
            // Loads the layer's renderer only when it is a chart renderer whose chart symbol is a
            // bar chart symbol; any other renderer leaves the page at its defaults. pLayer must be
            // a feature layer here, because its Renderer is read without a null check.
            IGeoFeatureLayer pGeoFeatureLayer = pLayer as IGeoFeatureLayer;
            IChartRenderer pChartRenderer = pGeoFeatureLayer.Renderer as IChartRenderer;
            if (pChartRenderer == null)
                return;
            if (pChartRenderer.ChartSymbol is IBarChartSymbol == false)
                return;
            IRendererFields pRendererFields = pChartRenderer as IRendererFields;
            ISymbolArray pSymbolArray = pChartRenderer.ChartSymbol as ISymbolArray;
            SymbolToImage symbolPreview = new SymbolToImage();

            this.chartRenderBarOverlapCheckBox.Checked = pChartRenderer.UseOverposter;
            // Field i from IRendererFields is paired with symbol i from the chart symbol's array.
            // The row count comes from the symbol array, so both lists must hold the same number
            // of entries.
            int count = pSymbolArray.SymbolCount;
            string field = "";
            string fieldAlias = "";
            // The selection handler is detached while rows are added and reattached after
            // EndUpdate, so rows added here do not toggle the remove button.
            this.chartRendererBarTable.SelectionChanged -= new XPTable.Events.SelectionEventHandler(this.chartRendererBarTable_SelectionChanged);
            this.chartRendererBarTable.BeginUpdate();
            for (int i = 0; i < count; i++)
            {
                field = pRendererFields.get_Field(i);
                fieldAlias = pRendererFields.get_FieldAlias(i);

                ISymbol symbol = pSymbolArray.get_Symbol(i);
                Bitmap thumbnailBitmap = symbolPreview.SymbolToBitmap(symbol, 0, 40, 16);

                XPTable.Models.Cell cell0 = new XPTable.Models.Cell();
                cell0.Tag = symbol;
                cell0.Image = thumbnailBitmap;

                XPTable.Models.Cell cell1 = new XPTable.Models.Cell();
                cell1.Tag = field;
                cell1.Text = fieldAlias;

                XPTable.Models.Row row = new XPTable.Models.Row(new XPTable.Models.Cell[2] 
                    { cell0, cell1 }
                );
                this.chartRendererBarTable.TableModel.Rows.Add(row);

                // RemoveByKey matches a tree node's Name, which holds the field name, so a field
                // shown in the table leaves the tree and cannot be added twice.
                this.chartRendererBarTreeView.Nodes.RemoveByKey(field);
            }
            this.chartRendererBarTable.EndUpdate();
            this.chartRendererBarTable.SelectionChanged += new XPTable.Events.SelectionEventHandler(this.chartRendererBarTable_SelectionChanged);

            // The loaded chart symbol becomes the one CreateBarChartSymbol edits later, so its
            // settings carry over; the layer's base symbol and its preview replace the blue
            // default.
            this.chartRendererBarPropertiesButton.Tag = pChartRenderer.ChartSymbol;
            this.chartRendererBarBackFillSymbolButton.Tag = pChartRenderer.BaseSymbol;
            this.chartRendererBarBackFillSymbolButton.Image = symbolPreview.SymbolToBitmap(pChartRenderer.BaseSymbol, 0, this.chartRendererBarBackFillSymbolButton.Width - 10, this.chartRendererBarBackFillSymbolButton.Height - 10);

            this.chartRendererBarRemoveAllButton.Enabled = true;
            this.chartRendererBarPropertiesButton.Enabled = true;
        }

        /// <summary>
        /// Returns null for an empty table. Otherwise it adds each row's field name and alias in
        /// row order, then sets the base symbol, overposter option and the chart symbol from the
        /// properties button. This row order matches the symbol order written by
        /// CreateBarChartSymbol, so each field stays paired with its bar symbol.
        /// </summary>
        private IFeatureRenderer GetChartRendererBar(int chartSymbolType)
        {
            int count = chartRendererBarTable.TableModel.Rows.Count;
            if (0 == count)
            {
                return null;
            }
            IGeoFeatureLayer pGeoFeatureLayer = pLayer as IGeoFeatureLayer;

            IChartRenderer pChartRenderer = new ChartRenderer();
            IRendererFields pRendererFields = pChartRenderer as IRendererFields;
            string field = "";
            string fieldAlias = "";
            for (int i = 0; i < count; i++)
            {
                field = chartRendererBarTable.TableModel.Rows[i].Cells[1].Tag.ToString();
                fieldAlias = chartRendererBarTable.TableModel.Rows[i].Cells[1].Text;
                pRendererFields.AddField(field, fieldAlias);
            }

            IChartSymbol pChartSymbol = chartRendererBarPropertiesButton.Tag as IChartSymbol;
            ISymbol pBarBackFillSymbol = chartRendererBarBackFillSymbolButton.Tag as ISymbol;
            
            pChartRenderer.BaseSymbol = pBarBackFillSymbol;

            pChartRenderer.UseOverposter = chartRenderBarOverlapCheckBox.Checked;
            pChartRenderer.ChartSymbol = pChartSymbol;
            // CreateLegend runs last so the legend is built from the fields and chart symbol
            // already assigned.
            pChartRenderer.CreateLegend();
            return pChartRenderer as IFeatureRenderer;
        }

        /// <summary>
        /// Rebuilds the bar chart symbol after any table change and stores it in the properties
        /// button's Tag, or clears the Tag and disables the button when the table is empty. An
        /// existing symbol in the Tag is reused, so settings from the properties dialog survive;
        /// otherwise GetDefaultChartSymbol supplies one.
        /// </summary>
        private IChartSymbol CreateBarChartSymbol()
        {
            int count = chartRendererBarTable.TableModel.Rows.Count;
            if (0 == count)
            {
                chartRendererBarPropertiesButton.Tag = null;
                chartRendererBarPropertiesButton.Enabled = false;
                return null;
            }
            IChartSymbol baChartSymbol = chartRendererBarPropertiesButton.Tag as IChartSymbol;
            if (baChartSymbol == null)
            {
                baChartSymbol = GetDefaultChartSymbol();
            }
            // Builds one aggregate per field for GetMaxValue: fields POP and AREA give
            // "max(POP),max(AREA),", and TrimEnd strips the trailing comma.
            string fields = "";
            for (int i = 0; i < count; i++)
            {
                string field = chartRendererBarTable.TableModel.Rows[i].Cells[1].Tag.ToString();
                fields += "max(" + field + "),";
            }
            System.Data.DataSet pDataSet = GetMaxValue(fields.TrimEnd(new char[] { ',' }));
            // MaxValue is the largest maximum across all fields, starting from 0. Maxima of 1200
            // and 35 give 1200, while all-negative maxima leave it at 0. Values are read from the
            // first row of the first table, one column per field.
            double maxValue = 0;
            for (int i = 0; i < pDataSet.Tables[0].Columns.Count; i++)
            {
                // A field with no values (no features, or all null) has a null maximum and is skipped.
                if (pDataSet.Tables[0].Rows[0][i] is DBNull)
                    continue;
                double temp = Convert.ToDouble(pDataSet.Tables[0].Rows[0][i]);
                if (maxValue < temp)
                    maxValue = temp;
            }
            baChartSymbol.MaxValue = maxValue;
            //设置chartSymbol大小
            IMarkerSymbol pMarkerSymbol = baChartSymbol as IMarkerSymbol;
            // The chart symbol is used both as IMarkerSymbol and as ISymbolArray, so it must
            // implement both; its size is reset to 30 on every rebuild.
            pMarkerSymbol.Size = 30;

            ISymbolArray pSymbolArray = baChartSymbol as ISymbolArray;
            // The array is emptied and refilled from the first-cell Tags in row order, so symbol i
            // lines up with field i in GetChartRendererBar.
            pSymbolArray.ClearSymbols();
            for (int i = 0; i < count; i++)
            {
                ISymbol symbol = chartRendererBarTable.TableModel.Rows[i].Cells[0].Tag as ISymbol;
                pSymbolArray.AddSymbol(symbol);
            }
            chartRendererBarPropertiesButton.Tag = baChartSymbol;
            chartRendererBarPropertiesButton.Enabled = true;
            return baChartSymbol;
        }


        /// <summary>
        /// Moves the field selected in the tree into a new table row, with its symbol in the first
        /// cell and its name and alias in the second, then rebuilds the chart symbol. A tree node
        /// must be selected; the add button is enabled by a selection in the tree.
        /// </summary>
        private void chartRendererBarAddButton_Click(object sender, System.EventArgs e)
        {
            TreeNode selectedNode = chartRendererBarTreeView.SelectedNode;

            XPTable.Models.Cell cell0 = new XPTable.Models.Cell();
            ISymbol symbol = selectedNode.Tag as ISymbol;
            SymbolToImage symbolPreview = new SymbolToImage();
            Bitmap thumb = symbolPreview.SymbolToBitmap(symbol, 0, 40, 16);
            cell0.Image = thumb;
            cell0.Tag = symbol;	//Store the symbol in the cell Tag

            XPTable.Models.Cell cell1 = new XPTable.Models.Cell();
            cell1.Text = chartRendererBarTreeView.SelectedNode.Text;
            cell1.Tag = chartRendererBarTreeView.SelectedNode.Name;

            XPTable.Models.Row row = new XPTable.Models.Row(new XPTable.Models.Cell[2]{cell0, cell1});
            chartRendererBarTable.TableModel.Rows.Add(row);

            // The selection moves to the next node, or to the previous one when the moved node was
            // last, before the node is removed, so the tree keeps a selected field. When it was
            // the only node, the tree empties and adding is disabled.
            if (selectedNode.NextNode != null)
            {
                chartRendererBarTreeView.SelectedNode = selectedNode.NextNode;
                selectedNode.Remove();
            }
            else if (selectedNode.TreeView.Nodes.Count == 1)
            {
                selectedNode.Remove();
                chartRendererBarAddButton.Enabled = false;
            }
            else
            {
                chartRendererBarTreeView.SelectedNode = selectedNode.PrevNode;
                selectedNode.Remove();
            }
            chartRendererBarRemoveAllButton.Enabled = true;
            CreateBarChartSymbol();
        }

        /// <summary>
        /// Moves the focused row back into the tree as a node whose Name is the field, Text the
        /// alias and Tag the symbol, so it can be added again with the same, possibly recolored,
        /// symbol. The node is appended at the end of the tree, not at its old position.
        /// </summary>
        private void chartRendererBarRemoveButton_Click(object sender, System.EventArgs e)
        {
            int rowIndex = this.chartRendererBarTable.FocusedCell.Row;
            TreeNode node = new TreeNode();
            ISymbol symbol = chartRendererBarTable.TableModel.Rows[rowIndex].Cells[0].Tag as ISymbol;
            string field = chartRendererBarTable.TableModel.Rows[rowIndex].Cells[1].Tag.ToString();
            string fieldAlias = chartRendererBarTable.TableModel.Rows[rowIndex].Cells[1].Text;
            node.Name = field;
            node.Text = fieldAlias;
            node.Tag = symbol;

            this.chartRendererBarTreeView.Nodes.Add(node);
            this.chartRendererBarTable.TableModel.Rows.RemoveAt(rowIndex);

            if (this.chartRendererBarTable.TableModel.Rows.Count == 0)
            {
                this.chartRendererBarRemoveAllButton.Enabled = false;
            }
            // With no rows left, this clears the properties button's chart symbol and disables
            // that button.
            CreateBarChartSymbol();
        }

        /// <summary>
        /// Returns every row to the tree in table order, empties the table and disables both remove
        /// buttons. The final CreateBarChartSymbol sees an empty table and clears the stored chart
        /// symbol.
        /// </summary>
        private void chartRendererBarRemoveAllButton_Click(object sender, System.EventArgs e)
        {
            for (int i = 0; i < this.chartRendererBarTable.TableModel.Rows.Count; i++)
            {
                TreeNode node = new TreeNode();
                ISymbol symbol = chartRendererBarTable.TableModel.Rows[i].Cells[0].Tag as ISymbol;
                string field = chartRendererBarTable.TableModel.Rows[i].Cells[1].Tag.ToString();
                string fieldAlias = chartRendererBarTable.TableModel.Rows[i].Cells[1].Text;
                node.Name = field;
                node.Text = fieldAlias;
                node.Tag = symbol;

                chartRendererBarTreeView.Nodes.Add(node);
            }

            chartRendererBarTable.TableModel.Rows.Clear();

            chartRendererBarRemoveAllButton.Enabled = false;
            chartRendererBarRemoveButton.Enabled = false;
            CreateBarChartSymbol();
        }

        /// <summary>
        /// Lets the user pick a new base fill symbol. The preview is redrawn whether or not the
        /// dialog returns OK; on cancel it redraws the unchanged symbol.
        /// </summary>
        private void chartRendererBarBackFillSymbolButton_Click(object sender, System.EventArgs e)
        {
            SymbolSelector ss = new SymbolSelector(chartRendererBarBackFillSymbolButton.Tag as ISymbol);
            if (DialogResult.OK == ss.ShowDialog())
            {
                chartRendererBarBackFillSymbolButton.Tag = ss.Symbol;
            }
            //显示
            SymbolToImage symbolPreview = new SymbolToImage();
            Bitmap b = symbolPreview.SymbolToBitmap(chartRendererBarBackFillSymbolButton.Tag as ISymbol, 0, chartRendererBarBackFillSymbolButton.Width - 10, chartRendererBarBackFillSymbolButton.Height - 10);
            chartRendererBarBackFillSymbolButton.Image = b;
        }

        /// <summary>
        /// Adds a user-built ramp to both colorRampImageList and pColorRamps and pads this combo
        /// box until its item count matches pColorRamps. It then selects the new last item, which
        /// recolors the bar table through SelectedIndexChanged. Only this combo box is padded here.
        /// </summary>
        private void chartRendererBarColorRampButton_Click(object sender, System.EventArgs e)
        {
            frmCreateColorRamp frm = new frmCreateColorRamp();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                colorRampImageList.Images.Add(frm.Image);
                pColorRamps.Add(frm.ColorRamp);
                while (chartRendererBarColorRampComboBox.Items.Count < pColorRamps.Count) chartRendererBarColorRampComboBox.Items.Add("");
                chartRendererBarColorRampComboBox.SelectedIndex = chartRendererBarColorRampComboBox.Items.Count - 1;
            }
        }

        /// <summary>
        /// Any selection in the field tree enables adding; moving the tree's only node disables it
        /// again.
        /// </summary>
        private void chartRendererBarTreeView_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            chartRendererBarAddButton.Enabled = true;
        }

        private void chartRendererBarTable_SelectionChanged(object sender, XPTable.Events.SelectionEventArgs e)
        {
            if (e.NewSelectedIndicies.Length == 0)
            {
                chartRendererBarRemoveButton.Enabled = false;
            }
            else
            {
                chartRendererBarRemoveButton.Enabled = true;
            }
        }

        /// <summary>
        /// Bar-page counterpart of UpdateChartRendererTable: it recolors each row's symbol in place
        /// from the ramp at the combo box's index and redraws its thumbnail. It wraps to the ramp's
        /// first color when the ramp runs out, so 4 colors over 6 rows give 1, 2, 3, 4, 1, 2.
        /// </summary>
        private void UpdateChartRendererBarTable()
        {
            int rowCount = chartRendererBarTable.TableModel.Rows.Count;
            if (rowCount == 0)
                return;
            chartRendererBarTable.BeginUpdate();
            SymbolToImage symbolPreview = new SymbolToImage();
            IColorRamp colorRamp = pColorRamps[chartRendererBarColorRampComboBox.SelectedIndex] as IColorRamp;	//color ramp from combobox  
            IEnumColors enumColors = colorRamp.Colors;
            enumColors.Reset();
            IColor color = enumColors.Next(); // colors in ramp	
            for (int i = 0; i < rowCount; i++)
            {
                XPTable.Models.Cell cell = chartRendererBarTable.TableModel.Rows[i].Cells[0];  //symbol image thumbnail
                ISymbol symbol = cell.Tag as ISymbol;	//using cell to save symbol

                IMarkerSymbol pMarkerSymbol = symbol as IMarkerSymbol;
                if (pMarkerSymbol != null)
                {
                    pMarkerSymbol.Color = color;
                }
                ILineSymbol pLineSymbol = symbol as ILineSymbol;
                if (pLineSymbol != null)
                {
                    pLineSymbol.Color = color;
                }
                IFillSymbol pFillSymbol = symbol as IFillSymbol;
                if (pFillSymbol != null)
                {
                    pFillSymbol.Color = color;
                }
                Bitmap thumbnailBitmap = symbolPreview.SymbolToBitmap(symbol, 0, 40, 16);
                cell.Image = thumbnailBitmap;

                color = enumColors.Next();
                if (color == null)
                {
                    enumColors.Reset();
                    color = enumColors.Next();
                }
            }
            chartRendererBarTable.EndUpdate();
        }

        /// <summary>
        /// Recoloring comes first because CreateBarChartSymbol copies the table's symbols into the
        /// chart symbol; the reverse order would keep the old colors until the next change.
        /// </summary>
        private void chartRendererBarColorRampComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (chartRendererBarColorRampComboBox.SelectedIndex != -1)
            {
                UpdateChartRendererBarTable();	//updates renderer symbols
                CreateBarChartSymbol();	//update symbol preview

            }
        }

        /// <summary>
        /// On OK the edited bar chart symbol replaces the Tag, where GetChartRendererBar reads it.
        /// CreateBarChartSymbol keeps reusing it but resets its MaxValue, size and symbols on each
        /// table change.
        /// </summary>
        private void chartRendererBarPropertiesButton_Click(object sender, System.EventArgs e)
        {
            frmBarChartSymbolProperties f = new frmBarChartSymbolProperties(chartRendererBarPropertiesButton.Tag as IBarChartSymbol);
            if (DialogResult.OK == f.ShowDialog())
            {
                chartRendererBarPropertiesButton.Tag = f.ChartSymbol;
            }
        }
        #endregion

        #region 堆叠图渲染

        /// <summary>
        /// Stacked chart counterpart of SetChartRendererBarControl: it shows only the stacked panel
        /// and, on the first visit, fills the field tree, table, base symbol and ramp combo box,
        /// then loads a stacked chart renderer already on the layer.
        /// </summary>
        private void SetChartRendererStackedControl()
        {
            totalLabel.Text = RenderTreeView.SelectedNode.ToolTipText;

            breaksRendererPanel.Visible = false;
            uniqueValueRendererPanel.Visible = false;
            simpleRendererPanel.Visible = false;
            dotDensityRendererPanel.Visible = false;
            chartRendererPanel.Visible = false;
            chartRendererBarPanel.Visible = false;
            chartRendererStackedPanel.Visible = true;
            if (hasSetChartRendererStackedControl == false)
            {
                InitChartRendererStackedLayerFieldTreeView();
                InitChartRendererStackedTable();
                InitChartRendererStackedBackFillSymbolButton();
                InitChartRendererStackedColorRampComboBox();
                GetLayerCurrentChartRendererStacked();

                hasSetChartRendererStackedControl = true;
            }
        }

        private void InitChartRendererStackedLayerFieldTreeView()
        {
            // Only fields of type double are offered for stacked charts.
            InitLayerFieldTreeView(chartRendererStackedTreeView, esriFieldType.esriFieldTypeDouble);
        }
        private void InitChartRendererStackedTable()
        {
            InitTable(chartRendererStackedTable);
        }
        /// <summary>
        /// The default base symbol for the stacked page is a solid blue simple fill, previewed 10
        /// pixels smaller than the button in each direction.
        /// </summary>
        private void InitChartRendererStackedBackFillSymbolButton()
        {
            ISimpleFillSymbol sfs = new SimpleFillSymbolClass();
            sfs.Style = esriSimpleFillStyle.esriSFSSolid;
            sfs.Color = ChangeVsColorToEsriColor(Color.Blue);
            chartRendererStackedBackFillSymbolButton.Tag = sfs;

            SymbolToImage symbolPreview = new SymbolToImage();
            Bitmap b = symbolPreview.SymbolToBitmap(chartRendererStackedBackFillSymbolButton.Tag as ISymbol, 0, chartRendererStackedBackFillSymbolButton.Width - 10, chartRendererStackedBackFillSymbolButton.Height - 10);
            chartRendererStackedBackFillSymbolButton.Image = b;
        }

        /// <summary>
        /// One empty item per ramp image keeps the combo index equal to the pColorRamps index;
        /// index 0 needs at least one image.
        /// </summary>
        private void InitChartRendererStackedColorRampComboBox()
        {
            for (int i = 0; i < colorRampImageList.Images.Count; i++)
            {
                chartRendererStackedColorRampComboBox.Items.Add("");
            }
            chartRendererStackedColorRampComboBox.SelectedIndex = 0;
        }

        //获取当前配色方案
        private void GetLayerCurrentChartRendererStacked()
        {
            // Loads the layer's renderer only when it is a chart renderer with a stacked chart
            // symbol; other chart symbol types are ignored here.
            IGeoFeatureLayer pGeoFeatureLayer = pLayer as IGeoFeatureLayer;
            IChartRenderer pChartRenderer = pGeoFeatureLayer.Renderer as IChartRenderer;
            if (pChartRenderer == null)
                return;
            if (pChartRenderer.ChartSymbol is IStackedChartSymbol == false)
                return;
            IRendererFields pRendererFields = pChartRenderer as IRendererFields;

            ISymbolArray pSymbolArray = pChartRenderer.ChartSymbol as ISymbolArray;
            SymbolToImage symbolPreview = new SymbolToImage();

            this.chartRenderStackedOverlapCheckBox.Checked = pChartRenderer.UseOverposter;
            // Field i from IRendererFields is paired with symbol i from the chart symbol's array,
            // and the symbol count sets how many rows are made.
            int count = pSymbolArray.SymbolCount;
            string field = "";
            string fieldAlias = "";
            // The handler is detached during the bulk insert and reattached after EndUpdate.
            this.chartRendererStackedTable.SelectionChanged -= new XPTable.Events.SelectionEventHandler(this.chartRendererStackedTable_SelectionChanged);
            this.chartRendererStackedTable.BeginUpdate();
            for (int i = 0; i < count; i++)
            {
                field = pRendererFields.get_Field(i);
                fieldAlias = pRendererFields.get_FieldAlias(i);

                ISymbol symbol = pSymbolArray.get_Symbol(i);
                Bitmap thumbnailBitmap = symbolPreview.SymbolToBitmap(symbol, 0, 40, 16);

                XPTable.Models.Cell cell0 = new XPTable.Models.Cell();
                cell0.Tag = symbol;
                cell0.Image = thumbnailBitmap;

                XPTable.Models.Cell cell1 = new XPTable.Models.Cell();
                cell1.Tag = field;
                cell1.Text = fieldAlias;

                XPTable.Models.Row row = new XPTable.Models.Row(new XPTable.Models.Cell[2] 
                    { cell0, cell1 }
                );
                this.chartRendererStackedTable.TableModel.Rows.Add(row);

                // Removes the field's tree node by its Name so each field appears in only one of
                // the two controls.
                this.chartRendererStackedTreeView.Nodes.RemoveByKey(field);
            }
            this.chartRendererStackedTable.EndUpdate();
            this.chartRendererStackedTable.SelectionChanged += new XPTable.Events.SelectionEventHandler(this.chartRendererStackedTable_SelectionChanged);

            // Later rebuilds reuse this chart symbol from the properties button's Tag.
            this.chartRendererStackedPropertiesButton.Tag = pChartRenderer.ChartSymbol;
            this.chartRendererStackedBackFillSymbolButton.Tag = pChartRenderer.BaseSymbol;
            this.chartRendererStackedBackFillSymbolButton.Image = symbolPreview.SymbolToBitmap(pChartRenderer.BaseSymbol, 0, this.chartRendererStackedBackFillSymbolButton.Width - 10, this.chartRendererStackedBackFillSymbolButton.Height - 10);

            this.chartRendererStackedRemoveAllButton.Enabled = true;
            this.chartRendererStackedPropertiesButton.Enabled = true;
        }

        /// <summary>
        /// Same assembly as GetChartRendererBar for the stacked page. It returns null for an empty
        /// table; otherwise it takes fields from the second cells in row order, the base symbol,
        /// overposter flag and chart symbol from the controls, and calls CreateLegend once all are
        /// set.
        /// </summary>
        private IFeatureRenderer GetChartRendererStacked(int chartSymbolType)
        {
            int count = chartRendererStackedTable.TableModel.Rows.Count;
            if (0 == count)
            {
                return null;
            }
            IGeoFeatureLayer pGeoFeatureLayer = pLayer as IGeoFeatureLayer;

            IChartRenderer pChartRenderer = new ChartRenderer();
            IRendererFields pRendererFields = pChartRenderer as IRendererFields;
            string field = "";
            string fieldAlias = "";
            for (int i = 0; i < count; i++)
            {
                field = chartRendererStackedTable.TableModel.Rows[i].Cells[1].Tag.ToString();
                fieldAlias = chartRendererStackedTable.TableModel.Rows[i].Cells[1].Text;
                pRendererFields.AddField(field, fieldAlias);
            }

            IChartSymbol pChartSymbol = chartRendererStackedPropertiesButton.Tag as IChartSymbol;
            ISymbol pStackedBackFillSymbol = chartRendererStackedBackFillSymbolButton.Tag as ISymbol;
            
            pChartRenderer.BaseSymbol = pStackedBackFillSymbol;

            pChartRenderer.UseOverposter = chartRenderStackedOverlapCheckBox.Checked;
            pChartRenderer.ChartSymbol = pChartSymbol;
            pChartRenderer.CreateLegend();
            return pChartRenderer as IFeatureRenderer;

        }

        /// <summary>
        /// Stacked counterpart of CreateBarChartSymbol: it reuses the Tag's chart symbol or a
        /// default one and sets MaxValue to the largest per-field maximum, never below 0. It also
        /// fixes the marker size at 30 and rebuilds the symbol array in row order.
        /// </summary>
        private IChartSymbol CreateStackedChartSymbol()
        {
            int count = chartRendererStackedTable.TableModel.Rows.Count;
            if (0 == count)
            {
                chartRendererStackedPropertiesButton.Tag = null;
                chartRendererStackedPropertiesButton.Enabled = false;
                return null;
            }
            //创建chartsymbol
            IChartSymbol pChartSymbol = chartRendererStackedPropertiesButton.Tag as IChartSymbol;
            if (pChartSymbol == null)
            {
                pChartSymbol = GetDefaultChartSymbol();
            }
            string fields = "";
            for (int i = 0; i < count; i++)
            {
                string field = chartRendererStackedTable.TableModel.Rows[i].Cells[1].Tag.ToString();
                // With fields A and B this yields "max(A),max(B)" once the trailing comma is
                // trimmed.
                fields += "max(" + field + "),";
            }
            System.Data.DataSet pDataSet = GetMaxValue(fields.TrimEnd(new char[] { ',' }));
            double maxValue = 0;
            for (int i = 0; i < pDataSet.Tables[0].Columns.Count; i++)
            {
                // A field with no values (no features, or all null) has a null maximum and is skipped.
                if (pDataSet.Tables[0].Rows[0][i] is DBNull)
                    continue;
                double temp = Convert.ToDouble(pDataSet.Tables[0].Rows[0][i]);
                if (maxValue < temp)
                    maxValue = temp;
            }
            pChartSymbol.MaxValue = maxValue;
            //设置chartSymbol大小
            IMarkerSymbol pMarkerSymbol = pChartSymbol as IMarkerSymbol;
            pMarkerSymbol.Size = 30;

            ISymbolArray pSymbolArray = pChartSymbol as ISymbolArray;
            // Clearing first keeps the array the same length as the table, so symbol i matches
            // field i in GetChartRendererStacked.
            pSymbolArray.ClearSymbols();
            for (int i = 0; i < count; i++)
            {
                ISymbol symbol = chartRendererStackedTable.TableModel.Rows[i].Cells[0].Tag as ISymbol;
                pSymbolArray.AddSymbol(symbol);
            }
            // Storing the symbol back means the next rebuild and GetChartRendererStacked both use
            // it.
            chartRendererStackedPropertiesButton.Tag = pChartSymbol;
            chartRendererStackedPropertiesButton.Enabled = true;
            return pChartSymbol;
        }
        #endregion
    }
}
