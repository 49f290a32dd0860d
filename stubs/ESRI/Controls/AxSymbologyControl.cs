// A plain stand-in for ArcGIS Engine (ESRI.ArcGIS.Controls): the symbology control, a plain WinForms
// control (not an ActiveX host). A .ServerStyle file can't be read here, so each style class's gallery
// holds a few plain basic symbols of that class plus the items the code adds; they are shown as a
// clickable list with simple swatches, and picking one raises OnItemSelected.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ESRI.ArcGIS.Display;

namespace ESRI.ArcGIS.Controls
{
    /// <summary>
    /// Galleries are made lazily, one per style class, on first lookup and kept until Clear; the
    /// shown class's gallery fills an owner-drawn ListBox, and selectingInCode mutes the list's
    /// change events while ShowItems or Select run, so OnItemSelected comes only from Select or a
    /// user's click, never from a refresh.
    /// </summary>
    public class AxSymbologyControl : Control, ISupportInitialize
    {
        private readonly ListBox list = new ListBox();
        private readonly Dictionary<esriSymbologyStyleClass, SymbologyStyleClass> classes = new Dictionary<esriSymbologyStyleClass, SymbologyStyleClass>();
        private esriSymbologyStyleClass styleClass = esriSymbologyStyleClass.esriStyleClassFillSymbols;
        private bool selectingInCode;

        public AxSymbologyControl()
        {
            list.Dock = DockStyle.Fill;
            list.DrawMode = DrawMode.OwnerDrawFixed;
            list.ItemHeight = 32;
            list.IntegralHeight = false;
            list.DrawItem += DrawItem;
            list.SelectedIndexChanged += ListSelectedIndexChanged;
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

        public event ISymbologyControlEvents_Ax_OnItemSelectedEventHandler OnItemSelected;

        /// <summary>The style class whose gallery is shown.</summary>
        public esriSymbologyStyleClass StyleClass
        {
            get { return styleClass; }
            set
            {
                styleClass = value;
                ShowItems();
            }
        }

        public ISymbologyStyleClass GetStyleClass(esriSymbologyStyleClass StyleClass)
        {
            return Gallery(StyleClass);
        }

        /// <summary>A .ServerStyle file can't be read here, and a missing file is no error: nothing is loaded.</summary>
        public void LoadStyleFile(string fileName)
        {
        }

        /// <summary>Empties the galleries of the items the code added; the basic symbols come back.</summary>
        public void Clear()
        {
            classes.Clear();
            ShowItems();
        }

        private SymbologyStyleClass Gallery(esriSymbologyStyleClass styleClass)
        {
            SymbologyStyleClass gallery;
            if (!classes.TryGetValue(styleClass, out gallery))
            {
                gallery = new SymbologyStyleClass(this, styleClass);
                classes[styleClass] = gallery;
            }
            return gallery;
        }

        internal void ShowItems()
        {
            selectingInCode = true;
            list.BeginUpdate();
            list.Items.Clear();
            foreach (IStyleGalleryItem item in Gallery(styleClass).Items)
            {
                list.Items.Add(item.Name ?? "");
            }
            list.EndUpdate();
            selectingInCode = false;
        }

        internal void Select(SymbologyStyleClass gallery, int index)
        {
            IStyleGalleryItem item = gallery.Items[index];
            if (gallery.StyleClass == styleClass && index < list.Items.Count)
            {
                selectingInCode = true;
                list.SelectedIndex = index;
                selectingInCode = false;
            }
            RaiseItemSelected(item);
        }

        private void RaiseItemSelected(IStyleGalleryItem item)
        {
            if (OnItemSelected != null)
            {
                OnItemSelected(this, new ISymbologyControlEvents_OnItemSelectedEvent { styleGalleryItem = item });
            }
        }

        private void ListSelectedIndexChanged(object sender, EventArgs e)
        {
            List<IStyleGalleryItem> items = Gallery(styleClass).Items;
            if (!selectingInCode && list.SelectedIndex >= 0 && list.SelectedIndex < items.Count)
            {
                RaiseItemSelected(items[list.SelectedIndex]);
            }
        }

        private void DrawItem(object sender, DrawItemEventArgs e)
        {
            List<IStyleGalleryItem> items = Gallery(styleClass).Items;
            if (e.Index < 0 || e.Index >= items.Count)
            {
                return;
            }
            e.DrawBackground();
            Rectangle swatch = new Rectangle(e.Bounds.Left + 4, e.Bounds.Top + 4, 40, e.Bounds.Height - 8);
            using (Brush white = new SolidBrush(System.Drawing.Color.White))
            {
                e.Graphics.FillRectangle(white, swatch);
            }
            SymbolPainter.DrawSwatch(e.Graphics, swatch, items[e.Index].Item);
            TextRenderer.DrawText(e.Graphics, items[e.Index].Name ?? "", e.Font, new System.Drawing.Point(swatch.Right + 8, e.Bounds.Top + 8), e.ForeColor);
            e.DrawFocusRectangle();
        }
    }

