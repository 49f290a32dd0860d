/*
 * Lets the user edit a stacked chart symbol on a private working copy, with a live preview. Load
 * copies the symbol's 3D, outline, bar width, orientation and size settings into the controls.
 * Each control handler then writes one setting back to the copy and rebuilds the preview bitmap
 * through GetChartSymbolPreViewImg. The caller reads ChartSymbol afterwards and uses DialogResult
 * to tell OK from cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Controls;

namespace LandMgr
{
    public partial class frmStackedChartSymbolProperties : Form
    {
        /// <summary>
        /// Working copy that every handler mutates; it is never the object passed to the
        /// constructor.
        /// </summary>
        private IStackedChartSymbol pChartSymbol;
        /// <summary>
        /// Returns the edited copy whether the dialog ended with OK or cancel; only DialogResult
        /// distinguishes the two.
        /// </summary>
        public IStackedChartSymbol ChartSymbol
        {
            get { return pChartSymbol; }
        }
        public frmStackedChartSymbolProperties(IStackedChartSymbol pChartSymbol)
        {
            InitializeComponent();
            // A null argument starts from a default stacked chart symbol; otherwise an ObjectCopy
            // duplicate is edited, so the caller's symbol stays untouched.
            if (pChartSymbol == null)
            {
                this.pChartSymbol = new StackedChartSymbolClass();
            }
            else
            {
                IObjectCopy objCopy = new ObjectCopyClass();
                this.pChartSymbol = objCopy.Copy(pChartSymbol) as IStackedChartSymbol;
            }
        }

        /// <summary>
        /// Setting a checkbox or spinner here raises its handler whenever the value actually
        /// changes, so some settings are written back to the copy and the preview is redrawn during
        /// loading.
        /// </summary>
        private void frmStackedChartSymbolProperties_Load(object sender, EventArgs e)
        {
            previewPictureBox.Image = GetChartSymbolPreViewImg(pChartSymbol as IChartSymbol, previewPictureBox.Width, previewPictureBox.Height);
            I3DChartSymbol p3DSymbol = pChartSymbol as I3DChartSymbol;
            tDShowCheckBox.Checked = p3DSymbol.Display3D;
            int iMaxThickness = thicknessTrackBar.Maximum;
            // The track bar spans 0 to 32, so a larger thickness is shown as 32. Setting Value
            // does not raise Scroll, so the symbol keeps its real thickness until the user drags.
            // Convert.ToInt32 rounds half to even: 6.5 shows as 6 and 7.5 as 8.
            if (p3DSymbol.Thickness > iMaxThickness)
            {
                thicknessTrackBar.Value = thicknessTrackBar.Maximum;
            }
            else
                thicknessTrackBar.Value = Convert.ToInt32(p3DSymbol.Thickness);
            // The checkbox starts unchecked, so only a true value raises CheckedChanged, which
            // enables the three outline controls.
            outlineShowCheckBox.Checked = pChartSymbol.UseOutline;
            ILineSymbol pLineSymbol = pChartSymbol.Outline;
            outlineColorButton.Color = HelpFunction.ChangeEsriColorToVsColor(pLineSymbol.Color);
            int iMax = Convert.ToInt32(outlineNumericUpDown.Maximum);
            // Widths above the spinner maximum of 10 are shown clamped, since a NumericUpDown
            // rejects values outside its range; its handler is off meanwhile, so the symbol keeps
            // its width until the spinner is changed.
            if (pLineSymbol.Width > iMax)
            {
                outlineNumericUpDown.ValueChanged -= new EventHandler(outlineNumericUpDown_ValueChanged);
                outlineNumericUpDown.Value = outlineNumericUpDown.Maximum;
                outlineNumericUpDown.ValueChanged += new EventHandler(outlineNumericUpDown_ValueChanged);
            }
            else
            {
                // The spinner starts at 0, so any nonzero width raises ValueChanged, which writes
                // the same width back and redraws the preview.
                outlineNumericUpDown.Value = Convert.ToDecimal(pLineSymbol.Width);
            }
            // The bar width spinner tops out at 12; a wider bar is shown as 12 with its handler
            // detached, so the symbol keeps its width.
            int iWidthMax = Convert.ToInt32(widthNumericUpDown.Maximum);
            if (pChartSymbol.Width > iWidthMax)
            {
                widthNumericUpDown.ValueChanged -= new EventHandler(widthNumericUpDown_ValueChanged);
                widthNumericUpDown.Value = widthNumericUpDown.Maximum;
                widthNumericUpDown.ValueChanged += new EventHandler(widthNumericUpDown_ValueChanged);
            }
            else
            {
                widthNumericUpDown.Value = Convert.ToDecimal(pChartSymbol.Width);
            }
            // Both buttons sit in one group box, so checking the column button unchecks the bar
            // button and raises barRadioButton_CheckedChanged; the two lines always agree with
            // VerticalBar.
            barRadioButton.Checked = !pChartSymbol.VerticalBar;
            columnRadioButton.Checked = pChartSymbol.VerticalBar;
            IMarkerSymbol pMarkerSymbol =pChartSymbol as IMarkerSymbol;
            int iSizeMax = Convert.ToInt32(sizeNumericUpDown.Maximum);
            // The size spinner runs from 1 to 200; a size above 200 is shown as 200, and the
            // symbol keeps its size until the spinner is changed.
            if (pMarkerSymbol.Size > iSizeMax)
            {
                sizeNumericUpDown.ValueChanged -= new EventHandler(sizeNumericUpDown_ValueChanged);
                sizeNumericUpDown.Value = sizeNumericUpDown.Maximum;
                sizeNumericUpDown.ValueChanged += new EventHandler(sizeNumericUpDown_ValueChanged);
            }
            else
            {
                sizeNumericUpDown.Value = Convert.ToDecimal(pMarkerSymbol.Size);
            }
        }

        /// <summary>
        /// Draws a full-scale sample on a further copy, so setting MaxValue and the slot values
        /// never reaches the edited symbol. Each of the SymbolCount slots gets 100 against a
        /// MaxValue of 100, so every segment is drawn at full length. With zero slots the loop is
        /// skipped. The caller owns the returned Bitmap.
        /// </summary>
        private Bitmap GetChartSymbolPreViewImg(IChartSymbol chartSymbol, int width, int height)
        {
            IObjectCopy objCopy = new ObjectCopyClass();
            IChartSymbol pChartSymbol = objCopy.Copy(chartSymbol) as IChartSymbol;
            pChartSymbol.MaxValue = 100;
            ISymbolArray pSymbolArray = pChartSymbol as ISymbolArray;
            for (int i = 0; i < pSymbolArray.SymbolCount; i++)
            {
                pChartSymbol.set_Value(i, 100);
            }
            RenderLib.SymbolToImage pSymbolToImage = new RenderLib.SymbolToImage();
            return pSymbolToImage.SymbolToBitmap(pChartSymbol as ISymbol, 0, width, height);
        }

        private void ThicknessTrackBar_Scroll(object sender, EventArgs e)
        {
            // Ignores the drag while 3D display is off; the track bar is disabled in that state
            // anyway.
            if (!tDShowCheckBox.Checked)
            {
                return;
            }
            I3DChartSymbol p3DSymbol = pChartSymbol as I3DChartSymbol;
            p3DSymbol.Thickness = thicknessTrackBar.Value;
            // Disposes the old bitmap before replacing it, so each redraw releases the previous
            // image's GDI resources.
            if (previewPictureBox.Image != null) previewPictureBox.Image.Dispose();
            previewPictureBox.Image = GetChartSymbolPreViewImg(pChartSymbol as IChartSymbol, previewPictureBox.Width, previewPictureBox.Height);
        }

        /// <summary>
        /// Enabling the track bar does not copy its value into Thickness; that happens only on the
        /// next Scroll.
        /// </summary>
        private void tDShowCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            I3DChartSymbol p3DSymbol = pChartSymbol as I3DChartSymbol;
            if (!tDShowCheckBox.Checked)
            {
                thicknessTrackBar.Enabled = false;
                p3DSymbol.Display3D = false;
            }
            else
            {
                thicknessTrackBar.Enabled = true;
                p3DSymbol.Display3D = true;
            }
            if (previewPictureBox.Image != null) previewPictureBox.Image.Dispose();
            previewPictureBox.Image = GetChartSymbolPreViewImg(pChartSymbol as IChartSymbol, previewPictureBox.Width, previewPictureBox.Height);
        }

        /// <summary>
        /// Opens the symbol selector on the current outline and adopts the chosen line only when
        /// the user confirms with OK.
        /// </summary>
        private void outlineLineButton_Click(object sender, EventArgs e)
        {
            ILineSymbol pLineSymbol=pChartSymbol.Outline;
            SymbolSelector ss = new SymbolSelector(pLineSymbol as ISymbol);
            if (DialogResult.OK == ss.ShowDialog())
            {
                ILineSymbol pSelectedLineSymbol=ss.Symbol as ILineSymbol;
                int iMax = Convert.ToInt32(outlineNumericUpDown.Maximum);
                // Unlike Load, this clamps the chosen symbol itself: a width of 14 becomes 10 on
                // both the line and the spinner.
                if (pSelectedLineSymbol.Width > iMax)
                {
                    pSelectedLineSymbol.Width = iMax;
                    // Changing the spinner raises ValueChanged, which writes the width into the
                    // old outline before the next assignment replaces it with the selected line.
                    outlineNumericUpDown.Value = outlineNumericUpDown.Maximum;
                }
                else
                {
                    outlineNumericUpDown.Value = Convert.ToDecimal(pSelectedLineSymbol.Width);
                }
                pChartSymbol.Outline = pSelectedLineSymbol;
                if (previewPictureBox.Image != null) previewPictureBox.Image.Dispose();
                previewPictureBox.Image = GetChartSymbolPreViewImg(pChartSymbol as IChartSymbol, previewPictureBox.Width, previewPictureBox.Height);
                // The colour button is refreshed from the newly assigned outline so it matches the
                // chosen line.
                outlineColorButton.Color = HelpFunction.ChangeEsriColorToVsColor(pChartSymbol.Outline.Color);
            }

        }

        /// <summary>
        /// Reads the outline, sets its width from the spinner and assigns it back, then rebuilds
        /// the preview.
        /// </summary>
        private void outlineNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            ILineSymbol pLineSymbol = pChartSymbol.Outline;
            pLineSymbol.Width = Convert.ToDouble(outlineNumericUpDown.Value);
            pChartSymbol.Outline = pLineSymbol;
            if (previewPictureBox.Image != null) previewPictureBox.Image.Dispose();
            previewPictureBox.Image = GetChartSymbolPreViewImg(pChartSymbol as IChartSymbol, previewPictureBox.Width, previewPictureBox.Height);
        }

        private void outlineColorButton_ColorChanged(object sender, RenderLib.ColorChangeEventArgs e)
        {
            ILineSymbol pLineSymbol = pChartSymbol.Outline;
            // Converts the button's colour into an ESRI colour through HelpFunction before storing
            // it on the outline.
            pLineSymbol.Color =HelpFunction.ChangeVsColorToEsriColor(outlineColorButton.Color);
            pChartSymbol.Outline = pLineSymbol;
            if (previewPictureBox.Image != null) previewPictureBox.Image.Dispose();
            previewPictureBox.Image = GetChartSymbolPreViewImg(pChartSymbol as IChartSymbol, previewPictureBox.Width, previewPictureBox.Height);
        }

        private void outlineShowCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Turning the outline off disables every outline control and clears UseOutline;
            // turning it on reverses both.
            if (!outlineShowCheckBox.Checked)
            {
                outlineNumericUpDown.Enabled = false;
                outlineLineButton.Enabled = false;
                outlineColorButton.Enabled = false;
                pChartSymbol.UseOutline = false;
            }
            else
            {
                outlineNumericUpDown.Enabled = true;
                outlineLineButton.Enabled = true;
                outlineColorButton.Enabled = true;
                pChartSymbol.UseOutline = true;
            }
            if (previewPictureBox.Image != null) previewPictureBox.Image.Dispose();
            previewPictureBox.Image = GetChartSymbolPreViewImg(pChartSymbol as IChartSymbol, previewPictureBox.Width, previewPictureBox.Height);

        }

        private void widthNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            // The spinner's 0 to 12 range limits the bar width the user can set here.
            pChartSymbol.Width = Convert.ToDouble(widthNumericUpDown.Value);
            if (previewPictureBox.Image != null) previewPictureBox.Image.Dispose();
            previewPictureBox.Image = GetChartSymbolPreViewImg(pChartSymbol as IChartSymbol, previewPictureBox.Width, previewPictureBox.Height);

        }

        private void sizeNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Size is set through IMarkerSymbol; the spinner's range keeps it between 1 and 200.
            IMarkerSymbol pMarkerSymbol = pChartSymbol as IMarkerSymbol;
            pMarkerSymbol.Size = Convert.ToDouble(sizeNumericUpDown.Value);
            if (previewPictureBox.Image != null) previewPictureBox.Image.Dispose();
            previewPictureBox.Image = GetChartSymbolPreViewImg(pChartSymbol as IChartSymbol, previewPictureBox.Width, previewPictureBox.Height);
        }

        private void barRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // This is the only orientation handler: checking the column button unchecks this one,
            // so one handler covers both directions.
            pChartSymbol.VerticalBar = !barRadioButton.Checked;
            if (previewPictureBox.Image != null) previewPictureBox.Image.Dispose();
            previewPictureBox.Image = GetChartSymbolPreViewImg(pChartSymbol as IChartSymbol, previewPictureBox.Width, previewPictureBox.Height);
        }

        private void OKButton_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modally shown form closes it with OK.
            this.DialogResult = DialogResult.OK;
        }

        private void exitButton_Click(object sender, EventArgs e)
        {
            // Closing a modally shown form this way leaves its DialogResult as Cancel.
            this.Close();
        }
    }
}
