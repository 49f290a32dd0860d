// A plain stand-in for ArcGIS Engine (ESRI.ArcGIS.Controls): the table of contents, a plain WinForms
// control (not an ActiveX host) holding an owner-drawn list. Buddied to a map control, it lists the map,
// its layers (through group layers, with visibility check boxes) and their legend classes, follows the
// map's changes, and reports with HitTest what lies under a point.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Display;

namespace ESRI.ArcGIS.Controls
{
    /// <summary>
    /// Update rebuilds a flat list of Row records (map, layers, legend headings, legend classes)
    /// from the buddy map, and the ListBox only mirrors their texts; drawing, hit testing, check
    /// boxes and label editing index rows by list position, so both must stay in step.
    /// </summary>
    public class AxTOCControl : Control, ISupportInitialize
    {
        private const int RowHeight = 20;
        private const int Indent = 16;

        private class Row
        {
            internal int Level;
            internal esriTOCControlItem Item;
            internal ILayer Layer;
            internal int GroupIndex = -1;
            internal int ClassIndex = -1;
            internal string Text;
            internal ISymbol Symbol;
        }

        private readonly ListBox list = new ListBox();
        private readonly TextBox editBox = new TextBox();
        private readonly List<Row> rows = new List<Row>();
        private AxMapControl buddy;
        private int selectedRow = -1;
        private Row editedRow;

        public AxTOCControl()
        {
            list.Dock = DockStyle.Fill;
            list.DrawMode = DrawMode.OwnerDrawFixed;
            list.ItemHeight = RowHeight;
            list.IntegralHeight = false;
            list.SelectionMode = SelectionMode.None;
            list.BorderStyle = BorderStyle.None;
            list.DrawItem += DrawRow;
            list.MouseDown += ListMouseDown;
            list.MouseUp += ListMouseUp;
            editBox.Visible = false;
            editBox.KeyDown += EditKeyDown;
            editBox.Leave += delegate { EndLabelEdit(true); };
            Controls.Add(editBox);
            Controls.Add(list);
        }