    /// <summary>One style class's gallery: its basic symbols and the items added to it.</summary>
    internal class SymbologyStyleClass : ISymbologyStyleClass
    {
        private readonly AxSymbologyControl owner;
        internal readonly List<IStyleGalleryItem> Items = new List<IStyleGalleryItem>();

        internal SymbologyStyleClass(AxSymbologyControl owner, esriSymbologyStyleClass styleClass)
        {
            this.owner = owner;
            StyleClass = styleClass;
            switch (styleClass)
            {
                case esriSymbologyStyleClass.esriStyleClassFillSymbols:
                    AddFill("Grey", Rgb(178, 178, 178));
                    AddFill("Red", Rgb(255, 0, 0));
                    AddFill("Green", Rgb(85, 255, 0));
                    AddFill("Blue", Rgb(0, 112, 255));
                    AddFill("Yellow", Rgb(255, 255, 0));
                    IColor none = Rgb(0, 0, 0);
                    none.NullColor = true;
                    AddFill("Hollow", none);
                    break;
                case esriSymbologyStyleClass.esriStyleClassLineSymbols:
                    AddLine("Black 1", Rgb(0, 0, 0), 1);
                    AddLine("Black 2", Rgb(0, 0, 0), 2);
                    AddLine("Red 1", Rgb(255, 0, 0), 1);
                    AddLine("Blue 1", Rgb(0, 112, 255), 1);
                    AddLine("Green 2", Rgb(56, 168, 0), 2);
                    break;
                case esriSymbologyStyleClass.esriStyleClassMarkerSymbols:
                    AddMarker("Black circle", Rgb(0, 0, 0));
                    AddMarker("Red circle", Rgb(255, 0, 0));
                    AddMarker("Blue circle", Rgb(0, 112, 255));
                    AddMarker("Green circle", Rgb(56, 168, 0));
                    break;
                case esriSymbologyStyleClass.esriStyleClassTextSymbols:
                    AddText("Black text", Rgb(0, 0, 0));
                    AddText("Red text", Rgb(255, 0, 0));
                    AddText("Blue text", Rgb(0, 112, 255));
                    break;
            }
        }

        public esriSymbologyStyleClass StyleClass { get; private set; }

        public void AddItem(IStyleGalleryItem item, int index)
        {
            Items.Insert(Math.Max(0, Math.Min(index, Items.Count)), item);
            if (owner.StyleClass == StyleClass)
            {
                owner.ShowItems();
            }
        }

        public void SelectItem(int index)
        {
            owner.Select(this, index);
        }

        private static IColor Rgb(int red, int green, int blue)
        {
            IRgbColor color = new RgbColorClass();
            color.Red = red;
            color.Green = green;
            color.Blue = blue;
            return color;
        }

        private void Add(string name, object symbol)
        {
            IStyleGalleryItem item = new ServerStyleGalleryItemClass();
            item.Name = name;
            item.Item = symbol;
            Items.Add(item);
        }

        private void AddFill(string name, IColor color)
        {
            ISimpleFillSymbol symbol = new SimpleFillSymbolClass();
            symbol.Color = color;
            Add(name, symbol);
        }

        private void AddLine(string name, IColor color, double width)
        {
            ISimpleLineSymbol symbol = new SimpleLineSymbolClass();
            symbol.Color = color;
            symbol.Width = width;
            Add(name, symbol);
        }

        private void AddMarker(string name, IColor color)
        {
            ISimpleMarkerSymbol symbol = new SimpleMarkerSymbolClass();
            symbol.Color = color;
            Add(name, symbol);
        }

        private void AddText(string name, IColor color)
        {
            ITextSymbol symbol = new TextSymbolClass();
            symbol.Color = color;
            symbol.Font.Size = 10;
            Add(name, symbol);
        }
    }
}
