/*
 * Edits a pie chart symbol in a dialog. The constructor makes the working symbol, and Load copies
 * its 3D, outline and direction settings into the controls. Each control's event handler then
 * writes its value back to that symbol and redraws the preview. Previews are drawn from a further
 * copy with every slice set to the same value, so the edited symbol's own slice values are never
 * touched.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.esriSystem;

namespace LandMgr
{
    /// <summary>
    /// 饼图符号属性设置：编辑符号的副本，调用者在确定后从 ChartSymbol 读取
    /// </summary>
    public partial class frmPieChartSymbolProperties : Form
    {
        /// <summary>
        /// The symbol this dialog edits. It is set once in the constructor and changed in place by
        /// every event handler below.
        /// </summary>
        private IPieChartSymbol pChartSymbol;
        public IPieChartSymbol ChartSymbol
        {
            get { return pChartSymbol; }
        }
        /// <summary>
        /// A null argument gives a new symbol with default settings instead of a copy.
        /// </summary>
        public frmPieChartSymbolProperties(IPieChartSymbol pChartSymbol)
        {
            InitializeComponent();
            if (pChartSymbol == null)
            {
                this.pChartSymbol = new PieChartSymbolClass();
            }
            else
            {
                //编辑副本，取消时不影响原符号
                IObjectCopy objCopy = new ObjectCopyClass();
                this.pChartSymbol = objCopy.Copy(pChartSymbol) as IPieChartSymbol;
            }
        }

        /// <summary>
        /// Setting a check box's Checked raises CheckedChanged only when the value changes. Setting
        /// the NumericUpDown's Value raises ValueChanged, so several of the handlers below may run
        /// during Load and write back to the symbol. The TrackBar's Scroll event is raised only by
        /// the user, not by setting Value.
        /// </summary>
        private void frmPieChartSymbolProperties_Load(object sender, EventArgs e)
        {
            previewPictureBox.Image = GetChartSymbolPreViewImg(pChartSymbol as IChartSymbol, previewPictureBox.Width, previewPictureBox.Height);
            //3D设置
            I3DChartSymbol p3DSymbol = pChartSymbol as I3DChartSymbol;
            tDShowCheckBox.Checked = p3DSymbol.Display3D;
            // The track bar runs from 0 to 32, so a thickness of 40 is shown as 32. The symbol
            // keeps 40 until the user drags the bar. Convert.ToInt32 rounds half to even, so 7.5
            // shows as 8.
            if (p3DSymbol.Thickness > thicknessTrackBar.Maximum)
            {
                thicknessTrackBar.Value = thicknessTrackBar.Maximum;
            }
            else
            {
                thicknessTrackBar.Value = Convert.ToInt32(p3DSymbol.Thickness);
            }
            //边框线设置
            outlineShowCheckBox.Checked = pChartSymbol.UseOutline;
            ILineSymbol pLineSymbol = pChartSymbol.Outline;
            outlineColorButton.Color = HelpFunction.ChangeEsriColorToVsColor(pLineSymbol.Color);
            // The outline width box allows at most 10, so a width of 12 is shown as 10. The
            // ValueChanged that this raises then writes 10 back to the symbol's outline.
            if (pLineSymbol.Width > Convert.ToDouble(outlineNumericUpDown.Maximum))
            {
                outlineNumericUpDown.Value = outlineNumericUpDown.Maximum;
            }
            else
            {
                outlineNumericUpDown.Value = Convert.ToDecimal(pLineSymbol.Width);
            }
            //方向设置
            clockwiseCheckBox.Checked = pChartSymbol.Clockwise;
        }

        /// <summary>
        /// Works on its own copy, so setting MaxValue and the slice values does not change the
        /// symbol being edited. With three slice symbols, each slice gets 100 and the pie is drawn
        /// in equal thirds.
        /// </summary>
        private Bitmap GetChartSymbolPreViewImg(IChartSymbol chartSymbol, int width, int height)
        {
            //在副本上把各值都设为最大值 100，预览时各扇区一样大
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

        /// <summary>
        /// Thickness is written only while 3D is on. While it is off, the bar is also disabled by
        /// tDShowCheckBox_CheckedChanged.
        /// </summary>
        private void ThicknessTrackBar_Scroll(object sender, EventArgs e)
        {
            if (!tDShowCheckBox.Checked)
            {
                return;
            }
            I3DChartSymbol p3DSymbol = pChartSymbol as I3DChartSymbol;
            p3DSymbol.Thickness = thicknessTrackBar.Value;
            previewPictureBox.Image = GetChartSymbolPreViewImg(pChartSymbol as IChartSymbol, previewPictureBox.Width, previewPictureBox.Height);
        }

        /// <summary>
        /// Turning 3D on only enables the bar and sets Display3D. The thickness already in the
        /// symbol stays until the user scrolls.
        /// </summary>
        private void tDShowCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            I3DChartSymbol p3DSymbol = pChartSymbol as I3DChartSymbol;
            thicknessTrackBar.Enabled = tDShowCheckBox.Checked;
            p3DSymbol.Display3D = tDShowCheckBox.Checked;
            previewPictureBox.Image = GetChartSymbolPreViewImg(pChartSymbol as IChartSymbol, previewPictureBox.Width, previewPictureBox.Height);
        }

        /// <summary>
        /// The width and colour controls follow the check box, so they can be changed only while
        /// the outline is shown.
        /// </summary>
        private void outlineShowCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            outlineNumericUpDown.Enabled = outlineShowCheckBox.Checked;
            outlineColorButton.Enabled = outlineShowCheckBox.Checked;
            pChartSymbol.UseOutline = outlineShowCheckBox.Checked;
            previewPictureBox.Image = GetChartSymbolPreViewImg(pChartSymbol as IChartSymbol, previewPictureBox.Width, previewPictureBox.Height);
        }

        /// <summary>
        /// The line is assigned back to Outline after its width changes rather than relying on the
        /// object the getter returned. The colour handler below does the same.
        /// </summary>
        private void outlineNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            ILineSymbol pLineSymbol = pChartSymbol.Outline;
            pLineSymbol.Width = Convert.ToDouble(outlineNumericUpDown.Value);
            pChartSymbol.Outline = pLineSymbol;
            previewPictureBox.Image = GetChartSymbolPreViewImg(pChartSymbol as IChartSymbol, previewPictureBox.Width, previewPictureBox.Height);
        }

        private void outlineColorButton_ColorChanged(object sender, RenderLib.ColorChangeEventArgs e)
        {
            ILineSymbol pLineSymbol = pChartSymbol.Outline;
            pLineSymbol.Color = HelpFunction.ChangeVsColorToEsriColor(outlineColorButton.Color);
            pChartSymbol.Outline = pLineSymbol;
            previewPictureBox.Image = GetChartSymbolPreViewImg(pChartSymbol as IChartSymbol, previewPictureBox.Width, previewPictureBox.Height);
        }

        private void clockwiseCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            pChartSymbol.Clockwise = clockwiseCheckBox.Checked;
            previewPictureBox.Image = GetChartSymbolPreViewImg(pChartSymbol as IChartSymbol, previewPictureBox.Width, previewPictureBox.Height);
        }

        /// <summary>
        /// Setting DialogResult on a form shown with ShowDialog also closes it, which is why no
        /// Close call is needed.
        /// </summary>
        private void OKButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Closing a modal form without a DialogResult makes ShowDialog return Cancel, so the
        /// caller can tell this apart from OK.
        /// </summary>
        private void exitButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
