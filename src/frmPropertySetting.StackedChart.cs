/*
 * Runs the stacked-chart page of the property dialog, where fields move between a tree view of
 * available fields and a table of chosen ones. Each table row keeps its symbol in the first cell's
 * Tag and the field name in the second cell's Tag, and the tree nodes carry the same data in Tag
 * and Name. Adding, removing and clearing rows move entries across, then rebuild the chart symbol
 * through CreateStackedChartSymbol. Choosing a colour ramp recolours every row's symbol, which
 * relies on the combo box index matching an entry in pColorRamps.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.Geodatabase;

using XPTable.Models;


namespace LandMgr
{
    /// <summary>
    /// Summary description for frmPropertySetting.
    /// </summary>
    public partial class frmPropertySetting : System.Windows.Forms.Form
    {
        #region event
        /// <summary>
        /// Moves the selected tree node into the table as a symbol image plus field cell, then
        /// rebuilds the chart symbol. Assumes a node is selected and that its Tag holds an ISymbol.
        /// </summary>
        private void chartRendererStackedAddButton_Click(object sender, System.EventArgs e)
        {
            TreeNode pSelectedNode = chartRendererStackedTreeView.SelectedNode;
            Cell pCell1 = new Cell();
            ISymbol pSymbol = (pSelectedNode.Tag as ISymbol);
            RenderLib.SymbolToImage pSymToImage = new RenderLib.SymbolToImage();

            // 40 by 16 is also the preview size used when rows are recoloured in
            // UpdateChartRendererStackedTable.
            Bitmap pBitmap = pSymToImage.SymbolToBitmap(pSymbol, 0, 40, 16);

            pCell1.Image = pBitmap;
            pCell1.Tag = pSymbol;

            Cell pCell2 = new Cell();
            pCell2.Text = chartRendererStackedTreeView.SelectedNode.Text;
            // Text holds the alias and Tag the field name, and the remove handlers read both back
            // from this cell.
            pCell2.Tag = chartRendererStackedTreeView.SelectedNode.Name;

            Row pRow = new Row(new Cell[] { pCell1,pCell2 });
            chartRendererStackedTable.TableModel.Rows.Add(pRow);  

            // The selection moves before the node is removed so that the tree keeps a selection:
            // the next sibling is preferred, then the previous one. If the node was the only one,
            // nothing is left to add, so Add is disabled.
            if(pSelectedNode.NextNode != null)
            {
                chartRendererStackedTreeView.SelectedNode = pSelectedNode.NextNode;
                pSelectedNode.Remove();
            }
            else
            {
                if(pSelectedNode.TreeView.Nodes.Count == 1)
                {
                    pSelectedNode.Remove();
                    chartRendererStackedAddButton.Enabled = false;
                }
                else
                {
                    chartRendererStackedTreeView.SelectedNode = pSelectedNode.PrevNode;
                    pSelectedNode.Remove();
                }
            }
            chartRendererStackedRemoveAllButton.Enabled = true; 

            this.CreateStackedChartSymbol();
        }

        /// <summary>
        /// Reverses the add by rebuilding a tree node from the focused row's cells. The node is
        /// appended at the end of the tree, so its original position is not restored.
        /// </summary>
        private void chartRendererStackedRemoveButton_Click(object sender, System.EventArgs e)
        {
            // The focused cell's row is used as the index, and the Remove button is only enabled
            // while the table reports a selection.
            int iRow = chartRendererStackedTable.FocusedCell.Row;
            TreeNode pNode = new TreeNode();

            ISymbol pSymbol = chartRendererStackedTable.TableModel.Rows[iRow].Cells[0].Tag as ISymbol;
            string sField = (chartRendererStackedTable.TableModel.Rows[iRow].Cells[1].Tag).ToString();
            string sFieldAlias = chartRendererStackedTable.TableModel.Rows[iRow].Cells[1].Text;

            pNode.Name = sField;
            pNode.Text = sFieldAlias;
            pNode.Tag = pSymbol;  

            chartRendererStackedTreeView.Nodes.Add(pNode);

            // Emptying the table disables Remove All, while the Remove button state is left to
            // SelectionChanged.
            chartRendererStackedTable.TableModel.Rows.RemoveAt(iRow);
            if (chartRendererStackedTable.TableModel.Rows.Count == 0)
            {
                chartRendererStackedRemoveAllButton.Enabled = false;
            }

            this.CreateStackedChartSymbol();
        }

        /// <summary>
        /// Returns every row to the tree in table order, then clears the table and disables both
        /// removal buttons.
        /// </summary>
        private void chartRendererStackedRemoveAllButton_Click(object sender, System.EventArgs e)
        {
            for (int i = 0; i < chartRendererStackedTable.TableModel.Rows.Count; i++)
            {
                TreeNode pNode = new TreeNode();

                ISymbol pSymbol = chartRendererStackedTable.TableModel.Rows[i].Cells[0].Tag as ISymbol;
                string sField = (chartRendererStackedTable.TableModel.Rows[i].Cells[1].Tag).ToString();
                string sFieldAlias = chartRendererStackedTable.TableModel.Rows[i].Cells[1].Text;

                pNode.Name = sField;
                pNode.Text = sFieldAlias;
                pNode.Tag = pSymbol;
                chartRendererStackedTreeView.Nodes.Add(pNode);
            }
            chartRendererStackedTable.TableModel.Rows.Clear();
            chartRendererStackedRemoveAllButton.Enabled = false;
            chartRendererStackedRemoveButton.Enabled = false;

            this.CreateStackedChartSymbol();
        }

        /// <summary>
        /// The button's Tag keeps the current background symbol. On cancel, the old symbol is still
        /// redrawn onto the button, shrunk by 10 pixels each way to fit inside it.
        /// </summary>
        private void chartRendererStackedBackFillSymbolButton_Click(object sender, System.EventArgs e)
        {
            SymbolSelector symbolSelector = new SymbolSelector(this.chartRendererStackedBackFillSymbolButton.Tag as ISymbol);
            if (DialogResult.OK == symbolSelector.ShowDialog())
            {
                this.chartRendererStackedBackFillSymbolButton.Tag = symbolSelector.Symbol;
            }

            RenderLib.SymbolToImage pSymToImage = new RenderLib.SymbolToImage();
            Bitmap pBitmap = pSymToImage.SymbolToBitmap(this.chartRendererStackedBackFillSymbolButton.Tag as ISymbol, 0, chartRendererStackedBackFillSymbolButton.Width - 10, chartRendererStackedBackFillSymbolButton.Height - 10);
            chartRendererStackedBackFillSymbolButton.Image = pBitmap;
        }

        /// <summary>
        /// Adds the new ramp to both shared lists and pads the combo box with blank items until its
        /// count equals pColorRamps. It then selects the last item, which recolours the rows
        /// through SelectedIndexChanged.
        /// </summary>
        private void chartRendererStackedColorRampButton_Click(object sender, System.EventArgs e)
        {
            frmCreateColorRamp dlg = new frmCreateColorRamp();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                this.colorRampImageList.Images.Add(dlg.Image);
                this.pColorRamps.Add(dlg.ColorRamp);
                while (this.chartRendererStackedColorRampComboBox.Items.Count < this.pColorRamps.Count) this.chartRendererStackedColorRampComboBox.Items.Add("");
                this.chartRendererStackedColorRampComboBox.SelectedIndex = this.chartRendererStackedColorRampComboBox.Items.Count - 1;
            }
        }

        /// <summary>
        /// Any selection in the tree enables Add.
        /// </summary>
        private void chartRendererStackedTreeView_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            this.chartRendererStackedAddButton.Enabled = true;
        }

        /// <summary>
        /// Enables Remove only while the table has at least one selected row.
        /// </summary>
        private void chartRendererStackedTable_SelectionChanged(object sender, XPTable.Events.SelectionEventArgs e)
        {
            if (e.NewSelectedIndicies.Length == 0)
            {
                this.chartRendererStackedRemoveButton.Enabled = false;
            }
            else
            {
                this.chartRendererStackedRemoveButton.Enabled = true;
            }
        }

        /// <summary>
        /// Gives each row's symbol the next colour of the selected ramp, restarting the ramp when
        /// it runs out; for example, 3 colours over 5 rows gives colours 1, 2, 3, 1, 2. Does
        /// nothing on an empty table. BeginUpdate and EndUpdate group the repaints.
        /// </summary>
        private void UpdateChartRendererStackedTable()
        {
            int iRowCount = chartRendererStackedTable.TableModel.Rows.Count;
            if (iRowCount == 0)
            {
                return;
            }
            chartRendererStackedTable.BeginUpdate();

            RenderLib.SymbolToImage pSymToImage = new RenderLib.SymbolToImage();
            IColorRamp pColorRamp = this.pColorRamps[chartRendererStackedColorRampComboBox.SelectedIndex] as IColorRamp;
            IEnumColors pEnumColors = pColorRamp.Colors;
            pEnumColors.Reset();
            IColor pColor = pEnumColors.Next();
            for (int i = 0; i < iRowCount; i++)
            {
                Cell pCell = chartRendererStackedTable.TableModel.Rows[i].Cells[0];
                // The symbol is recoloured in place, so the object stored in the Tag, which
                // CreateStackedChartSymbol later reads, carries the new colour.
                ISymbol pSymbol = pCell.Tag as ISymbol;

                // A symbol can match more than one of these interfaces, and each match receives
                // the same colour.
                IMarkerSymbol pMarkerSymbol = pSymbol as IMarkerSymbol;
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

                Bitmap pBitmap = pSymToImage.SymbolToBitmap(pSymbol, 0, 40, 16);
                pCell.Image = pBitmap;

                // A null colour means the enumeration is exhausted, so Reset restarts it at the
                // first colour.
                pColor = pEnumColors.Next();
                if (pColor == null)
                {
                    pEnumColors.Reset();
                    pColor = pEnumColors.Next();
                }
            }
            chartRendererStackedTable.EndUpdate();
        }

        /// <summary>
        /// SelectedIndex is -1 when nothing is chosen, and the guard keeps it from being used as an
        /// index into pColorRamps.
        /// </summary>
        private void chartRendererStackedColorRampComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (chartRendererStackedColorRampComboBox.SelectedIndex != -1)
            {
                UpdateChartRendererStackedTable();

                this.CreateStackedChartSymbol();
            }
        }

        /// <summary>
        /// The stacked chart symbol is kept in the button's Tag and is replaced only when the
        /// dialog returns OK.
        /// </summary>
        private void chartRendererStackedPropertiesButton_Click(object sender, System.EventArgs e)
        {
            frmStackedChartSymbolProperties dlg = new frmStackedChartSymbolProperties(this.chartRendererStackedPropertiesButton.Tag as IStackedChartSymbol);
            if (DialogResult.OK == dlg.ShowDialog())
            {
                this.chartRendererStackedPropertiesButton.Tag = dlg.ChartSymbol;
            }
        }

        private void chartRendererStackedSizeButton_Click(object sender, System.EventArgs e)
        {
        }

        #endregion

    }
}