        /// <summary>
        /// The state is only stored and never read, whereas an AxHost restores its ActiveX control
        /// from it.
        /// </summary>
        public AxHost.State OcxState { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public new event ITOCControlEvents_Ax_OnMouseDownEventHandler OnMouseDown;

        public new event ITOCControlEvents_Ax_OnMouseUpEventHandler OnMouseUp;

        public event ITOCControlEvents_Ax_OnBeginLabelEditEventHandler OnBeginLabelEdit;

        public void SetBuddyControl(object pBuddyControl)
        {
            if (buddy != null)
            {
                buddy.ViewChanged -= BuddyViewChanged;
            }
            // Only an AxMapControl is taken; a page layout, scene or globe control, which the real
            // TOCControl accepts as buddy, leaves no buddy here and an empty list.
            buddy = pBuddyControl as AxMapControl;
            if (buddy != null)
            {
                buddy.ViewChanged += BuddyViewChanged;
            }
            Update();
        }

        /// <summary>Lists the buddy's map again.</summary>
        public new void Update()
        {
            rows.Clear();
            IMap map = buddy == null ? null : buddy.Map;
            if (map != null)
            {
                // The map row always reads Layers here, while the real TOCControl shows the map's
                // own name.
                rows.Add(new Row { Level = 0, Item = esriTOCControlItem.esriTOCControlItemMap, Text = "Layers" });
                for (int i = 0; i < map.LayerCount; i++)
                {
                    AddLayerRows(map.get_Layer(i), 1);
                }
            }
            int top = list.TopIndex;
            list.BeginUpdate();
            list.Items.Clear();
            foreach (Row row in rows)
            {
                list.Items.Add(row.Text);
            }
            list.EndUpdate();
            if (top < list.Items.Count)
            {
                list.TopIndex = top;
            }
            if (selectedRow >= rows.Count)
            {
                selectedRow = -1;
            }
            list.Invalidate();
        }

        /// <summary>
        /// Every layer is listed with all its children and legend classes; unlike the real
        /// TOCControl, rows cannot be collapsed.
        /// </summary>
        private void AddLayerRows(ILayer layer, int level)
        {
            rows.Add(new Row { Level = level, Item = esriTOCControlItem.esriTOCControlItemLayer, Layer = layer, Text = layer.Name ?? "" });
            ICompositeLayer composite = layer as ICompositeLayer;
            ILegendInfo legend = layer as ILegendInfo;
            if (composite != null)
            {
                for (int i = 0; i < composite.Count; i++)
                {
                    AddLayerRows(composite.get_Layer(i), level + 1);
                }
            }
            else if (legend != null)
            {
                for (int g = 0; g < legend.LegendGroupCount; g++)
                {
                    ILegendGroup group = legend.get_LegendGroup(g);
                    if (!group.Visible)
                    {
                        continue;
                    }
                    if (!string.IsNullOrEmpty(group.Heading))
                    {
                        rows.Add(new Row { Level = level + 1, Item = esriTOCControlItem.esriTOCControlItemHeading, Layer = layer, GroupIndex = g, Text = group.Heading });
                    }
                    for (int c = 0; c < group.ClassCount; c++)
                    {
                        ILegendClass legendClass = group.get_Class(c);
                        rows.Add(new Row
                        {
                            Level = level + 1,
                            Item = esriTOCControlItem.esriTOCControlItemLegendClass,
                            Layer = layer,
                            GroupIndex = g,
                            ClassIndex = c,
                            Text = legendClass.Label ?? "",
                            Symbol = legendClass.Symbol
                        });
                    }
                }
            }
        }

        private void BuddyViewChanged(object sender, EventArgs e)
        {
            Update();
        }

        /// <summary>What lies under the point: the map, a layer, a legend heading or a legend class
        /// (then its legend group in Unk and the class index, a boxed int, in Data).</summary>
        public void HitTest(int x, int y, ref esriTOCControlItem ItemType, ref IBasicMap BasicMap, ref ILayer Layer, ref object Unk, ref object Data)
        {
            ItemType = esriTOCControlItem.esriTOCControlItemNone;
            BasicMap = null;
            Layer = null;
            Unk = null;
            Data = null;
            int index = RowAt(x, y);
            if (index < 0)
            {
                return;
            }
            Row row = rows[index];
            ItemType = row.Item;
            BasicMap = buddy.Map as IBasicMap;
            Layer = row.Layer;
            if (row.GroupIndex >= 0)
            {
                Unk = ((ILegendInfo)row.Layer).get_LegendGroup(row.GroupIndex);
            }
            if (row.ClassIndex >= 0)
            {
                Data = row.ClassIndex;
            }
        }

        private int RowAt(int x, int y)
        {
            int index = list.IndexFromPoint(x, y);
            return index >= 0 && index < rows.Count ? index : -1;
        }

        private static int ButtonNumber(MouseButtons button)
        {
            switch (button)
            {
                case MouseButtons.Left: return 1;
                case MouseButtons.Right: return 2;
                case MouseButtons.Middle: return 4;
                default: return 0;
            }
        }

        private Rectangle CheckBoxBounds(int index)
        {
            Rectangle bounds = list.GetItemRectangle(index);
            return new Rectangle(bounds.Left + rows[index].Level * Indent + 2, bounds.Top + (RowHeight - 13) / 2, 13, 13);
        }

        private void ListMouseDown(object sender, MouseEventArgs e)
        {
            EndLabelEdit(true);
            int index = RowAt(e.X, e.Y);
            bool wasSelected = index >= 0 && index == selectedRow;
            if (OnMouseDown != null)
            {
                OnMouseDown(this, new ITOCControlEvents_OnMouseDownEvent { button = ButtonNumber(e.Button), x = e.X, y = e.Y });
            }
            if (index < 0 || index >= rows.Count || e.Button != MouseButtons.Left)
            {
                return;
            }
            Row row = rows[index];
            if (row.Item == esriTOCControlItem.esriTOCControlItemLayer && CheckBoxBounds(index).Contains(e.Location))
            {
                row.Layer.Visible = !row.Layer.Visible;
                buddy.ActiveView.Refresh();
                return;
            }
            selectedRow = index;
            list.Invalidate();
            if (wasSelected && row.Item == esriTOCControlItem.esriTOCControlItemLayer)
            {
                BeginLabelEdit(index);
            }
        }

        private void ListMouseUp(object sender, MouseEventArgs e)
        {
            if (OnMouseUp != null)
            {
                OnMouseUp(this, new ITOCControlEvents_OnMouseUpEvent { button = ButtonNumber(e.Button), x = e.X, y = e.Y });
            }
        }

        // Label editing: a second click on a selected layer; the handler of OnBeginLabelEdit may forbid it.

        private void BeginLabelEdit(int index)
        {
            ITOCControlEvents_OnBeginLabelEditEvent args = new ITOCControlEvents_OnBeginLabelEditEvent { canEdit = true };
            if (OnBeginLabelEdit != null)
            {
                OnBeginLabelEdit(this, args);
            }
            if (!args.canEdit)
            {
                return;
            }
            editedRow = rows[index];
            Rectangle bounds = list.GetItemRectangle(index);
            int left = CheckBoxBounds(index).Right + 4;
            editBox.Bounds = new Rectangle(left, bounds.Top, Math.Max(bounds.Right - left, 20), RowHeight);
            editBox.Text = editedRow.Text;
            editBox.Visible = true;
            editBox.BringToFront();
            editBox.Focus();
            editBox.SelectAll();
        }

        private void EditKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                EndLabelEdit(true);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                EndLabelEdit(false);
            }
        }

        private void EndLabelEdit(bool keep)
        {
            if (editedRow == null)
            {
                return;
            }
            Row row = editedRow;
            editedRow = null;
            editBox.Visible = false;
            // The new name goes straight to the layer: there is no OnEndLabelEdit event as in the
            // real control, so no handler can reject or alter it, and an empty text keeps the old
            // name.
            if (keep && editBox.Text.Length > 0)
            {
                row.Layer.Name = editBox.Text;
            }
            Update();
        }

        // Drawing

        private void DrawRow(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0 || e.Index >= rows.Count)
            {
                return;
            }
            Row row = rows[e.Index];
            Graphics g = e.Graphics;
            bool selected = e.Index == selectedRow;
            using (Brush back = new SolidBrush(selected ? SystemColors.Highlight : list.BackColor))
            {
                g.FillRectangle(back, e.Bounds);
            }
            int x = e.Bounds.Left + row.Level * Indent + 2;
            if (row.Item == esriTOCControlItem.esriTOCControlItemLayer)
            {
                ControlPaint.DrawCheckBox(g, CheckBoxBounds(e.Index), row.Layer.Visible ? ButtonState.Checked : ButtonState.Normal);
                x += 17;
            }
            else if (row.Item == esriTOCControlItem.esriTOCControlItemLegendClass)
            {
                SymbolPainter.DrawSwatch(g, new Rectangle(x, e.Bounds.Top + 4, 22, RowHeight - 8), row.Symbol);
                x += 26;
            }
            TextRenderer.DrawText(g, row.Text, list.Font, new System.Drawing.Point(x, e.Bounds.Top + 3),
                selected ? SystemColors.HighlightText : list.ForeColor);
        }
    }
}
