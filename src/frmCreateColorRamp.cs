/*
 * Windows Forms dialog where the user picks start and end colours in HSV, a colour count and one
 * of four ramp kinds: random, or algorithmic in CIELab, HSV or LabLCh. It builds an ArcObjects
 * colour ramp from these and previews it as a gradient bitmap. The H, S and V spin boxes fire
 * ValueChanged handlers that repaint the saturation and value strips and the start and end
 * swatches. The create button reads every spin box, builds the ramp and keeps both the ramp and
 * its preview in fields that ColorRamp and Image expose after the dialog closes. A static
 * CreateColorRamp overload builds the same kind of ramp and bitmap from plain numbers, without a
 * form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Display;
using RenderLib;
using ESRI.ArcGIS.Geodatabase;

namespace LandMgr
{
    /// <summary>
    /// Dialog form; a caller reads ColorRamp and Image after it closes, and both stay null unless
    /// the create button was pressed at least once.
    /// </summary>
    public class frmCreateColorRamp : Form
    {
        private RadioButton randomColorRampRadioButton;
        private PictureBox colorRampPreViewPictureBox;
        private RadioButton algorithmicColorRampRadioButton;
        private GroupBox startSettingGroupBox;
        private Label toColorLabel;
        private Label fromColorLabel;
        private Label endVLabel;
        private Label endSLabel;
        private Label endHLabel;
        private Label startVLabel;
        private Label startSLabel;
        private Label startHLabel;
        private NumericUpDown endVNumericUpDown;
        private NumericUpDown endSNumericUpDown;
        private NumericUpDown endHNumericUpDown;
        private NumericUpDown startVNumericUpDown;
        private NumericUpDown startSNumericUpDown;
        private NumericUpDown startHNumericUpDown;
        private Label colorRampPreViewLabel;
        private Button createButton;
        private Button OKButton;
        private Button ExitButton;
        private PictureBox startHPictureBox;
        private PictureBox startVPictureBox;
        private PictureBox startSPictureBox;
        private GroupBox endSettingGroupBox;
        private PictureBox endSPictureBox;
        private PictureBox endHPictureBox;
        private PictureBox endVPictureBox;
        private PictureBox startPictureBox;
        private PictureBox endPictureBox;
        private RadioButton algorithmic2ColorRampRadioButton;
        private GroupBox colorGroupBox;
        private NumericUpDown colorNumberNumericUpDown;
        private Label label1;
        private GroupBox colorNumberGroupBox;
        private RadioButton algorithmic3ColorRampRadioButton;
        private IContainer components = null;
        /// <summary>
        /// Last ramp built by the instance CreateColorRamp; it is replaced on every create press
        /// and is null before the first one.
        /// </summary>
        private IColorRamp pColorRamp = null;
        /// <summary>
        /// Preview bitmap shown in colorRampPreViewPictureBox; createButton_Click owns it and
        /// disposes the previous one when a new one arrives.
        /// </summary>
        private Bitmap bmp = null;

        public frmCreateColorRamp()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns the ramp from the most recent create press, so pressing OK without creating
        /// first leaves it null.
        /// </summary>
        public IColorRamp ColorRamp
        {
            get
            {
                return pColorRamp;
            }
        }

        /// <summary>
        /// Returns the current preview bitmap; a bitmap taken from here earlier is disposed once
        /// the user presses create again while the dialog is open.
        /// </summary>
        public Bitmap Image
        {
            get 
            {
                return bmp;
            }
        }

        /// <summary>
        /// Reads all seven spin boxes, rebuilds the ramp at the preview box's pixel size (200 by 20
        /// as designed) and swaps the preview. The old bitmap is disposed only after the picture
        /// box points at the new one, so the box never paints a disposed image.
        /// </summary>
        private void createButton_Click(object sender, EventArgs e)
        {
            int nWidth = this.colorRampPreViewPictureBox.Width;
            int nHeight = this.colorRampPreViewPictureBox.Height;
            int nStartHue = Convert.ToInt32(this.startHNumericUpDown.Value);
            int nStartSaturation = Convert.ToInt32(this.startSNumericUpDown.Value);
            int nStartValue = Convert.ToInt32(this.startVNumericUpDown.Value);
            int nEndHue = Convert.ToInt32(this.endHNumericUpDown.Value);
            int nEndSaturation = Convert.ToInt32(this.endSNumericUpDown.Value);
            int nEndValue = Convert.ToInt32(this.endVNumericUpDown.Value);
            int nColorNumber = Convert.ToInt32(this.colorNumberNumericUpDown.Value);
            Bitmap oldBmp = this.bmp;
            this.bmp = CreateColorRamp(nWidth, nHeight, nStartHue, nStartSaturation, nStartValue, nEndHue, nEndSaturation, nEndValue, nColorNumber);
            this.colorRampPreViewPictureBox.Image = bmp;
            if (oldBmp != null)
            {
                oldBmp.Dispose();
            }
        }

        private void randomColorRampRadioButton_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void SetRandomColorRampControls(bool checkState)
        {
        }

        private void algorithmicColorRampRadioButton_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void SetAlgorithmicColorRampControls(bool checkState)
        {
        }

        /// <summary>
        /// Sets both colours to HSV (0, 100, 100). Values that differ from the spin box's current
        /// value raise ValueChanged, so the S and V assignments already draw swatches and strips.
        /// The explicit strip draws that follow then repaint every strip with hue 0 and full
        /// saturation or value. The hue strips are drawn only here because they never depend on the
        /// other inputs.
        /// </summary>
        private void frmCreateColorRamp_Load(object sender, EventArgs e)
        {
            randomColorRampRadioButton.Checked = true;

            startHNumericUpDown.Value = 0;
            startSNumericUpDown.Value = 100;
            startVNumericUpDown.Value = 100;
            endHNumericUpDown.Value = 0;
            endSNumericUpDown.Value = 100;
            endVNumericUpDown.Value = 100;

            startHPictureBox.Image = CreateHImage(startHPictureBox.Width, startHPictureBox.Height);
            startSPictureBox.Image = CreateSImage(startSPictureBox.Width, startSPictureBox.Height, 0, 100);
            startVPictureBox.Image = CreateVImage(startVPictureBox.Width, startVPictureBox.Height, 0, 100);
            endHPictureBox.Image = CreateHImage(endHPictureBox.Width, endHPictureBox.Height);
            endSPictureBox.Image = CreateSImage(endSPictureBox.Width, endSPictureBox.Height, 0, 100);
            endVPictureBox.Image = CreateVImage(endVPictureBox.Width, endVPictureBox.Height, 0, 100);
        }

        private void ExitButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Builds a ramp from the form's radio buttons and the given HSV numbers, stores it in the
        /// pColorRamp field and returns a gradient preview of it. The local pColorRamp hides the
        /// field until it is copied back at the end.
        /// </summary>
        private Bitmap CreateColorRamp(int width, int height, int startHue, int startSaturation, int startValue, int endHue, int endSaturation, int endValue, int colorNumber)
        {
            IColorRamp pColorRamp = null;
            if (this.randomColorRampRadioButton.Checked == true)
            {
                IRandomColorRamp pRandomColorRamp = new RandomColorRampClass();
                pRandomColorRamp.StartHue = startHue;
                // The random ramp takes ranges, so start and end are ordered with Min and Max. For
                // example, start S 80 and end S 30 give a saturation range of 30 to 80. Hues are
                // passed through unsorted.
                pRandomColorRamp.MinSaturation = Math.Min(startSaturation, endSaturation);
                pRandomColorRamp.MinValue = Math.Min(startValue, endValue);
                pRandomColorRamp.EndHue = endHue;
                pRandomColorRamp.MaxSaturation = Math.Max(startSaturation, endSaturation);
                pRandomColorRamp.MaxValue = Math.Max(startValue, endValue);
                // The size comes from colorNumberNumericUpDown, whose designer minimum is 3, so the
                // dialog never asks for fewer than three colours.
                pRandomColorRamp.Size = colorNumber;
                bool bOK = true;
                pRandomColorRamp.CreateRamp(out bOK);
                pColorRamp = pRandomColorRamp;
            }
            else
            {
                // Any algorithm button leads here because the four radio buttons sit in the same
                // container, so at most one is checked. Each algorithmic ramp interpolates from
                // the start HSV colour to the end HSV colour.
                IAlgorithmicColorRamp pAlgorithmicColorRamp = new AlgorithmicColorRampClass();
                IHsvColor pStartHsvColor = new HsvColorClass();
                pStartHsvColor.Hue = startHue;
                pStartHsvColor.Saturation = startSaturation;
                pStartHsvColor.Value = startValue;
                IHsvColor pEndHsvColor = new HsvColorClass();
                pEndHsvColor.Hue = endHue;
                pEndHsvColor.Saturation = endSaturation;
                pEndHsvColor.Value = endValue;
                pAlgorithmicColorRamp.FromColor = pStartHsvColor;
                pAlgorithmicColorRamp.ToColor = pEndHsvColor;
                pAlgorithmicColorRamp.Size = colorNumber;
                if (this.algorithmicColorRampRadioButton.Checked == true)
                {
                    pAlgorithmicColorRamp.Algorithm = esriColorRampAlgorithm.esriCIELabAlgorithm;
                }
                else if (this.algorithmic2ColorRampRadioButton.Checked == true)
                {
                    pAlgorithmicColorRamp.Algorithm = esriColorRampAlgorithm.esriHSVAlgorithm;
                }
                else if (this.algorithmic3ColorRampRadioButton.Checked == true)
                {
                    pAlgorithmicColorRamp.Algorithm = esriColorRampAlgorithm.esriLabLChAlgorithm;
                }
                bool bOK = false;
                pAlgorithmicColorRamp.CreateRamp(out bOK);
                pColorRamp = pAlgorithmicColorRamp;
            }

            // Stores the ramp for the ColorRamp property before rendering, so the property and the
            // preview always describe the same ramp.
            this.pColorRamp = pColorRamp;
            IGradientFillSymbol pGradientFillSymbol = new GradientFillSymbolClass();
            pGradientFillSymbol.ColorRamp = pColorRamp;
            // One gradient interval per ramp colour, so a size of 5 draws five bands.
            pGradientFillSymbol.IntervalCount = pColorRamp.Size;
            pGradientFillSymbol.GradientAngle = 180;
            pGradientFillSymbol.GradientPercentage = 1;
            SymbolToImage pSTI = new SymbolToImage();
            // Passes the gradient symbol and the requested width and height to
            // SymbolToImage.SymbolToBitmap and returns its bitmap; the caller owns it.
            return pSTI.SymbolToBitmap(pGradientFillSymbol as ISymbol, 0, width, height);
        }

        /// <summary>
        /// Form-free version of the ramp builder for other code. algorithmicType 0 selects random,
        /// 1 CIELab, 2 HSV and 3 LabLCh; any other non-zero value takes the algorithmic path with
        /// no Algorithm assigned. Results come back through the two out parameters, and no field is
        /// touched.
        /// </summary>
        public static void CreateColorRamp(out Bitmap bmp, out IColorRamp pColorRampTemp, int algorithmicType, int width, int height, int startHue, int startSaturation, int startValue, int endHue, int endSaturation, int endValue, int colorNumber)
        {
            pColorRampTemp = null;
            if (algorithmicType == 0)
            {
                IRandomColorRamp pRandomColorRamp = new RandomColorRampClass();
                pRandomColorRamp.StartHue = startHue;
                pRandomColorRamp.MinSaturation = Math.Min(startSaturation, endSaturation);
                pRandomColorRamp.MinValue = Math.Min(startValue, endValue);
                pRandomColorRamp.EndHue = endHue;
                pRandomColorRamp.MaxSaturation = Math.Max(startSaturation, endSaturation);
                pRandomColorRamp.MaxValue = Math.Max(startValue, endValue);
                // Fixed seed, so calling this twice with the same settings gives the same random
                // colours; the dialog's own path leaves the seed alone.
                pRandomColorRamp.Seed = 1000;
                pRandomColorRamp.Size = colorNumber;
                bool bOK = true;
                pRandomColorRamp.CreateRamp(out bOK);
                pColorRampTemp = pRandomColorRamp;
            }
            else
            {
                IAlgorithmicColorRamp pAlgorithmicColorRamp = new AlgorithmicColorRampClass();
                IHsvColor pStartHsvColor = new HsvColorClass();
                pStartHsvColor.Hue = startHue;
                pStartHsvColor.Saturation = startSaturation;
                pStartHsvColor.Value = startValue;
                IHsvColor pEndHsvColor = new HsvColorClass();
                pEndHsvColor.Hue = endHue;
                pEndHsvColor.Saturation = endSaturation;
                pEndHsvColor.Value = endValue;
                pAlgorithmicColorRamp.FromColor = pStartHsvColor;
                pAlgorithmicColorRamp.ToColor = pEndHsvColor;
                pAlgorithmicColorRamp.Size = colorNumber;
                if (algorithmicType == 1)
                {
                    pAlgorithmicColorRamp.Algorithm = esriColorRampAlgorithm.esriCIELabAlgorithm;
                }
                else if (algorithmicType == 2)
                {
                    pAlgorithmicColorRamp.Algorithm = esriColorRampAlgorithm.esriHSVAlgorithm;
                }
                else if (algorithmicType == 3)
                {
                    pAlgorithmicColorRamp.Algorithm = esriColorRampAlgorithm.esriLabLChAlgorithm;
                }
                bool bOK = false;
                pAlgorithmicColorRamp.CreateRamp(out bOK);
                pColorRampTemp = pAlgorithmicColorRamp;
            }

            IGradientFillSymbol pGradientFillSymbol = new GradientFillSymbolClass();
            pGradientFillSymbol.ColorRamp = pColorRampTemp;
            // As in the instance version, the band count follows the ramp size.
            pGradientFillSymbol.IntervalCount = pColorRampTemp.Size;
            pGradientFillSymbol.GradientAngle = 180;
            pGradientFillSymbol.GradientPercentage = 1;
            SymbolToImage pSTI = new SymbolToImage();
            bmp = pSTI.SymbolToBitmap(pGradientFillSymbol as ISymbol, 0, width, height);
        }

        private Bitmap CreateHImage(int width, int height)
        {
            float nChange = Convert.ToSingle(width / 360.0);
            Bitmap bmp = new Bitmap(width, width);
            Graphics graphics = Graphics.FromImage(bmp);
            for (int i = 0; i < 360; i++)
            {
                IHsvColor pHsvColor = new HsvColorClass();
                pHsvColor.Hue = i;
                pHsvColor.Saturation = 100;
                pHsvColor.Value = 100;
                IRgbColor pRgbColor = new RgbColorClass();
                // ArcObjects converts HSV to a packed RGB value, and an RgbColor splits it into
                // channels for System.Drawing.
                pRgbColor.RGB = pHsvColor.RGB;
                Color tempColor = Color.FromArgb(pRgbColor.Red, pRgbColor.Green, pRgbColor.Blue);
                Pen pen = new Pen(tempColor, nChange);
                graphics.DrawLine(pen, i * nChange, 0, i * nChange, height);
                pen.Dispose();
            }
            graphics.Dispose();
            return bmp;
        }

        /// <summary>
        /// Draws saturation 0 to 99 at the given hue and value. For a 160-pixel box the step is 1.6
        /// pixels, so the last line sits at x = 158.4.
        /// </summary>
        private Bitmap CreateSImage(int width, int height, int hue, int value)
        {
            float nChange = Convert.ToSingle(width / 100.0);
            Bitmap bmp = new Bitmap(width, height);
            Graphics graphics = Graphics.FromImage(bmp);
            for (int i = 0; i < 100; i++)
            {
                IHsvColor pHsvColor = new HsvColorClass();
                pHsvColor.Hue = hue;
                pHsvColor.Saturation = i;
                pHsvColor.Value = value;
                IRgbColor pRgbColor = new RgbColorClass();
                pRgbColor.RGB = pHsvColor.RGB;
                Color tempColor = Color.FromArgb(pRgbColor.Red, pRgbColor.Green, pRgbColor.Blue);
                Pen pen = new Pen(tempColor, nChange);
                graphics.DrawLine(pen, i * nChange, 0, i * nChange, height);
                pen.Dispose();
            }
            graphics.Dispose();
            return bmp;
        }

        /// <summary>
        /// Same as CreateSImage but sweeps value 0 to 99 at the given hue and saturation, so a
        /// value of 0 gives a black left edge.
        /// </summary>
        private Bitmap CreateVImage(int width, int height, int hue, int saturation)
        {
            float nChange = Convert.ToSingle(width / 100.0);
            Bitmap bmp = new Bitmap(width, height);
            Graphics graphics = Graphics.FromImage(bmp);
            for (int i = 0; i < 100; i++)
            {
                IHsvColor pHsvColor = new HsvColorClass();
                pHsvColor.Hue = hue;
                pHsvColor.Saturation = saturation;
                pHsvColor.Value = i;
                IRgbColor pRgbColor = new RgbColorClass();
                pRgbColor.RGB = pHsvColor.RGB;
                Color tempColor = Color.FromArgb(pRgbColor.Red, pRgbColor.Green, pRgbColor.Blue);
                Pen pen = new Pen(tempColor, nChange);
                graphics.DrawLine(pen, i * nChange, 0, i * nChange, height);
                pen.Dispose();
            }
            graphics.Dispose();
            return bmp;
        }

        /// <summary>
        /// A hue change alters both other strips, so both are redrawn along with the start swatch.
        /// </summary>
        private void startHNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            startSPictureBox.Image = CreateSImage(startSPictureBox.Width, startSPictureBox.Height, Convert.ToInt32(startHNumericUpDown.Value), Convert.ToInt32(startVNumericUpDown.Value));
            startVPictureBox.Image = CreateVImage(startVPictureBox.Width, startVPictureBox.Height, Convert.ToInt32(startHNumericUpDown.Value), Convert.ToInt32(startSNumericUpDown.Value));
            this.startPictureBox.BackColor = ChangeHsvToRGB(Convert.ToInt32(startHNumericUpDown.Value), Convert.ToInt32(startSNumericUpDown.Value), Convert.ToInt32(startVNumericUpDown.Value));
        }

        /// <summary>
        /// Saturation affects only the value strip; the saturation strip is left as it is because
        /// it already sweeps every saturation.
        /// </summary>
        private void startSNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            startVPictureBox.Image = CreateVImage(startVPictureBox.Width, startVPictureBox.Height, Convert.ToInt32(startHNumericUpDown.Value), Convert.ToInt32(startSNumericUpDown.Value));
            this.startPictureBox.BackColor = ChangeHsvToRGB(Convert.ToInt32(startHNumericUpDown.Value), Convert.ToInt32(startSNumericUpDown.Value), Convert.ToInt32(startVNumericUpDown.Value));
        }

        /// <summary>
        /// Value affects only the saturation strip, the mirror of the saturation handler.
        /// </summary>
        private void startVNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            startSPictureBox.Image = CreateSImage(startSPictureBox.Width, startSPictureBox.Height, Convert.ToInt32(startHNumericUpDown.Value), Convert.ToInt32(startVNumericUpDown.Value));
            this.startPictureBox.BackColor = ChangeHsvToRGB(Convert.ToInt32(startHNumericUpDown.Value), Convert.ToInt32(startSNumericUpDown.Value), Convert.ToInt32(startVNumericUpDown.Value));
        }

        /// <summary>
        /// End-colour counterpart of the start hue handler, reading only the end spin boxes.
        /// </summary>
        private void endHNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            endSPictureBox.Image = CreateSImage(endSPictureBox.Width, endSPictureBox.Height, Convert.ToInt32(endHNumericUpDown.Value), Convert.ToInt32(endVNumericUpDown.Value));
            endVPictureBox.Image = CreateVImage(endVPictureBox.Width, endVPictureBox.Height, Convert.ToInt32(endHNumericUpDown.Value), Convert.ToInt32(endSNumericUpDown.Value));
            this.endPictureBox.BackColor = ChangeHsvToRGB(Convert.ToInt32(endHNumericUpDown.Value), Convert.ToInt32(endSNumericUpDown.Value), Convert.ToInt32(endVNumericUpDown.Value));
        }

        private void endSNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            endVPictureBox.Image = CreateVImage(endVPictureBox.Width, endVPictureBox.Height, Convert.ToInt32(endHNumericUpDown.Value), Convert.ToInt32(endSNumericUpDown.Value));
            this.endPictureBox.BackColor = ChangeHsvToRGB(Convert.ToInt32(endHNumericUpDown.Value), Convert.ToInt32(endSNumericUpDown.Value), Convert.ToInt32(endVNumericUpDown.Value));
        }

        private void endVNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            endSPictureBox.Image = CreateSImage(endSPictureBox.Width, endSPictureBox.Height, Convert.ToInt32(endHNumericUpDown.Value), Convert.ToInt32(endVNumericUpDown.Value));
            this.endPictureBox.BackColor = ChangeHsvToRGB(Convert.ToInt32(endHNumericUpDown.Value), Convert.ToInt32(endSNumericUpDown.Value), Convert.ToInt32(endVNumericUpDown.Value));
        }

        /// <summary>
        /// Converts one HSV triple through ArcObjects to an opaque System.Drawing colour for the
        /// swatch backgrounds. It expects hue in 0–360 and saturation and value in 0–100, the
        /// ranges the spin boxes allow.
        /// </summary>
        private Color ChangeHsvToRGB(int hue, int saturation, int value)
        {
            IHsvColor pHsvColor = new HsvColorClass();
            pHsvColor.Hue = hue;
            pHsvColor.Saturation = saturation;
            pHsvColor.Value = value;
            IRgbColor pRgbColor = new RgbColorClass();
            pRgbColor.RGB = pHsvColor.RGB;
            return Color.FromArgb(pRgbColor.Red, pRgbColor.Green, pRgbColor.Blue);
        }

        /// <summary>
        /// Closes with DialogResult.OK without checking that a ramp was created, so the caller must
        /// handle a null ColorRamp.
        /// </summary>
        private void OKButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Standard designer disposal of the component container; the preview bitmap field is not
        /// touched here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout and event wiring. The hue spin boxes get a maximum of 360, while
        /// saturation and value keep the NumericUpDown default range of 0 to 100. Only the random
        /// and CIELab radio buttons get CheckedChanged handlers; the HSV and LabLCh buttons are
        /// read directly through Checked in CreateColorRamp. All four radio buttons are added to
        /// the form itself, which makes them one exclusive group.
        /// </summary>
        private void InitializeComponent()
        {
            this.randomColorRampRadioButton = new RadioButton();
            this.toColorLabel = new Label();
            this.fromColorLabel = new Label();
            this.colorRampPreViewPictureBox = new PictureBox();
            this.algorithmicColorRampRadioButton = new RadioButton();
            this.startSettingGroupBox = new GroupBox();
            this.startHLabel = new Label();
            this.startHNumericUpDown = new NumericUpDown();
            this.startSNumericUpDown = new NumericUpDown();
            this.startVNumericUpDown = new NumericUpDown();
            this.startSPictureBox = new PictureBox();
            this.startSLabel = new Label();
            this.startHPictureBox = new PictureBox();
            this.startVPictureBox = new PictureBox();
            this.startVLabel = new Label();
            this.endVLabel = new Label();
            this.endSLabel = new Label();
            this.endHLabel = new Label();
            this.endVNumericUpDown = new NumericUpDown();
            this.endSNumericUpDown = new NumericUpDown();
            this.endHNumericUpDown = new NumericUpDown();
            this.colorRampPreViewLabel = new Label();
            this.createButton = new Button();
            this.OKButton = new Button();
            this.ExitButton = new Button();
            this.endSettingGroupBox = new GroupBox();
            this.endSPictureBox = new PictureBox();
            this.endHPictureBox = new PictureBox();
            this.endVPictureBox = new PictureBox();
            this.startPictureBox = new PictureBox();
            this.endPictureBox = new PictureBox();
            this.algorithmic2ColorRampRadioButton = new RadioButton();
            this.colorGroupBox = new GroupBox();
            this.colorNumberNumericUpDown = new NumericUpDown();
            this.label1 = new Label();
            this.colorNumberGroupBox = new GroupBox();
            this.algorithmic3ColorRampRadioButton = new RadioButton();
            ((ISupportInitialize)(this.colorRampPreViewPictureBox)).BeginInit();
            this.startSettingGroupBox.SuspendLayout();
            ((ISupportInitialize)(this.startHNumericUpDown)).BeginInit();
            ((ISupportInitialize)(this.startSNumericUpDown)).BeginInit();
            ((ISupportInitialize)(this.startVNumericUpDown)).BeginInit();
            ((ISupportInitialize)(this.startSPictureBox)).BeginInit();
            ((ISupportInitialize)(this.startHPictureBox)).BeginInit();
            ((ISupportInitialize)(this.startVPictureBox)).BeginInit();
            ((ISupportInitialize)(this.endVNumericUpDown)).BeginInit();
            ((ISupportInitialize)(this.endSNumericUpDown)).BeginInit();
            ((ISupportInitialize)(this.endHNumericUpDown)).BeginInit();
            this.endSettingGroupBox.SuspendLayout();
            ((ISupportInitialize)(this.endSPictureBox)).BeginInit();
            ((ISupportInitialize)(this.endHPictureBox)).BeginInit();
            ((ISupportInitialize)(this.endVPictureBox)).BeginInit();
            ((ISupportInitialize)(this.startPictureBox)).BeginInit();
            ((ISupportInitialize)(this.endPictureBox)).BeginInit();
            this.colorGroupBox.SuspendLayout();
            ((ISupportInitialize)(this.colorNumberNumericUpDown)).BeginInit();
            this.colorNumberGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // randomColorRampRadioButton
            // 
            this.randomColorRampRadioButton.AutoSize = true;
            this.randomColorRampRadioButton.CheckAlign = ContentAlignment.BottomLeft;
            this.randomColorRampRadioButton.Location = new Point(12, 46);
            this.randomColorRampRadioButton.Name = "randomColorRampRadioButton";
            this.randomColorRampRadioButton.Size = new Size(47, 16);
            this.randomColorRampRadioButton.TabIndex = 7;
            this.randomColorRampRadioButton.Text = "随机";
            this.randomColorRampRadioButton.UseVisualStyleBackColor = true;
            this.randomColorRampRadioButton.CheckedChanged += new EventHandler(this.randomColorRampRadioButton_CheckedChanged);
            // 
            // toColorLabel
            // 
            this.toColorLabel.AutoSize = true;
            this.toColorLabel.Location = new Point(188, 27);
            this.toColorLabel.Name = "toColorLabel";
            this.toColorLabel.Size = new Size(53, 12);
            this.toColorLabel.TabIndex = 12;
            this.toColorLabel.Text = "结束颜色";
            // 
            // fromColorLabel
            // 
            this.fromColorLabel.AutoSize = true;
            this.fromColorLabel.Location = new Point(6, 23);
            this.fromColorLabel.Name = "fromColorLabel";
            this.fromColorLabel.Size = new Size(53, 12);
            this.fromColorLabel.TabIndex = 11;
            this.fromColorLabel.Text = "起始颜色";
            // 
            // colorRampPreViewPictureBox
            // 
            this.colorRampPreViewPictureBox.Location = new Point(60, 6);
            this.colorRampPreViewPictureBox.Name = "colorRampPreViewPictureBox";
            this.colorRampPreViewPictureBox.Size = new Size(200, 20);
            this.colorRampPreViewPictureBox.TabIndex = 1;
            this.colorRampPreViewPictureBox.TabStop = false;
            // 
            // algorithmicColorRampRadioButton
            // 
            this.algorithmicColorRampRadioButton.AutoSize = true;
            this.algorithmicColorRampRadioButton.Location = new Point(103, 46);
            this.algorithmicColorRampRadioButton.Name = "algorithmicColorRampRadioButton";
            this.algorithmicColorRampRadioButton.Size = new Size(95, 16);
            this.algorithmicColorRampRadioButton.TabIndex = 8;
            this.algorithmicColorRampRadioButton.Text = "算法(CIELab)";
            this.algorithmicColorRampRadioButton.UseVisualStyleBackColor = true;
            this.algorithmicColorRampRadioButton.CheckedChanged += new EventHandler(this.algorithmicColorRampRadioButton_CheckedChanged);
            // 
            // startSettingGroupBox
            // 
            this.startSettingGroupBox.Controls.Add(this.startHLabel);
            this.startSettingGroupBox.Controls.Add(this.startHNumericUpDown);
            this.startSettingGroupBox.Controls.Add(this.startSNumericUpDown);
            this.startSettingGroupBox.Controls.Add(this.startVNumericUpDown);
            this.startSettingGroupBox.Controls.Add(this.startSPictureBox);
            this.startSettingGroupBox.Controls.Add(this.startSLabel);
            this.startSettingGroupBox.Controls.Add(this.startHPictureBox);
            this.startSettingGroupBox.Controls.Add(this.startVPictureBox);
            this.startSettingGroupBox.Controls.Add(this.startVLabel);
            this.startSettingGroupBox.Location = new Point(12, 217);
            this.startSettingGroupBox.Name = "startSettingGroupBox";
            this.startSettingGroupBox.Size = new Size(543, 114);
            this.startSettingGroupBox.TabIndex = 9;
            this.startSettingGroupBox.TabStop = false;
            this.startSettingGroupBox.Text = "起始颜色的设置";
            // 
            // startHLabel
            // 
            this.startHLabel.AutoSize = true;
            this.startHLabel.Location = new Point(8, 19);
            this.startHLabel.Name = "startHLabel";
            this.startHLabel.Size = new Size(53, 12);
            this.startHLabel.TabIndex = 11;
            this.startHLabel.Text = "起始色调";
            // 
            // startHNumericUpDown
            // 
            this.startHNumericUpDown.Location = new Point(10, 43);
            this.startHNumericUpDown.Maximum = new decimal(new int[] { 360, 0, 0, 0 });
            this.startHNumericUpDown.Name = "startHNumericUpDown";
            this.startHNumericUpDown.Size = new Size(74, 21);
            this.startHNumericUpDown.TabIndex = 0;
            this.startHNumericUpDown.ValueChanged += new EventHandler(this.startHNumericUpDown_ValueChanged);
            // 
            // startSNumericUpDown
            // 
            this.startSNumericUpDown.Location = new Point(190, 43);
            this.startSNumericUpDown.Name = "startSNumericUpDown";
            this.startSNumericUpDown.Size = new Size(74, 21);
            this.startSNumericUpDown.TabIndex = 1;
            this.startSNumericUpDown.ValueChanged += new EventHandler(this.startSNumericUpDown_ValueChanged);
            // 
            // startVNumericUpDown
            // 
            this.startVNumericUpDown.Location = new Point(370, 43);
            this.startVNumericUpDown.Name = "startVNumericUpDown";
            this.startVNumericUpDown.Size = new Size(74, 21);
            this.startVNumericUpDown.TabIndex = 2;
            this.startVNumericUpDown.ValueChanged += new EventHandler(this.startVNumericUpDown_ValueChanged);
            // 
            // startSPictureBox
            // 
            this.startSPictureBox.Location = new Point(190, 79);
            this.startSPictureBox.Name = "startSPictureBox";
            this.startSPictureBox.Size = new Size(160, 20);
            this.startSPictureBox.TabIndex = 18;
            this.startSPictureBox.TabStop = false;
            // 
            // startSLabel
            // 
            this.startSLabel.AutoSize = true;
            this.startSLabel.Location = new Point(188, 19);
            this.startSLabel.Name = "startSLabel";
            this.startSLabel.Size = new Size(65, 12);
            this.startSLabel.TabIndex = 12;
            this.startSLabel.Text = "起始饱和度";
            // 
            // startHPictureBox
            // 
            this.startHPictureBox.Location = new Point(11, 79);
            this.startHPictureBox.Name = "startHPictureBox";
            this.startHPictureBox.Size = new Size(160, 20);
            this.startHPictureBox.TabIndex = 16;
            this.startHPictureBox.TabStop = false;
            // 
            // startVPictureBox
            // 
            this.startVPictureBox.Location = new Point(370, 79);
            this.startVPictureBox.Name = "startVPictureBox";
            this.startVPictureBox.Size = new Size(160, 20);
            this.startVPictureBox.TabIndex = 17;
            this.startVPictureBox.TabStop = false;
            // 
            // startVLabel
            // 
            this.startVLabel.AutoSize = true;
            this.startVLabel.Location = new Point(368, 19);
            this.startVLabel.Name = "startVLabel";
            this.startVLabel.Size = new Size(53, 12);
            this.startVLabel.TabIndex = 13;
            this.startVLabel.Text = "起始亮度";
            // 
            // endVLabel
            // 
            this.endVLabel.AutoSize = true;
            this.endVLabel.Location = new Point(368, 27);
            this.endVLabel.Name = "endVLabel";
            this.endVLabel.Size = new Size(53, 12);
            this.endVLabel.TabIndex = 16;
            this.endVLabel.Text = "结束亮度";
            // 
            // endSLabel
            // 
            this.endSLabel.AutoSize = true;
            this.endSLabel.Location = new Point(188, 27);
            this.endSLabel.Name = "endSLabel";
            this.endSLabel.Size = new Size(65, 12);
            this.endSLabel.TabIndex = 15;
            this.endSLabel.Text = "结束饱和度";
            // 
            // endHLabel
            // 
            this.endHLabel.AutoSize = true;
            this.endHLabel.Location = new Point(6, 27);
            this.endHLabel.Name = "endHLabel";
            this.endHLabel.Size = new Size(53, 12);
            this.endHLabel.TabIndex = 14;
            this.endHLabel.Text = "结束色调";
            // 
            // endVNumericUpDown
            // 
            this.endVNumericUpDown.Location = new Point(370, 55);
            this.endVNumericUpDown.Name = "endVNumericUpDown";
            this.endVNumericUpDown.Size = new Size(74, 21);
            this.endVNumericUpDown.TabIndex = 5;
            this.endVNumericUpDown.ValueChanged += new EventHandler(this.endVNumericUpDown_ValueChanged);
            // 
            // endSNumericUpDown
            // 
            this.endSNumericUpDown.Location = new Point(190, 55);
            this.endSNumericUpDown.Name = "endSNumericUpDown";
            this.endSNumericUpDown.Size = new Size(74, 21);
            this.endSNumericUpDown.TabIndex = 4;
            this.endSNumericUpDown.ValueChanged += new EventHandler(this.endSNumericUpDown_ValueChanged);
            // 
            // endHNumericUpDown
            // 
            this.endHNumericUpDown.Location = new Point(11, 55);
            this.endHNumericUpDown.Maximum = new decimal(new int[] { 360, 0, 0, 0 });
            this.endHNumericUpDown.Name = "endHNumericUpDown";
            this.endHNumericUpDown.Size = new Size(74, 21);
            this.endHNumericUpDown.TabIndex = 3;
            this.endHNumericUpDown.ValueChanged += new EventHandler(this.endHNumericUpDown_ValueChanged);
            // 
            // colorRampPreViewLabel
            // 
            this.colorRampPreViewLabel.AutoSize = true;
            this.colorRampPreViewLabel.Location = new Point(10, 12);
            this.colorRampPreViewLabel.Name = "colorRampPreViewLabel";
            this.colorRampPreViewLabel.Size = new Size(41, 12);
            this.colorRampPreViewLabel.TabIndex = 10;
            this.colorRampPreViewLabel.Text = "预览：";
            // 
            // createButton
            // 
            this.createButton.Location = new Point(290, 6);
            this.createButton.Name = "createButton";
            this.createButton.Size = new Size(74, 23);
            this.createButton.TabIndex = 11;
            this.createButton.Text = "生成颜色条";
            this.createButton.UseVisualStyleBackColor = true;
            this.createButton.Click += new EventHandler(this.createButton_Click);
            // 
            // OKButton
            // 
            this.OKButton.Location = new Point(454, 476);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new Size(42, 23);
            this.OKButton.TabIndex = 12;
            this.OKButton.Text = "确定";
            this.OKButton.UseVisualStyleBackColor = true;
            this.OKButton.Click += new EventHandler(this.OKButton_Click);
            // 
            // ExitButton
            // 
            this.ExitButton.Location = new Point(513, 476);
            this.ExitButton.Name = "ExitButton";
            this.ExitButton.Size = new Size(42, 23);
            this.ExitButton.TabIndex = 13;
            this.ExitButton.Text = "退出";
            this.ExitButton.UseVisualStyleBackColor = true;
            this.ExitButton.Click += new EventHandler(this.ExitButton_Click);
            // 
            // endSettingGroupBox
            // 
            this.endSettingGroupBox.Controls.Add(this.endSPictureBox);
            this.endSettingGroupBox.Controls.Add(this.endHPictureBox);
            this.endSettingGroupBox.Controls.Add(this.endVPictureBox);
            this.endSettingGroupBox.Controls.Add(this.endHNumericUpDown);
            this.endSettingGroupBox.Controls.Add(this.endVLabel);
            this.endSettingGroupBox.Controls.Add(this.endSNumericUpDown);
            this.endSettingGroupBox.Controls.Add(this.endVNumericUpDown);
            this.endSettingGroupBox.Controls.Add(this.endHLabel);
            this.endSettingGroupBox.Controls.Add(this.endSLabel);
            this.endSettingGroupBox.Location = new Point(12, 346);
            this.endSettingGroupBox.Name = "endSettingGroupBox";
            this.endSettingGroupBox.Size = new Size(543, 124);
            this.endSettingGroupBox.TabIndex = 19;
            this.endSettingGroupBox.TabStop = false;
            this.endSettingGroupBox.Text = "结束颜色的设置";
            // 
            // endSPictureBox
            // 
            this.endSPictureBox.Location = new Point(188, 93);
            this.endSPictureBox.Name = "endSPictureBox";
            this.endSPictureBox.Size = new Size(160, 20);
            this.endSPictureBox.TabIndex = 21;
            this.endSPictureBox.TabStop = false;
            // 
            // endHPictureBox
            // 
            this.endHPictureBox.Location = new Point(10, 93);
            this.endHPictureBox.Name = "endHPictureBox";
            this.endHPictureBox.Size = new Size(160, 20);
            this.endHPictureBox.TabIndex = 19;
            this.endHPictureBox.TabStop = false;
            // 
            // endVPictureBox
            // 
            this.endVPictureBox.Location = new Point(368, 93);
            this.endVPictureBox.Name = "endVPictureBox";
            this.endVPictureBox.Size = new Size(160, 20);
            this.endVPictureBox.TabIndex = 20;
            this.endVPictureBox.TabStop = false;
            // 
            // startPictureBox
            // 
            this.startPictureBox.Location = new Point(82, 17);
            this.startPictureBox.Name = "startPictureBox";
            this.startPictureBox.Size = new Size(88, 20);
            this.startPictureBox.TabIndex = 20;
            this.startPictureBox.TabStop = false;
            // 
            // endPictureBox
            // 
            this.endPictureBox.Location = new Point(262, 17);
            this.endPictureBox.Name = "endPictureBox";
            this.endPictureBox.Size = new Size(88, 20);
            this.endPictureBox.TabIndex = 21;
            this.endPictureBox.TabStop = false;
            // 
            // algorithmic2ColorRampRadioButton
            // 
            this.algorithmic2ColorRampRadioButton.AutoSize = true;
            this.algorithmic2ColorRampRadioButton.Location = new Point(200, 46);
            this.algorithmic2ColorRampRadioButton.Name = "algorithmic2ColorRampRadioButton";
            this.algorithmic2ColorRampRadioButton.Size = new Size(77, 16);
            this.algorithmic2ColorRampRadioButton.TabIndex = 22;
            this.algorithmic2ColorRampRadioButton.TabStop = true;
            this.algorithmic2ColorRampRadioButton.Text = "算法(HSV)";
            this.algorithmic2ColorRampRadioButton.UseVisualStyleBackColor = true;
            // 
            // colorGroupBox
            // 
            this.colorGroupBox.Controls.Add(this.fromColorLabel);
            this.colorGroupBox.Controls.Add(this.startPictureBox);
            this.colorGroupBox.Controls.Add(this.endPictureBox);
            this.colorGroupBox.Controls.Add(this.toColorLabel);
            this.colorGroupBox.Location = new Point(12, 150);
            this.colorGroupBox.Name = "colorGroupBox";
            this.colorGroupBox.Size = new Size(543, 55);
            this.colorGroupBox.TabIndex = 23;
            this.colorGroupBox.TabStop = false;
            this.colorGroupBox.Text = "颜色预览";
            // 
            // colorNumberNumericUpDown
            // 
            this.colorNumberNumericUpDown.Location = new Point(190, 20);
            this.colorNumberNumericUpDown.Minimum = new decimal(new int[] { 3, 0, 0, 0 });
            this.colorNumberNumericUpDown.Name = "colorNumberNumericUpDown";
            this.colorNumberNumericUpDown.Size = new Size(74, 21);
            this.colorNumberNumericUpDown.TabIndex = 19;
            this.colorNumberNumericUpDown.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(6, 22);
            this.label1.Name = "label1";
            this.label1.Size = new Size(161, 12);
            this.label1.TabIndex = 19;
            this.label1.Text = "生成的颜色条包含颜色的数量";
            // 
            // colorNumberGroupBox
            // 
            this.colorNumberGroupBox.Controls.Add(this.colorNumberNumericUpDown);
            this.colorNumberGroupBox.Controls.Add(this.label1);
            this.colorNumberGroupBox.Location = new Point(12, 89);
            this.colorNumberGroupBox.Name = "colorNumberGroupBox";
            this.colorNumberGroupBox.Size = new Size(543, 55);
            this.colorNumberGroupBox.TabIndex = 24;
            this.colorNumberGroupBox.TabStop = false;
            this.colorNumberGroupBox.Text = "颜色条包含颜色数量设置";
            // 
            // algorithmic3ColorRampRadioButton
            // 
            this.algorithmic3ColorRampRadioButton.AutoSize = true;
            this.algorithmic3ColorRampRadioButton.Location = new Point(290, 46);
            this.algorithmic3ColorRampRadioButton.Name = "algorithmic3ColorRampRadioButton";
            this.algorithmic3ColorRampRadioButton.Size = new Size(95, 16);
            this.algorithmic3ColorRampRadioButton.TabIndex = 25;
            this.algorithmic3ColorRampRadioButton.TabStop = true;
            this.algorithmic3ColorRampRadioButton.Text = "算法(LabLCh)";
            this.algorithmic3ColorRampRadioButton.UseVisualStyleBackColor = true;
            // 
            // frmCreateColorRamp
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(567, 508);
            this.Controls.Add(this.colorNumberGroupBox);
            this.Controls.Add(this.algorithmic3ColorRampRadioButton);
            this.Controls.Add(this.colorGroupBox);
            this.Controls.Add(this.algorithmic2ColorRampRadioButton);
            this.Controls.Add(this.endSettingGroupBox);
            this.Controls.Add(this.createButton);
            this.Controls.Add(this.colorRampPreViewLabel);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.ExitButton);
            this.Controls.Add(this.startSettingGroupBox);
            this.Controls.Add(this.colorRampPreViewPictureBox);
            this.Controls.Add(this.algorithmicColorRampRadioButton);
            this.Controls.Add(this.randomColorRampRadioButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "frmCreateColorRamp";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "生成颜色条";
            this.Load += new EventHandler(this.frmCreateColorRamp_Load);
            ((ISupportInitialize)(this.colorRampPreViewPictureBox)).EndInit();
            this.startSettingGroupBox.ResumeLayout(false);
            this.startSettingGroupBox.PerformLayout();
            ((ISupportInitialize)(this.startHNumericUpDown)).EndInit();
            ((ISupportInitialize)(this.startSNumericUpDown)).EndInit();
            ((ISupportInitialize)(this.startVNumericUpDown)).EndInit();
            ((ISupportInitialize)(this.startSPictureBox)).EndInit();
            ((ISupportInitialize)(this.startHPictureBox)).EndInit();
            ((ISupportInitialize)(this.startVPictureBox)).EndInit();
            ((ISupportInitialize)(this.endVNumericUpDown)).EndInit();
            ((ISupportInitialize)(this.endSNumericUpDown)).EndInit();
            ((ISupportInitialize)(this.endHNumericUpDown)).EndInit();
            this.endSettingGroupBox.ResumeLayout(false);
            this.endSettingGroupBox.PerformLayout();
            ((ISupportInitialize)(this.endSPictureBox)).EndInit();
            ((ISupportInitialize)(this.endHPictureBox)).EndInit();
            ((ISupportInitialize)(this.endVPictureBox)).EndInit();
            ((ISupportInitialize)(this.startPictureBox)).EndInit();
            ((ISupportInitialize)(this.endPictureBox)).EndInit();
            this.colorGroupBox.ResumeLayout(false);
            this.colorGroupBox.PerformLayout();
            ((ISupportInitialize)(this.colorNumberNumericUpDown)).EndInit();
            this.colorNumberGroupBox.ResumeLayout(false);
            this.colorNumberGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
