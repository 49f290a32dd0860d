// A small replacement for XPTable (XPTable.Models: columns, rows, cells, the table model and its
// selection), written from LandMgr's calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace XPTable.Models
{
    public enum SelectionStyle
    {
        ListView,
        Grid
    }

    public abstract class Column
    {
        public string Text { get; set; } = "";

        public int Width { get; set; } = 75;

        public bool Editable { get; set; } = true;

        public bool Selectable { get; set; } = true;

        // Draws what a cell of this column kind shows: text columns its Text, number and date
        // columns its Data (its Text when Data is null), image columns its Image.
        internal virtual void DrawCell(Graphics g, Cell cell, Rectangle bounds, Font font, Color color)
        {
            DrawText(g, cell.Text, bounds, font, color, TextFormatFlags.Left);
        }

        internal static void DrawText(Graphics g, string text, Rectangle bounds, Font font, Color color, TextFormatFlags align)
        {
            if (string.IsNullOrEmpty(text))
            {
                return;
            }
            Rectangle r = Rectangle.Inflate(bounds, -2, 0);
            TextRenderer.DrawText(g, text, font, r, color,
                align | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
        }
    }

    public class TextColumn : Column
    {
    }

    public class NumberColumn : Column
    {
        internal override void DrawCell(Graphics g, Cell cell, Rectangle bounds, Font font, Color color)
        {
            string text = cell.Data == null ? cell.Text : Convert.ToString(cell.Data);
            DrawText(g, text, bounds, font, color, TextFormatFlags.Right);
        }
    }

    public class DateTimeColumn : Column
    {
        internal override void DrawCell(Graphics g, Cell cell, Rectangle bounds, Font font, Color color)
        {
            string text;
            if (cell.Data is DateTime)
            {
                text = ((DateTime)cell.Data).ToShortDateString();
            }
            else
            {
                text = cell.Data == null ? cell.Text : Convert.ToString(cell.Data);
            }
            DrawText(g, text, bounds, font, color, TextFormatFlags.Left);
        }
    }

    public class ImageColumn : Column
    {
        internal override void DrawCell(Graphics g, Cell cell, Rectangle bounds, Font font, Color color)
        {
            Image image = cell.Image;
            if (image == null)
            {
                return;
            }
            // The image keeps its size when it fits and is scaled down to the cell otherwise.
            Rectangle r = Rectangle.Inflate(bounds, -1, -1);
            float scale = Math.Min(1f, Math.Min((float)r.Width / image.Width, (float)r.Height / image.Height));
            int w = (int)(image.Width * scale);
            int h = (int)(image.Height * scale);
            g.DrawImage(image, new Rectangle(r.X + (r.Width - w) / 2, r.Y + (r.Height - h) / 2, w, h));
        }
    }

    public class ColumnModel
    {
        public ColumnModel()
        {
            Columns = new ColumnCollection(this);
        }

        public ColumnCollection Columns { get; }

        internal event EventHandler Changed;

        internal void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    public class ColumnCollection
    {
        private readonly ColumnModel owner;
        internal readonly List<Column> Items = new List<Column>();

        internal ColumnCollection(ColumnModel owner)
        {
            this.owner = owner;
        }

        public void Add(Column column)
        {
            Items.Add(column);
            owner.OnChanged();
        }
    }

    public class Cell
    {
        private string text;
        private object data;
        private Image image;

        internal Row Row;

        public Cell()
        {
        }

        public string Text
        {
            get { return text; }
            set { text = value; Row?.OnChanged(); }
        }

        public object Data
        {
            get { return data; }
            set { data = value; Row?.OnChanged(); }
        }

        public Image Image
        {
            get { return image; }
            set { image = value; Row?.OnChanged(); }
        }

        public object Tag { get; set; }
    }

    public class CellCollection
    {
        private readonly Row owner;
        internal readonly List<Cell> Items = new List<Cell>();

        internal CellCollection(Row owner)
        {
            this.owner = owner;
        }

        public Cell this[int index]
        {
            get { return Items[index]; }
        }

        public void Add(Cell cell)
        {
            cell.Row = owner;
            Items.Add(cell);
            owner.OnChanged();
        }
    }

    public class Row
    {
        internal TableModel Model;

        public Row()
        {
            Cells = new CellCollection(this);
        }

        public Row(Cell[] cells) : this()
        {
            foreach (Cell cell in cells)
            {
                Cells.Add(cell);
            }
        }

        public CellCollection Cells { get; }

        public object Tag { get; set; }

        internal void OnChanged()
        {
            Model?.OnChanged();
        }
    }

    public class RowCollection
    {
        private readonly TableModel owner;
        private readonly List<Row> items = new List<Row>();

        internal RowCollection(TableModel owner)
        {
            this.owner = owner;
        }

        public int Count
        {
            get { return items.Count; }
        }

        public Row this[int index]
        {
            get { return items[index]; }
        }

        public void Add(Row row)
        {
            row.Model = owner;
            items.Add(row);
            owner.OnChanged();
        }

        public void RemoveAt(int index)
        {
            items[index].Model = null;
            items.RemoveAt(index);
            owner.RowRemoved(index);
        }

        public void Clear()
        {
            foreach (Row row in items)
            {
                row.Model = null;
            }
            items.Clear();
            owner.RowsCleared();
        }
    }

    public class Selection
    {
        private readonly TableModel owner;

        // The selected row indices, in ascending order.
        internal List<int> Indices = new List<int>();

        internal Selection(TableModel owner)
        {
            this.owner = owner;
        }

        public Row[] SelectedItems
        {
            get { return Indices.Select(i => owner.Rows[i]).ToArray(); }
        }

        // Replaces the selection; tells the model when it really changed.
        internal void Set(IEnumerable<int> rows)
        {
            List<int> next = rows.Distinct().OrderBy(i => i).ToList();
            if (next.SequenceEqual(Indices))
            {
                return;
            }
            Indices = next;
            owner.OnSelectionChanged();
        }
    }

    public class TableModel
    {
        private int rowHeight = 15;

        // The row of the focused cell, -1 when none; the Table reads and moves it.
        internal int FocusedRow = -1;

        public TableModel()
        {
            Rows = new RowCollection(this);
            Selections = new Selection(this);
        }

        public RowCollection Rows { get; }

        public Selection Selections { get; }

        public int RowHeight
        {
            get { return rowHeight; }
            set { rowHeight = value; OnChanged(); }
        }

        internal event EventHandler Changed;

        internal event EventHandler SelectionChanged;

        internal void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }

        internal void OnSelectionChanged()
        {
            SelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        // The rows after a removed one move up by one, in the selection and in the focus.
        internal void RowRemoved(int index)
        {
            FocusedRow = FocusedRow == index ? -1 : (FocusedRow > index ? FocusedRow - 1 : FocusedRow);
            OnChanged();
            Selections.Set(Selections.Indices.Where(i => i != index).Select(i => i > index ? i - 1 : i));
        }

        internal void RowsCleared()
        {
            FocusedRow = -1;
            OnChanged();
            Selections.Set(new int[0]);
        }
    }
}
