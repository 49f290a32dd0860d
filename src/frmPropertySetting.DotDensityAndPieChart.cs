/*
 * Builds ArcGIS dot-density and chart renderers for the layer property form. Each kind has a tree
 * view of available fields and an XPTable of chosen fields. Each row keeps its symbol in cell 0's
 * Tag, and the field name in cell 1's Tag with the alias as its text. The add and remove handlers
 * move entries between tree and table, then rebuild either the three dot-density preview bitmaps
 * or the chart symbol, whose MaxValue comes from a max() query over the chosen fields. Both
 * renderer builders read rows in table order, so field i is always paired with symbol i. Color
 * ramps made in a dialog are appended to the shared pColorRamps list and image list, and each
 * combo box is padded to match them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using RenderLib;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Controls;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geometry;


namespace LandMgr
{
    public partial class frmPropertySetting : Form
    {

        #region====================按量比例======================
        /// <summary>
        /// Returns null for an empty table; otherwise it always returns a renderer. Fields and
        /// marker symbols are both added in row order, so row i's field is drawn with row i's
        /// marker. If the size or value text is not a number, a message box is shown and the method
        /// goes on with the default (dot size 2, dot value 6) instead of stopping.
        /// </summary>
        private IFeatureRenderer GetDotDensityRenderer()
        {
            int RowCount = this.dotDensityRendererTable.TableModel.Rows.Count;
            if (RowCount == 0)
            {
                return null;
            }

            IGeoFeatureLayer pGeoFeatureLayer = pLayer as IGeoFeatureLayer;

            IDotDensityRenderer pDotDensityRenderer = new DotDensityRendererClass ();
            IRendererFields pRendererFields = pDotDensityRenderer as IRendererFields;
            string sField = "";
            string sFieldAlias = "";
            for (int i = 0; i < RowCount; i++)
            {
                // Cell 1's Tag must be non-null because ToString is called on it. The add handler
                // sets it from the tree node's Name, and the alias comes from the node's Text.
                sField = this.dotDensityRendererTable.TableModel.Rows[i].Cells[1].Tag.ToString();
                sFieldAlias = this.dotDensityRendererTable.TableModel.Rows[i].Cells[1].Text;

                pRendererFields.AddField(sField, sFieldAlias);
            }

            IDotDensityFillSymbol pDotDensityFillSymbol = new DotDensityFillSymbolClass();
            double Size=2;
            IColor BackgroundColor = ChangeVsColorToEsriColor(this.dotDensityRendererBackColorColorButton.Color);
            // On a failed parse Size keeps its initial 2 and focus returns to the text box. Since
            // the renderer is still built, every caller gets a renderer drawn at size 2.
            try
            {
                Size = Convert.ToDouble(this.dotDensityRendererSizeTextBox.Text);
            }
            catch
            {
                MessageBox.Show("请输入数字类型!");
                this.dotDensityRendererSizeTextBox.Focus();
            }
            // This is whatever the outline button's click handler last stored in the Tag. The cast
            // yields null if no line symbol was ever chosen.
            ILineSymbol pOutLineLineSymbol = this.dotDensityRendererOutLineButton.Tag as ILineSymbol;

            pDotDensityFillSymbol.BackgroundColor = BackgroundColor;
            pDotDensityFillSymbol.DotSize = Size;
            pDotDensityFillSymbol.FixedPlacement = this.dotDensityRendererFPCheckBox.Checked;
            pDotDensityFillSymbol.Outline = pOutLineLineSymbol;

            // The fill symbol's symbol array must hold one marker per renderer field, so this loop
            // runs over the same rows in the same order as the field loop above.
            ISymbolArray pSymbolArray = pDotDensityFillSymbol as ISymbolArray;
            for (int i = 0; i < RowCount; i++)
            {
                IMarkerSymbol pMarkerSymbol = this.dotDensityRendererTable.TableModel.Rows[i].Cells[0].Tag as IMarkerSymbol;
                pSymbolArray.AddSymbol(pMarkerSymbol as ISymbol);
            }

            pDotDensityRenderer.DotDensitySymbol = pDotDensityFillSymbol;

            double DotValue=6;
            pDotDensityFillSymbol.DotSize = Size;
            try
            {
                DotValue = Convert.ToDouble(dotDensityRendererValueTextBox.Text);
            }
            catch
            {
                MessageBox.Show("请输入数字类型!");
            }
            // DotValue is how many data units one dot stands for. For example, with 6 a feature
            // whose field value is 30 gets 5 dots.
            pDotDensityRenderer.DotValue = DotValue;


            // CreateLegend runs only after fields, symbol and dot value are all set, because the
            // legend is built from them.
            pDotDensityRenderer.ColorScheme = "Custom";
            pDotDensityRenderer.CreateLegend();


            pDotDensityRenderer.MaintainSize = this.dotDensityRendererMDCheckBox.Checked;


            return pDotDensityRenderer as IFeatureRenderer;
        }

        /// <summary>
        /// Redraws the min, mean and max 60×60 previews from a freshly built renderer, or clears
        /// all three when the table is empty. Because every call rebuilds the renderer, a
        /// non-numeric size or value text raises its message box here too.
        /// </summary>
        private void UpDateDotDensityRendererPreViewImg()
        {
            IDotDensityRenderer pDotDensityRenderer = GetDotDensityRenderer() as IDotDensityRenderer;
            if (pDotDensityRenderer == null)
            {
                this.dotDensityRendererMaxPictureBox.Image = null;
                this.dotDensityRendererMeanPictureBox.Image = null;
                this.dotDensityRendererMinPictureBox.Image = null;
            }
            else
            {
                IObjectCopy objCopy = new ObjectCopyClass();
                // The dot counts are scaled on a copy of the fill symbol, so the renderer's own
                // symbol keeps its counts.
                IDotDensityFillSymbol pDotDensityFillSymbol = objCopy.Copy(pDotDensityRenderer.DotDensitySymbol) as IDotDensityFillSymbol;

                ISymbolArray pSymbolArray = pDotDensityFillSymbol as ISymbolArray;
                int dotCount = pSymbolArray.SymbolCount;
                int[] OriDotCount = new int[dotCount];

                SymbolToImage pSymbolToImage = new SymbolToImage();
                System.Drawing.Bitmap MinImage = pSymbolToImage.SymbolToBitmap(pDotDensityFillSymbol as ISymbol, 0, 60, 60);
                this.dotDensityRendererMinPictureBox.Image = MinImage;

                for (int i = 0; i < dotCount; i++)
                {
                    // The min preview uses the original counts; this pass multiplies each by 4 for
                    // the mean preview.
                    OriDotCount[i] = pDotDensityFillSymbol.get_DotCount(i);
                    pDotDensityFillSymbol.set_DotCount(i, OriDotCount[i] * 4);
                }
                System.Drawing.Bitmap MeanImage = pSymbolToImage.SymbolToBitmap(pDotDensityFillSymbol as ISymbol, 0, 60, 60);
                this.dotDensityRendererMeanPictureBox.Image = MeanImage;

                for (int i = 0; i < dotCount; i++)
                {
                    // This re-reads the counts already scaled above, so the max preview is 16
                    // times the original. For example, 3 dots become 12 for the mean preview and
                    // 48 for the max preview.
                    OriDotCount[i] = pDotDensityFillSymbol.get_DotCount(i);
                    pDotDensityFillSymbol.set_DotCount(i, OriDotCount[i] * 4);
                }
                System.Drawing.Bitmap MaxImage = pSymbolToImage.SymbolToBitmap(pDotDensityFillSymbol as ISymbol, 0, 60, 60);
                this.dotDensityRendererMaxPictureBox.Image = MaxImage;
            }

        }

        /// <summary>
        /// Recolors every row's symbol in place from the ramp's colors, taken in order and
        /// restarting when the ramp runs out. A 3-color ramp over 5 rows gives colors 1, 2, 3, 1,
        /// 2. The Tag objects themselves change, so renderers and chart symbols built later pick up
        /// the new colors. An empty table returns before the ramp is read.
        /// </summary>
        private void UpdateRendererTableAfterColorRampChanged(XPTable.Models.Table pTable, IColorRamp pColorRamp)
        {
            int RowCount = pTable.TableModel.Rows.Count;
            if (RowCount == 0)
            {
                return;
            }
            // BeginUpdate and EndUpdate bracket the loop so the table repaints once rather than
            // once per changed thumbnail.
            pTable.BeginUpdate();
            SymbolToImage pSymbolToImage = new SymbolToImage();
            IEnumColors pEnumColors = pColorRamp.Colors;
            pEnumColors.Reset();
            // The first color is fetched before the loop, and each row then advances the
            // enumerator after using its color.
            IColor pColor = pEnumColors.Next();
            for (int i = 0; i < RowCount; i++)
            {
                XPTable.Models.Cell pCell = pTable.TableModel.Rows[i].Cells[0];
                ISymbol pSymbol = pCell.Tag as ISymbol;
                IMarkerSymbol pMarkerSymbol = pSymbol as IMarkerSymbol;
                // A symbol can be marker, line or fill, so each interface is tried. A symbol of
                // none of these kinds keeps its color but still gets a new thumbnail.
                if (pMarkerSymbol != null)
                {
                    pMarkerSymbol.Color = pColor;
                }
                ILineSymbol pLineSymbol = pSymbol as ILineSymbol;
                if (pLineSymbol != null)
                {
                    pLineSymbol.Color = pColor;
                }
                IFillSymbol pFillSymbol = pSymbol as IFillSymbol;
                if (pFillSymbol != null)
                {
                    pFillSymbol.Color = pColor;
                }
                System.Drawing.Bitmap pImage = pSymbolToImage.SymbolToBitmap(pSymbol, 0, 40, 16);
                pCell.Image = pImage;
                pColor = pEnumColors.Next();
                // A null from Next means the ramp is exhausted, so the enumerator is reset and the
                // next row starts again from the first color.
                if (pColor == null)
                {
                    pEnumColors.Reset();
                    pColor = pEnumColors.Next();
                }
            }
            pTable.EndUpdate();

        }

        private void UpDateDotDensityRendererTable()
        {
            // The combo's selected index is used directly as the index into pColorRamps. The combo
            // must never hold more items than there are ramps, and the index must not be -1.
            UpdateRendererTableAfterColorRampChanged(this.dotDensityRendererTable, pColorRamps[this.dotDensityRendererColorRampComboBox.SelectedIndex] as IColorRamp);
        }

        /// <summary>
        /// 划分按量比例专题图模块控件事件
        /// </summary>

        private void dotDensityRendererColorRampButton_Click(object sender, EventArgs e)
        {
            // On OK the new ramp and its image go to the end of the shared lists. Blank items are
            // then appended until the combo's count equals the ramp count. Selecting the last item
            // fires SelectedIndexChanged, which recolors the table and previews with the new ramp.
            frmCreateColorRamp pfrmCreateColorRamp = new frmCreateColorRamp();
            if (pfrmCreateColorRamp.ShowDialog() == DialogResult.OK)
            {
                this.colorRampImageList.Images.Add(pfrmCreateColorRamp.Image);
                this.pColorRamps.Add(pfrmCreateColorRamp.ColorRamp);
                while (this.dotDensityRendererColorRampComboBox.Items.Count < this.pColorRamps.Count) this.dotDensityRendererColorRampComboBox.Items.Add("");
                this.dotDensityRendererColorRampComboBox.SelectedIndex = this.dotDensityRendererColorRampComboBox.Items.Count - 1;
            }
        }

        private void dotDensityRendererColorRampComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An index of -1 means nothing is selected, and it cannot be used as a pColorRamps
            // index.
            if (this.dotDensityRendererColorRampComboBox.SelectedIndex != -1)
            {
                UpDateDotDensityRendererTable();
                UpDateDotDensityRendererPreViewImg();
            }
        }

        private void dotDensityRendererSizeTrackBar_Scroll(object sender, EventArgs e)
        {
        }

        private void dotDensityRendererValueTrackBar_Scroll(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Needs a selected tree node; the Add button is enabled only after a selection. The node
        /// becomes a table row with its symbol and thumbnail in cell 0 and its name and text in
        /// cell 1. The node is then removed, and a sibling is selected first so the tree keeps a
        /// selection.
        /// </summary>
        private void dotDensityRendererAddButton_Click(object sender, EventArgs e)
        {
            TreeNode pTreeNode = this.dotDensityRendererTreeView.SelectedNode;
            XPTable.Models.Cell cell0 = new XPTable.Models.Cell();
            ISymbol pSymbol = pTreeNode.Tag as ISymbol;
            SymbolToImage pSymbolToImage = new SymbolToImage();
            System.Drawing.Bitmap pImage = pSymbolToImage.SymbolToBitmap(pSymbol, 0, 40, 16);
            cell0.Image = pImage;
            cell0.Tag = pSymbol;

            XPTable.Models.Cell cell1 = new XPTable.Models.Cell();
            cell1.Text = this.dotDensityRendererTreeView.SelectedNode.Text;
            cell1.Tag = this.dotDensityRendererTreeView.SelectedNode.Name;

            XPTable.Models.Row pRow = new XPTable.Models.Row(new XPTable.Models.Cell[] { cell0, cell1 });
            this.dotDensityRendererTable.TableModel.Rows.Add(pRow);
            if (pTreeNode.NextNode != null)
            {
                this.dotDensityRendererTreeView.SelectedNode = pTreeNode.NextNode;
                pTreeNode.Remove();
            }
            else
            {
                // The node is the last sibling. If it is also the only root node, nothing is left
                // to select, so Add is disabled; otherwise the previous node is selected.
                if (pTreeNode.TreeView.Nodes.Count == 1)
                {
                    pTreeNode.Remove();
                    this.dotDensityRendererAddButton.Enabled = false;
                }
                else
                {
                    this.dotDensityRendererTreeView.SelectedNode = pTreeNode.PrevNode;
                    pTreeNode.Remove();
                }
            }
            this.dotDensityRendererRemoveAllButton.Enabled = true;
            UpDateDotDensityRendererPreViewImg();
        }

        /// <summary>
        /// Takes the row of the focused cell, not of the selection. It rebuilds a tree node from
        /// the row's Tags and text and appends it to the end of the tree, so the tree's original
        /// order is not restored.
        /// </summary>
        private void dotDensityRendererRemoveButton_Click(object sender, EventArgs e)
        {
            int focusedCellNumber = this.dotDensityRendererTable.FocusedCell.Row;
            TreeNode pTreeNode = new TreeNode();
            ISymbol pSymbol = this.dotDensityRendererTable.TableModel.Rows[focusedCellNumber].Cells[0].Tag as ISymbol;
            string symbolField = this.dotDensityRendererTable.TableModel.Rows[focusedCellNumber].Cells[1].Tag.ToString();
            string symbolFieldAlias = this.dotDensityRendererTable.TableModel.Rows[focusedCellNumber].Cells[1].Text;
            pTreeNode.Name = symbolField;
            pTreeNode.Text = symbolFieldAlias;
            pTreeNode.Tag = pSymbol;
            this.dotDensityRendererTreeView.Nodes.Add(pTreeNode);
            this.dotDensityRendererTable.TableModel.Rows.RemoveAt(focusedCellNumber);
            if (this.dotDensityRendererTable.TableModel.Rows.Count == 0)
            {
                this.dotDensityRendererRemoveAllButton.Enabled = false;
            }
            UpDateDotDensityRendererPreViewImg();
        }

        /// <summary>
        /// Every row is turned back into a tree node, in table order, before the rows are cleared.
        /// Then both removal buttons are disabled and the previews are cleared through the
        /// empty-table path.
        /// </summary>
        private void dotDensityRendererRemoveAllButton_Click(object sender, EventArgs e)
        {
            int RowCount = this.dotDensityRendererTable.TableModel.Rows.Count;
            for (int i = 0; i < RowCount; i++)
            {
                TreeNode pTreeNode = new TreeNode();
                ISymbol pSymbol = this.dotDensityRendererTable.TableModel.Rows[i].Cells[0].Tag as ISymbol;
                string symbolField = this.dotDensityRendererTable.TableModel.Rows[i].Cells[1].Tag.ToString();
                string symbolFieldAlias = this.dotDensityRendererTable.TableModel.Rows[i].Cells[1].Text;
                pTreeNode.Name = symbolField;
                pTreeNode.Text = symbolFieldAlias;
                pTreeNode.Tag = pSymbol;
                this.dotDensityRendererTreeView.Nodes.Add(pTreeNode);
            }
            this.dotDensityRendererTable.TableModel.Rows.Clear();
            this.dotDensityRendererRemoveAllButton.Enabled = false;
            this.dotDensityRendererRemoveButton.Enabled = false;
            UpDateDotDensityRendererPreViewImg();
        }

        private void dotDensityRendererTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            this.dotDensityRendererAddButton.Enabled = true;
        }

        private void dotDensityRendererOutLineButton_Click(object sender, EventArgs e)
        {
            // The selector opens with the current outline. On cancel the Tag is unchanged, but the
            // button image and previews are still redrawn from it.
            SymbolSelector pSymbolSelector = new SymbolSelector(this.dotDensityRendererOutLineButton.Tag as ISymbol);
            if (DialogResult.OK == pSymbolSelector.ShowDialog())
            {
                this.dotDensityRendererOutLineButton.Tag = pSymbolSelector.Symbol;
            }
            SymbolToImage pSymbolToImage = new SymbolToImage();
            System.Drawing.Bitmap pImage = pSymbolToImage.SymbolToBitmap(this.dotDensityRendererOutLineButton.Tag as ISymbol, 0, this.dotDensityRendererOutLineButton.Width, this.dotDensityRendererOutLineButton.Height);
            this.dotDensityRendererOutLineButton.Image = pImage;
            UpDateDotDensityRendererPreViewImg();
        }

        private void dotDensityRendererTable_SelectionChanged(object sender, XPTable.Events.SelectionEventArgs e)
        {
            // Remove is enabled only while the table has a selection, which keeps the remove
            // handler's row lookup from running on an empty table.
            if (e.NewSelectedIndicies.Length == 0)
            {
                this.dotDensityRendererRemoveButton.Enabled = false;
            }
            else
            {
                this.dotDensityRendererRemoveButton.Enabled = true;
            }
        }

        private void dotDensityRendererSizeTextBox_Leave(object sender, EventArgs e)
        {
        }

        private void dotDensityRendererSizeTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            // Only the Return key triggers the update. Reacting to every keystroke would rebuild
            // the renderer and show the "not a number" message while a value is only partly typed.
            if (e.KeyCode == Keys.Return)
            {
                UpDateDotDensityRendererPreViewImg();
                SymbolToImage pSymbolToImage = new SymbolToImage();
                // After the previews are refreshed, each row's thumbnail is redrawn at 40×16 from
                // the marker symbol held in its cell Tag.
                for (int i = 0; i < this.dotDensityRendererTable.TableModel.Rows.Count; i++)
                {
                    XPTable.Models.Cell pCell = this.dotDensityRendererTable.TableModel.Rows[i].Cells[0];
                    IMarkerSymbol pMarkerSymbol = pCell.Tag as IMarkerSymbol;
                    System.Drawing.Bitmap pImage = pSymbolToImage.SymbolToBitmap((pMarkerSymbol as ISymbol), 0, 40, 16);
                    pCell.Image = pImage;
                }
            }
        }

        private void dotDensityRendererValueTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            // Like the size box, this refreshes only on Return, so a half-typed value does not
            // raise the parse message.
            if (e.KeyCode == Keys.Return)
            {
                UpDateDotDensityRendererPreViewImg();
            }
        }

        private void dotDensityRendererBackColorColorButton_ColorChanged(object sender, RenderLib.ColorChangeEventArgs e)
        {
            // A change of background color goes straight into a rebuilt renderer and new previews.
            UpDateDotDensityRendererPreViewImg();
        }

        private void dotDensityRendererValueTextBox_Leave(object sender, EventArgs e)
        {
        }
        #endregion

        #region====================图表专题图======================
        /// <summary>
        /// 图表专题图界面
        /// </summary>
        private void SetChartRendererControl()
        {
            // The selected renderer node's tooltip is shown in the total label. Every other
            // renderer panel, including the bar and stacked chart panels, is hidden so only the
            // chart panel shows.
            this.totalLabel.Text = RenderTreeView.SelectedNode.ToolTipText;
            this.breaksRendererPanel.Visible = false;
            this.uniqueValueRendererPanel.Visible = false;
            this.simpleRendererPanel.Visible = false;
            this.dotDensityRendererPanel.Visible = false;


            this.chartRendererBarPanel.Visible = false;
            this.chartRendererStackedPanel.Visible = false;
            this.chartRendererPanel.Visible = true;
            // The panel switch runs on every call, but initialization runs once. Leaving and
            // coming back keeps the chosen rows instead of reloading them from the layer.
            if (this.hasSetChartRendererControl)
            {
                return;
            }
            InitChartRendererLayerFieldTreeView();
            InitChartRendererTable();
            InitChartRendererBackFillSymbolButton();
            InitChartRendererColorRampComboBox();
            // This must follow the tree and table setup, because it removes tree nodes by key and
            // appends rows to the initialized table.
            GetLayerCurrentChartRenderer();
            this.hasSetChartRendererControl = true;
        }

        private void InitChartRendererLayerFieldTreeView()
        {
            InitLayerFieldTreeView(chartRendererTreeView, 3);
        }

        private void InitChartRendererTable()
        {
            InitTable(chartRendererTable);
        }

        private void InitChartRendererBackFillSymbolButton()
        {
            // The default base fill is solid blue until an existing chart renderer or the selector
            // replaces it. Its thumbnail is drawn 10 pixels smaller than the button on each side.
            ISimpleFillSymbol pSimpleFillSymbol = new SimpleFillSymbolClass();
            pSimpleFillSymbol.Style = esriSimpleFillStyle.esriSFSSolid;
            pSimpleFillSymbol.Color = ChangeVsColorToEsriColor(System.Drawing.Color.Blue);
            this.chartRendererBackFillSymbolButton.Tag = pSimpleFillSymbol;
            SymbolToImage pSymbolToImage = new SymbolToImage();
            System.Drawing.Bitmap pImage = pSymbolToImage.SymbolToBitmap(this.chartRendererBackFillSymbolButton.Tag as ISymbol, 0, chartRendererBackFillSymbolButton.Width - 10, chartRendererBackFillSymbolButton.Height-10);
            this.chartRendererBackFillSymbolButton.Image = pImage;
        }

        private void InitChartRendererColorRampComboBox()
        {
            // One blank item is added per ramp image so that combo indices line up with the image
            // list and pColorRamps. Selecting index 0 needs at least one image to be present.
            for (int i = 0; i < colorRampImageList.Images.Count; i++)
            {
                this.chartRendererColorRampComboBox.Items.Add("");
            }
            this.chartRendererColorRampComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Loads the layer's current renderer only when it is a chart renderer with a pie chart
        /// symbol; in every other case the defaults stay. pLayer must be a geo feature layer,
        /// because its Renderer is read without a null check.
        /// </summary>
        private void GetLayerCurrentChartRenderer()
        {
            IGeoFeatureLayer pGeoFeatureLayer = pLayer as IGeoFeatureLayer;
            IChartRenderer pChartRenderer = pGeoFeatureLayer.Renderer as IChartRenderer;
            if (pChartRenderer == null)
            {
                return;
            }
            if (!(pChartRenderer.ChartSymbol is IPieChartSymbol))
            {
                return;
            }
            IRendererFields pRendererFields = pChartRenderer as IRendererFields;
            ISymbolArray pSymbolArray = pChartRenderer.ChartSymbol as ISymbolArray;
            SymbolToImage pSymbolToImage = new SymbolToImage();
            this.chartRenderOverlapCheckBox.Checked = pChartRenderer.UseOverposter;
            // The symbol count bounds the loop, and the same index reads the renderer's fields.
            // The renderer must therefore have at least as many fields as symbols.
            int symbolCount = pSymbolArray.SymbolCount;
            string symbolField = "";
            string symbolFieldAlias = "";
            // The selection handler is detached while rows are added in bulk and reattached after
            // EndUpdate, so it does not run for each inserted row.
            chartRendererTable.SelectionChanged -= new XPTable.Events.SelectionEventHandler(chartRendererTable_SelectionChanged);
            chartRendererTable.BeginUpdate();
            for (int i = 0; i < symbolCount; i++)
            {
                symbolField = pRendererFields.get_Field(i);
                symbolFieldAlias = pRendererFields.get_FieldAlias(i);
                ISymbol pSymbol = pSymbolArray.get_Symbol(i);
                System.Drawing.Bitmap currentImg = pSymbolToImage.SymbolToBitmap(pSymbol, 0, 40, 16);
                XPTable.Models.Cell cell0 = new XPTable.Models.Cell();
                cell0.Tag = pSymbol;
                cell0.Image = currentImg;
                XPTable.Models.Cell cell1 = new XPTable.Models.Cell();
                cell1.Tag = symbolField;
                cell1.Text = symbolFieldAlias;

                XPTable.Models.Row pRow = new XPTable.Models.Row(new XPTable.Models.Cell[] { cell0, cell1 });
                this.chartRendererTable.TableModel.Rows.Add(pRow);
                // Each loaded field is removed from the tree by key, meaning node Name equals
                // field name, so a field cannot appear both as available and as chosen.
                this.chartRendererTreeView.Nodes.RemoveByKey(symbolField);

            }
            chartRendererTable.EndUpdate();
            chartRendererTable.SelectionChanged += new XPTable.Events.SelectionEventHandler(chartRendererTable_SelectionChanged);
            // The existing chart symbol goes into the Properties button's Tag. CreateChartSymbol
            // and GetChartRenderer both read it from there, which keeps its settings.
            this.chartRendererPropertiesButton.Tag = pChartRenderer.ChartSymbol;
            this.chartRendererBackFillSymbolButton.Tag = pChartRenderer.BaseSymbol;
            this.chartRendererBackFillSymbolButton.Image = pSymbolToImage.SymbolToBitmap(pChartRenderer.BaseSymbol, 0, chartRendererBackFillSymbolButton.Width - 10, chartRendererBackFillSymbolButton.Height - 10);
            this.chartRendererRemoveAllButton.Enabled = true;
            this.chartRendererPropertiesButton.Enabled = true;

        }


        /// <summary>
        /// Returns null for an empty table. Otherwise fields come from the rows in order, the chart
        /// symbol from the Properties button's Tag as last set by CreateChartSymbol, and the base
        /// fill from the back-fill button's Tag.
        /// </summary>
        private IFeatureRenderer GetChartRenderer(int chartSymbolType)
        {

            int RowCount = this.chartRendererTable.TableModel.Rows.Count;
            if (RowCount == 0)
            {
                return null;
            }

            IGeoFeatureLayer pGeoFeatureLayer = pLayer as IGeoFeatureLayer;

            IChartRenderer pChartRenderer = new ChartRendererClass();
            IRendererFields pRendererFields = pChartRenderer as IRendererFields;
            string sField = "";
            string sFieldAlias = "";
            for (int i = 0; i < RowCount; i++)
            {
                sField = this.chartRendererTable.TableModel.Rows[i].Cells[1].Tag.ToString();
                sFieldAlias = this.chartRendererTable.TableModel.Rows[i].Cells[1].Text;

                pRendererFields.AddField(sField, sFieldAlias);
            }

            IChartSymbol pChartSymbol = chartRendererPropertiesButton.Tag as IChartSymbol;
            ISymbol pBackFillSymbol = chartRendererBackFillSymbolButton.Tag as ISymbol;


            pChartRenderer.BaseSymbol = pBackFillSymbol;
            pChartRenderer.UseOverposter = this.chartRenderOverlapCheckBox.Checked;
            // The chart symbol's own symbol array supplies one symbol per field in row order.
            // CreateChartSymbol must therefore have run after the last table change.
            pChartRenderer.ChartSymbol = pChartSymbol;

            pChartRenderer.CreateLegend();
            return pChartRenderer as IFeatureRenderer;
        }

        private int GetChartSymbolType()
        {
            int chartSymbolType = 0;
            // The three captions compared here are the ones GetDefaultChartSymbol maps to pie, bar
            // and stacked symbols. They give 1, 2 and 3 in that order, and any other caption gives
            // 0.
            if (RenderTreeView.SelectedNode.Text == "饼状专题图")
            {
                chartSymbolType = 1;
            }
            else if (RenderTreeView.SelectedNode.Text == "柱状专题图")
            {
                chartSymbolType = 2;
            }
            else if (RenderTreeView.SelectedNode.Text == "条状专题图")
            {
                chartSymbolType = 3;
            }
            return chartSymbolType;
        }

        private IChartSymbol CreateChartSymbol()
        {
            // An empty table clears and disables the Properties button, so no stale chart symbol
            // survives removal of all fields.
            int RowCount = this.chartRendererTable.TableModel.Rows.Count;
            if (RowCount == 0)
            {
                this.chartRendererPropertiesButton.Tag = null;
                this.chartRendererPropertiesButton.Enabled = false;
                return null;
            }
            // An existing symbol is reused so the properties set on it are kept. A new one is made
            // only when the Tag holds no chart symbol.
            IChartSymbol pChartSymbol = chartRendererPropertiesButton.Tag as IChartSymbol;
            if (pChartSymbol == null)
            {
                // GetDefaultChartSymbol returns null when the selected caption is not one of its
                // three, so the selected node must be a chart node before fields are added.
                pChartSymbol = GetDefaultChartSymbol();
            }
            string sField = "";
            // Builds one aggregate per field. For fields A and B the loop gives "max(A),max(B),",
            // and TrimEnd removes the trailing comma before the query.
            for (int i = 0; i < RowCount; i++)
            {
                string fieldName = this.chartRendererTable.TableModel.Rows[i].Cells[1].Tag.ToString();
                sField = sField + "max(" + fieldName + "),";
            }
            DataSet MaxValue = GetMaxValue(sField.TrimEnd(','));

            double MaxValueInLayer = 0;
            // The query returns a single row with one column per field. The largest of those
            // maxima becomes the chart's MaxValue, so maxima of 120 and 80 give 120.
            for (int i = 0; i < MaxValue.Tables[0].Columns.Count; i++)
            {
                // A field with no values (no features, or all null) has a null maximum and is skipped.
                if (MaxValue.Tables[0].Rows[0][i] is DBNull)
                {
                    continue;
                }
                double CurMaxValue = Convert.ToDouble(MaxValue.Tables[0].Rows[0][i]);
                if (MaxValueInLayer < CurMaxValue)
                {
                    MaxValueInLayer = CurMaxValue;
                }
            }

            // If every column is null, MaxValueInLayer stays at its starting 0.
            pChartSymbol.MaxValue = MaxValueInLayer;

            IMarkerSymbol pMarkerSymbol = pChartSymbol as IMarkerSymbol;
            // Every rebuild resets the chart's marker size to 30, replacing any size set earlier
            // on a reused symbol.
            pMarkerSymbol.Size = 30;
            ISymbolArray pSymbolArray = pChartSymbol as ISymbolArray;
            // The array is cleared and refilled from the rows, so its symbols always match the
            // table's current fields in order.
            pSymbolArray.ClearSymbols();
            for (int i = 0; i < RowCount; i++)
            {
                ISymbol pSymbol = this.chartRendererTable.TableModel.Rows[i].Cells[0].Tag as ISymbol;
                pSymbolArray.AddSymbol(pSymbol);
            }
            this.chartRendererPropertiesButton.Tag = pChartSymbol;
            this.chartRendererPropertiesButton.Enabled = true;
            return pChartSymbol;
        }


        /// <summary>
        /// Picks a new pie, bar or stacked chart symbol by the selected renderer node's caption,
        /// and returns null for any other caption.
        /// </summary>
        private IChartSymbol GetDefaultChartSymbol()
        {

            if (RenderTreeView.SelectedNode.Text == "饼状专题图")
            {
                IPieChartSymbol pPieChartSymbol = new PieChartSymbolClass();
                return pPieChartSymbol as IChartSymbol;

            }
            else if (RenderTreeView.SelectedNode.Text == "柱状专题图")
            {
                IBarChartSymbol pBarChartSymbol = new BarChartSymbolClass();
                return pBarChartSymbol as IChartSymbol;
            }
            else if (RenderTreeView.SelectedNode.Text == "条状专题图")
            {
                IStackedChartSymbol pStackedChartSymbol = new StackedChartSymbolClass();
                return pStackedChartSymbol as IChartSymbol;
            }
            return null;
        }

        /// <summary>
        /// 图表专题图界面事件
        /// </summary>


        private void chartRendererAddButton_Click(object sender, EventArgs e)
        {
            // Works like the dot-density add handler: the selected node becomes a row and a
            // sibling is selected before removal. Afterwards the chart symbol is rebuilt instead
            // of previews.
            TreeNode pTreeNode = this.chartRendererTreeView.SelectedNode;
            XPTable.Models.Cell cell0 = new XPTable.Models.Cell();
            ISymbol pSymbol = pTreeNode.Tag as ISymbol;
            SymbolToImage pSymbolToImage = new SymbolToImage();
            System.Drawing.Bitmap pImage = pSymbolToImage.SymbolToBitmap(pSymbol, 0, 40, 16);
            cell0.Image = pImage;
            cell0.Tag = pSymbol;

            XPTable.Models.Cell cell1 = new XPTable.Models.Cell();
            cell1.Text = this.chartRendererTreeView.SelectedNode.Text;
            cell1.Tag = this.chartRendererTreeView.SelectedNode.Name;

            XPTable.Models.Row pRow = new XPTable.Models.Row(new XPTable.Models.Cell[] { cell0, cell1 });
            this.chartRendererTable.TableModel.Rows.Add(pRow);
            if (pTreeNode.NextNode != null)
            {
                this.chartRendererTreeView.SelectedNode = pTreeNode.NextNode;
                pTreeNode.Remove();
            }
            else
            {
                if (pTreeNode.TreeView.Nodes.Count == 1)
                {
                    pTreeNode.Remove();
                    this.chartRendererAddButton.Enabled = false;
                }
                else
                {
                    this.chartRendererTreeView.SelectedNode = pTreeNode.PrevNode;
                    pTreeNode.Remove();
                }
            }
            this.chartRendererRemoveAllButton.Enabled = true;
            CreateChartSymbol();
        }

        private void chartRendererRemoveButton_Click(object sender, EventArgs e)
        {
            // The focused row goes back to the end of the tree. The chart symbol is then rebuilt,
            // which clears the Properties button if the table is now empty.
            int focusedCellNumber = this.chartRendererTable.FocusedCell.Row;
            TreeNode pTreeNode = new TreeNode();
            ISymbol pSymbol = this.chartRendererTable.TableModel.Rows[focusedCellNumber].Cells[0].Tag as ISymbol;
            string symbolField = this.chartRendererTable.TableModel.Rows[focusedCellNumber].Cells[1].Tag.ToString();
            string symbolFieldAlias = this.chartRendererTable.TableModel.Rows[focusedCellNumber].Cells[1].Text;
            pTreeNode.Name = symbolField;
            pTreeNode.Text = symbolFieldAlias;
            pTreeNode.Tag = pSymbol;
            this.chartRendererTreeView.Nodes.Add(pTreeNode);
            this.chartRendererTable.TableModel.Rows.RemoveAt(focusedCellNumber);
            if (this.chartRendererTable.TableModel.Rows.Count == 0)
            {
                this.chartRendererRemoveAllButton.Enabled = false;
            }
            CreateChartSymbol();
        }

        private void chartRendererRemoveAllButton_Click(object sender, EventArgs e)
        {
            // All rows are restored to the tree before clearing. CreateChartSymbol then sees an
            // empty table and resets the Properties button.
            int RowCount = this.chartRendererTable.TableModel.Rows.Count;
            for (int i = 0; i < RowCount; i++)
            {
                TreeNode pTreeNode = new TreeNode();
                ISymbol pSymbol = this.chartRendererTable.TableModel.Rows[i].Cells[0].Tag as ISymbol;
                string symbolField = this.chartRendererTable.TableModel.Rows[i].Cells[1].Tag.ToString();
                string symbolFieldAlias = this.chartRendererTable.TableModel.Rows[i].Cells[1].Text;
                pTreeNode.Name = symbolField;
                pTreeNode.Text = symbolFieldAlias;
                pTreeNode.Tag = pSymbol;
                this.chartRendererTreeView.Nodes.Add(pTreeNode);
            }
            this.chartRendererTable.TableModel.Rows.Clear();
            this.chartRendererRemoveAllButton.Enabled = false;
            this.chartRendererRemoveButton.Enabled = false;
            CreateChartSymbol();

        }

        private void chartRendererBackFillSymbolButton_Click(object sender, EventArgs e)
        {
            // On cancel the Tag is kept, but the button image is redrawn from it either way, 10
            // pixels smaller than the button.
            SymbolSelector pSymbolSelector = new SymbolSelector(chartRendererBackFillSymbolButton.Tag as ISymbol);
            if (DialogResult.OK == pSymbolSelector.ShowDialog())
            {
                chartRendererBackFillSymbolButton.Tag = pSymbolSelector.Symbol;
            }
            SymbolToImage pSymbolToImage = new SymbolToImage();
            System.Drawing.Bitmap pImage = pSymbolToImage.SymbolToBitmap(chartRendererBackFillSymbolButton.Tag as ISymbol, 0, chartRendererBackFillSymbolButton.Width - 10, chartRendererBackFillSymbolButton.Height - 10);
            chartRendererBackFillSymbolButton.Image = pImage;
        }

        private void chartRendererColorRampButton_Click(object sender, EventArgs e)
        {
            // Adds to the same shared pColorRamps and image list as the dot-density dialog, then
            // pads this combo with blank items to the ramp count and selects the new last item.
            frmCreateColorRamp pfrmCreateColorRamp = new frmCreateColorRamp();
            if (pfrmCreateColorRamp.ShowDialog() == DialogResult.OK)
            {
                this.colorRampImageList.Images.Add(pfrmCreateColorRamp.Image);
                this.pColorRamps.Add(pfrmCreateColorRamp.ColorRamp);
                while (this.chartRendererColorRampComboBox.Items.Count < this.pColorRamps.Count) this.chartRendererColorRampComboBox.Items.Add("");
                this.chartRendererColorRampComboBox.SelectedIndex = this.chartRendererColorRampComboBox.Items.Count - 1;
            }
        }

        #region====================饼状专题图======================
        private void ChartRenderer()
        {

        }

        private void chartRendererTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Add becomes usable only once a field node is selected, since the add handler reads
            // the selected node.
            this.chartRendererAddButton.Enabled = true;
        }

        #endregion



        #endregion

    }
}
