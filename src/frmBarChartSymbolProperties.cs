/*
 * Dialog that edits a bar chart marker symbol from ArcObjects. The constructor takes a private
 * copy of the symbol, or creates a new default one. The Load handler copies the symbol's 3D, axis
 * line, bar width, spacing, orientation and size settings into the controls. Each control's change
 * handler then writes its value straight back into that copy and re-renders the preview. Every
 * preview is drawn from a further copy whose bar values are all forced to the maximum, so the
 * working symbol's values are left alone. ChartSymbol returns the working copy in whatever state
 * the controls left it, so only the dialog result tells an accepted edit from a cancelled one.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.esriSystem;
using RenderLib;

namespace LandMgr
{
    public class frmBarChartSymbolProperties : Form
    {
        /// <summary>
        /// Working symbol that every handler edits; it is set in the constructor before Load runs,
        /// so handlers can assume it is not null.
        /// </summary>
        private IBarChartSymbol pChartSymbol=null;
        private TrackBar thicknessTrackBar;
        private Label thicknessLabel;
        private CheckBox tDShowCheckBox;
        private NumericUpDown sizeNumericUpDown;
        private GroupBox axesGroupBox;
        private Button axesButton;
        private CheckBox axesShowCheckBox;
        private NumericUpDown axesNumericUpDown;
        private ColorButton axesColorButton;
        private Button exitButton;
        private Button OKButton;
        private GroupBox tDGroupBox;
        private GroupBox settingGroupBox;
        private TabControl tabControl;
        private TabPage pieChartSymbolTabPage;
        private GroupBox OrentationGroupBox;
        private PictureBox pictureBox2;
        private PictureBox pictureBox1;
        private RadioButton columnRadioButton;
        private RadioButton barRadioButton;
        private GroupBox sizeGroupBox;
        private Label sizeLabel;
        private GroupBox preViewGroupBox;
        private PictureBox previewPictureBox;
        private GroupBox BarsGroupBox;
        private NumericUpDown widthNumericUpDown;
        private Label spacingLabel;
        private NumericUpDown spacingNumericUpDown;
        private Label widthLabel;
        /// <summary>
        /// Designer component container; it is disposed in Dispose together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        
        /// <summary>
        /// Returns the working copy, not the symbol passed to the constructor.
        /// </summary>
        public IBarChartSymbol ChartSymbol
        {
            get { return pChartSymbol; }
        }

        /// <summary>
        /// Copying through IObjectCopy keeps the caller's symbol unchanged while the user edits. A
        /// null argument gives a fresh BarChartSymbolClass with its default settings.
        /// </summary>
        public frmBarChartSymbolProperties(IBarChartSymbol pChartSymbol)
        {
            InitializeComponent();
            if (pChartSymbol == null)
            {
                this.pChartSymbol = new BarChartSymbolClass();
            }
            else
            {
                IObjectCopy pObjectCopy = new ObjectCopyClass();
                this.pChartSymbol = pObjectCopy.Copy(pChartSymbol) as IBarChartSymbol;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// Designer layout. It fixes the control ranges the Load handler clamps against: thickness
        /// 0 to 90, axis width 0 to 10, bar width 0 to 12, spacing 0 to 10 and size 1 to 200. Only
        /// barRadioButton is given a CheckedChanged handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.tDShowCheckBox = new System.Windows.Forms.CheckBox();
            this.thicknessLabel = new System.Windows.Forms.Label();
            this.thicknessTrackBar = new System.Windows.Forms.TrackBar();
            this.sizeNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.axesGroupBox = new System.Windows.Forms.GroupBox();
            this.axesColorButton = new RenderLib.ColorButton();
            this.axesButton = new System.Windows.Forms.Button();
            this.axesShowCheckBox = new System.Windows.Forms.CheckBox();
            this.axesNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.exitButton = new System.Windows.Forms.Button();
            this.OKButton = new System.Windows.Forms.Button();
            this.tDGroupBox = new System.Windows.Forms.GroupBox();
            this.settingGroupBox = new System.Windows.Forms.GroupBox();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.pieChartSymbolTabPage = new System.Windows.Forms.TabPage();
            this.BarsGroupBox = new System.Windows.Forms.GroupBox();
            this.spacingLabel = new System.Windows.Forms.Label();
            this.spacingNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.widthLabel = new System.Windows.Forms.Label();
            this.widthNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.OrentationGroupBox = new System.Windows.Forms.GroupBox();
            this.columnRadioButton = new System.Windows.Forms.RadioButton();
            this.barRadioButton = new System.Windows.Forms.RadioButton();
            this.sizeGroupBox = new System.Windows.Forms.GroupBox();
            this.sizeLabel = new System.Windows.Forms.Label();
            this.preViewGroupBox = new System.Windows.Forms.GroupBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.previewPictureBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.thicknessTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sizeNumericUpDown)).BeginInit();
            this.axesGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axesNumericUpDown)).BeginInit();
            this.tDGroupBox.SuspendLayout();
            this.settingGroupBox.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.pieChartSymbolTabPage.SuspendLayout();
            this.BarsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spacingNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.widthNumericUpDown)).BeginInit();
            this.OrentationGroupBox.SuspendLayout();
            this.sizeGroupBox.SuspendLayout();
            this.preViewGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.previewPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // tDShowCheckBox
            // 
            this.tDShowCheckBox.AutoSize = true;
            this.tDShowCheckBox.Location = new System.Drawing.Point(10, 20);
            this.tDShowCheckBox.Name = "tDShowCheckBox";
            this.tDShowCheckBox.Size = new System.Drawing.Size(48, 16);
            this.tDShowCheckBox.TabIndex = 3;
            this.tDShowCheckBox.Text = "显示";
            this.tDShowCheckBox.UseVisualStyleBackColor = true;
            this.tDShowCheckBox.CheckedChanged += new System.EventHandler(this.tDShowCheckBox_CheckedChanged);
            // 
            // thicknessLabel
            // 
            this.thicknessLabel.AutoSize = true;
            this.thicknessLabel.Location = new System.Drawing.Point(6, 118);
            this.thicknessLabel.Name = "thicknessLabel";
            this.thicknessLabel.Size = new System.Drawing.Size(41, 12);
            this.thicknessLabel.TabIndex = 3;
            this.thicknessLabel.Text = "厚度：";
            // 
            // thicknessTrackBar
            // 
            this.thicknessTrackBar.Enabled = false;
            this.thicknessTrackBar.Location = new System.Drawing.Point(53, 43);
            this.thicknessTrackBar.Maximum = 90;
            this.thicknessTrackBar.Name = "thicknessTrackBar";
            this.thicknessTrackBar.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.thicknessTrackBar.Size = new System.Drawing.Size(45, 95);
            this.thicknessTrackBar.TabIndex = 1;
            this.thicknessTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.thicknessTrackBar.Scroll += new System.EventHandler(this.ThicknessTrackBar_Scroll);
            // 
            // sizeNumericUpDown
            // 
            this.sizeNumericUpDown.Location = new System.Drawing.Point(17, 67);
            this.sizeNumericUpDown.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.sizeNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.sizeNumericUpDown.Name = "sizeNumericUpDown";
            this.sizeNumericUpDown.Size = new System.Drawing.Size(75, 21);
            this.sizeNumericUpDown.TabIndex = 3;
            this.sizeNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.sizeNumericUpDown.ValueChanged += new System.EventHandler(this.sizeNumericUpDown_ValueChanged);
            // 
            // axesGroupBox
            // 
            this.axesGroupBox.Controls.Add(this.axesColorButton);
            this.axesGroupBox.Controls.Add(this.axesButton);
            this.axesGroupBox.Controls.Add(this.axesShowCheckBox);
            this.axesGroupBox.Controls.Add(this.axesNumericUpDown);
            this.axesGroupBox.Location = new System.Drawing.Point(6, 6);
            this.axesGroupBox.Name = "axesGroupBox";
            this.axesGroupBox.Size = new System.Drawing.Size(110, 150);
            this.axesGroupBox.TabIndex = 1;
            this.axesGroupBox.TabStop = false;
            this.axesGroupBox.Text = "中轴线设置";
            // 
            // axesColorButton
            // 
            this.axesColorButton.Color = System.Drawing.Color.White;
            this.axesColorButton.ColorButtonStyle = RenderLib.EnumColorButtonStyle.Normal;
            this.axesColorButton.ColorPanelStyle = RenderLib.EnumColorPanelStyle.Normal;
            this.axesColorButton.Enabled = false;
            this.axesColorButton.Location = new System.Drawing.Point(17, 49);
            this.axesColorButton.Name = "axesColorButton";
            this.axesColorButton.Size = new System.Drawing.Size(75, 23);
            this.axesColorButton.TabIndex = 2;
            this.axesColorButton.UseVisualStyleBackColor = true;
            this.axesColorButton.ColorChanged += new RenderLib.ColorButton.ColorChangedEventHandler(this.axesColorButton_ColorChanged);
            // 
            // axesButton
            // 
            this.axesButton.Enabled = false;
            this.axesButton.Location = new System.Drawing.Point(17, 119);
            this.axesButton.Name = "axesButton";
            this.axesButton.Size = new System.Drawing.Size(75, 23);
            this.axesButton.TabIndex = 1;
            this.axesButton.Text = "中轴线";
            this.axesButton.UseVisualStyleBackColor = true;
            this.axesButton.Click += new System.EventHandler(this.axesButton_Click);
            // 
            // axesShowCheckBox
            // 
            this.axesShowCheckBox.AutoSize = true;
            this.axesShowCheckBox.Location = new System.Drawing.Point(17, 20);
            this.axesShowCheckBox.Name = "axesShowCheckBox";
            this.axesShowCheckBox.Size = new System.Drawing.Size(48, 16);
            this.axesShowCheckBox.TabIndex = 1;
            this.axesShowCheckBox.Text = "显示";
            this.axesShowCheckBox.UseVisualStyleBackColor = true;
            this.axesShowCheckBox.CheckedChanged += new System.EventHandler(this.axesShowCheckBox_CheckedChanged);
            // 
            // axesNumericUpDown
            // 
            this.axesNumericUpDown.Enabled = false;
            this.axesNumericUpDown.Location = new System.Drawing.Point(17, 85);
            this.axesNumericUpDown.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.axesNumericUpDown.Name = "axesNumericUpDown";
            this.axesNumericUpDown.Size = new System.Drawing.Size(75, 21);
            this.axesNumericUpDown.TabIndex = 0;
            this.axesNumericUpDown.ValueChanged += new System.EventHandler(this.axesNumericUpDown_ValueChanged);
            // 
            // exitButton
            // 
            this.exitButton.Location = new System.Drawing.Point(519, 371);
            this.exitButton.Name = "exitButton";
            this.exitButton.Size = new System.Drawing.Size(75, 23);
            this.exitButton.TabIndex = 6;
            this.exitButton.Text = "取消";
            this.exitButton.UseVisualStyleBackColor = true;
            this.exitButton.Click += new System.EventHandler(this.exitButton_Click);
            // 
            // OKButton
            // 
            this.OKButton.Location = new System.Drawing.Point(438, 371);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(75, 23);
            this.OKButton.TabIndex = 4;
            this.OKButton.Text = "确定";
            this.OKButton.UseVisualStyleBackColor = true;
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // tDGroupBox
            // 
            this.tDGroupBox.Controls.Add(this.tDShowCheckBox);
            this.tDGroupBox.Controls.Add(this.thicknessLabel);
            this.tDGroupBox.Controls.Add(this.thicknessTrackBar);
            this.tDGroupBox.Location = new System.Drawing.Point(135, 6);
            this.tDGroupBox.Name = "tDGroupBox";
            this.tDGroupBox.Size = new System.Drawing.Size(105, 150);
            this.tDGroupBox.TabIndex = 2;
            this.tDGroupBox.TabStop = false;
            this.tDGroupBox.Text = "3D设置";
            // 
            // settingGroupBox
            // 
            this.settingGroupBox.Controls.Add(this.tabControl);
            this.settingGroupBox.Location = new System.Drawing.Point(229, 16);
            this.settingGroupBox.Name = "settingGroupBox";
            this.settingGroupBox.Size = new System.Drawing.Size(371, 345);
            this.settingGroupBox.TabIndex = 5;
            this.settingGroupBox.TabStop = false;
            this.settingGroupBox.Text = "设置";
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.pieChartSymbolTabPage);
            this.tabControl.Location = new System.Drawing.Point(6, 51);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(359, 294);
            this.tabControl.TabIndex = 0;
            // 
            // pieChartSymbolTabPage
            // 
            this.pieChartSymbolTabPage.BackColor = System.Drawing.Color.Transparent;
            this.pieChartSymbolTabPage.Controls.Add(this.BarsGroupBox);
            this.pieChartSymbolTabPage.Controls.Add(this.OrentationGroupBox);
            this.pieChartSymbolTabPage.Controls.Add(this.sizeGroupBox);
            this.pieChartSymbolTabPage.Controls.Add(this.tDGroupBox);
            this.pieChartSymbolTabPage.Controls.Add(this.axesGroupBox);
            this.pieChartSymbolTabPage.Location = new System.Drawing.Point(4, 21);
            this.pieChartSymbolTabPage.Name = "pieChartSymbolTabPage";
            this.pieChartSymbolTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.pieChartSymbolTabPage.Size = new System.Drawing.Size(351, 269);
            this.pieChartSymbolTabPage.TabIndex = 0;
            this.pieChartSymbolTabPage.Text = "饼图";
            // 
            // BarsGroupBox
            // 
            this.BarsGroupBox.Controls.Add(this.spacingLabel);
            this.BarsGroupBox.Controls.Add(this.spacingNumericUpDown);
            this.BarsGroupBox.Controls.Add(this.widthLabel);
            this.BarsGroupBox.Controls.Add(this.widthNumericUpDown);
            this.BarsGroupBox.Location = new System.Drawing.Point(249, 6);
            this.BarsGroupBox.Name = "BarsGroupBox";
            this.BarsGroupBox.Size = new System.Drawing.Size(95, 150);
            this.BarsGroupBox.TabIndex = 3;
            this.BarsGroupBox.TabStop = false;
            this.BarsGroupBox.Text = "直方条设置";
            // 
            // spacingLabel
            // 
            this.spacingLabel.AutoSize = true;
            this.spacingLabel.Location = new System.Drawing.Point(7, 87);
            this.spacingLabel.Name = "spacingLabel";
            this.spacingLabel.Size = new System.Drawing.Size(29, 12);
            this.spacingLabel.TabIndex = 6;
            this.spacingLabel.Text = "间隔";
            // 
            // spacingNumericUpDown
            // 
            this.spacingNumericUpDown.Location = new System.Drawing.Point(9, 116);
            this.spacingNumericUpDown.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.spacingNumericUpDown.Name = "spacingNumericUpDown";
            this.spacingNumericUpDown.Size = new System.Drawing.Size(75, 21);
            this.spacingNumericUpDown.TabIndex = 5;
            this.spacingNumericUpDown.ValueChanged += new System.EventHandler(this.spacingNumericUpDown_ValueChanged);
            // 
            // widthLabel
            // 
            this.widthLabel.AutoSize = true;
            this.widthLabel.Location = new System.Drawing.Point(7, 20);
            this.widthLabel.Name = "widthLabel";
            this.widthLabel.Size = new System.Drawing.Size(29, 12);
            this.widthLabel.TabIndex = 4;
            this.widthLabel.Text = "宽度";
            // 
            // widthNumericUpDown
            // 
            this.widthNumericUpDown.Location = new System.Drawing.Point(9, 49);
            this.widthNumericUpDown.Maximum = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.widthNumericUpDown.Name = "widthNumericUpDown";
            this.widthNumericUpDown.Size = new System.Drawing.Size(75, 21);
            this.widthNumericUpDown.TabIndex = 0;
            this.widthNumericUpDown.ValueChanged += new System.EventHandler(this.widthNumericUpDown_ValueChanged);
            // 
            // OrentationGroupBox
            // 
            this.OrentationGroupBox.Controls.Add(this.pictureBox2);
            this.OrentationGroupBox.Controls.Add(this.pictureBox1);
            this.OrentationGroupBox.Controls.Add(this.columnRadioButton);
            this.OrentationGroupBox.Controls.Add(this.barRadioButton);
            this.OrentationGroupBox.Location = new System.Drawing.Point(135, 163);
            this.OrentationGroupBox.Name = "OrentationGroupBox";
            this.OrentationGroupBox.Size = new System.Drawing.Size(210, 94);
            this.OrentationGroupBox.TabIndex = 4;
            this.OrentationGroupBox.TabStop = false;
            this.OrentationGroupBox.Text = "方位设置";
            // 
            // columnRadioButton
            // 
            this.columnRadioButton.AutoSize = true;
            this.columnRadioButton.Location = new System.Drawing.Point(114, 72);
            this.columnRadioButton.Name = "columnRadioButton";
            this.columnRadioButton.Size = new System.Drawing.Size(83, 16);
            this.columnRadioButton.TabIndex = 1;
            this.columnRadioButton.Text = "列状(竖直)";
            this.columnRadioButton.UseVisualStyleBackColor = true;
            // 
            // barRadioButton
            // 
            this.barRadioButton.AutoSize = true;
            this.barRadioButton.Location = new System.Drawing.Point(10, 72);
            this.barRadioButton.Name = "barRadioButton";
            this.barRadioButton.Size = new System.Drawing.Size(83, 16);
            this.barRadioButton.TabIndex = 0;
            this.barRadioButton.TabStop = true;
            this.barRadioButton.Text = "条状(水平)";
            this.barRadioButton.UseVisualStyleBackColor = true;
            this.barRadioButton.CheckedChanged += new System.EventHandler(this.barRadioButton_CheckedChanged);
            // 
            // sizeGroupBox
            // 
            this.sizeGroupBox.Controls.Add(this.sizeNumericUpDown);
            this.sizeGroupBox.Controls.Add(this.sizeLabel);
            this.sizeGroupBox.Location = new System.Drawing.Point(6, 163);
            this.sizeGroupBox.Name = "sizeGroupBox";
            this.sizeGroupBox.Size = new System.Drawing.Size(110, 94);
            this.sizeGroupBox.TabIndex = 3;
            this.sizeGroupBox.TabStop = false;
            this.sizeGroupBox.Text = "尺寸设置";
            // 
            // sizeLabel
            // 
            this.sizeLabel.AutoSize = true;
            this.sizeLabel.Location = new System.Drawing.Point(15, 30);
            this.sizeLabel.Name = "sizeLabel";
            this.sizeLabel.Size = new System.Drawing.Size(65, 12);
            this.sizeLabel.TabIndex = 0;
            this.sizeLabel.Text = "尺寸最大值";
            // 
            // preViewGroupBox
            // 
            this.preViewGroupBox.Controls.Add(this.previewPictureBox);
            this.preViewGroupBox.Location = new System.Drawing.Point(13, 16);
            this.preViewGroupBox.Name = "preViewGroupBox";
            this.preViewGroupBox.Size = new System.Drawing.Size(200, 345);
            this.preViewGroupBox.TabIndex = 3;
            this.preViewGroupBox.TabStop = false;
            this.preViewGroupBox.Text = "预览";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(114, 16);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(59, 50);
            this.pictureBox2.TabIndex = 3;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(10, 16);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(59, 50);
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // previewPictureBox
            // 
            this.previewPictureBox.Location = new System.Drawing.Point(6, 39);
            this.previewPictureBox.Name = "previewPictureBox";
            this.previewPictureBox.Size = new System.Drawing.Size(188, 238);
            this.previewPictureBox.TabIndex = 0;
            this.previewPictureBox.TabStop = false;
            // 
            // frmBarChartSymbolProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(612, 411);
            this.Controls.Add(this.exitButton);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.settingGroupBox);
            this.Controls.Add(this.preViewGroupBox);
            this.Name = "frmBarChartSymbolProperties";
            this.Text = "柱状图属性设置";
            this.Load += new System.EventHandler(this.frmBarChartSymbolProperties_Load);
            ((System.ComponentModel.ISupportInitialize)(this.thicknessTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sizeNumericUpDown)).EndInit();
            this.axesGroupBox.ResumeLayout(false);
            this.axesGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axesNumericUpDown)).EndInit();
            this.tDGroupBox.ResumeLayout(false);
            this.tDGroupBox.PerformLayout();
            this.settingGroupBox.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.pieChartSymbolTabPage.ResumeLayout(false);
            this.BarsGroupBox.ResumeLayout(false);
            this.BarsGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spacingNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.widthNumericUpDown)).EndInit();
            this.OrentationGroupBox.ResumeLayout(false);
            this.OrentationGroupBox.PerformLayout();
            this.sizeGroupBox.ResumeLayout(false);
            this.sizeGroupBox.PerformLayout();
            this.preViewGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.previewPictureBox)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        #region 窗体初始化
        /// <summary>
        /// Setting a NumericUpDown value here raises its ValueChanged handler. That handler writes
        /// the value back into the symbol and redraws the preview. A stored value above a
        /// control's maximum is shown clamped with the handler off, so the symbol keeps it, e.g. a
        /// bar width of 15, until the spinner is changed.
        /// </summary>
        private void frmBarChartSymbolProperties_Load(object sender, EventArgs e)
        {
            #region 预览图片
            // The designer sets no image, so nothing needs disposing before this first assignment.
            previewPictureBox.Image = GetChartSymbolPreViewImg(this.pChartSymbol as IChartSymbol, previewPictureBox.Width, previewPictureBox.Height);
            #endregion

            #region 3D
            I3DChartSymbol p3dChartSymbol = this.pChartSymbol as I3DChartSymbol;
            // Checking the box raises tDShowCheckBox_CheckedChanged, which enables the track bar.
            // If Display3D is false, Checked is already false, no event fires and the track bar
            // stays disabled.
            tDShowCheckBox.Checked = p3dChartSymbol.Display3D;
            int maximum = this.thicknessTrackBar.Maximum;
            if (p3dChartSymbol.Thickness <= maximum)
            {
                // Setting Value in code does not raise Scroll, so the symbol's thickness is not
                // rewritten here. Convert.ToInt32 rounds, so a thickness of 12.5 shows as 12,
                // since .NET rounds halves to even.
                thicknessTrackBar.Value = Convert.ToInt32( p3dChartSymbol.Thickness);
            }
            else
            {
                // A thickness above 90 shows as 90 while the symbol keeps its stored value.
                thicknessTrackBar.Value = thicknessTrackBar.Maximum;
            }
            #endregion

            #region 中轴线
            // When true, this raises axesShowCheckBox_CheckedChanged, which enables the three axis
            // controls and redraws the preview.
            axesShowCheckBox.Checked = this.pChartSymbol.ShowAxes;
            ILineSymbol pLineSymbol = this.pChartSymbol.Axes;
            axesColorButton.Color = HelpFunction.ChangeEsriColorToVsColor(pLineSymbol.Color);
            int maxValue = Convert.ToInt32(axesNumericUpDown.Maximum);
            if (pLineSymbol.Width <= maxValue)
            {
                axesNumericUpDown.Value = Convert.ToDecimal( pLineSymbol.Width);
            }
            else
            {
                axesNumericUpDown.ValueChanged -= new EventHandler(axesNumericUpDown_ValueChanged);
                axesNumericUpDown.Value = axesNumericUpDown.Maximum;
                axesNumericUpDown.ValueChanged += new EventHandler(axesNumericUpDown_ValueChanged);
            }
            #endregion

            #region 直方条

            #region width
            int maxWidthValue = Convert.ToInt32(widthNumericUpDown.Maximum);
            if (this.pChartSymbol.Width <= maxWidthValue)
            {
                widthNumericUpDown.Value = Convert.ToDecimal( this.pChartSymbol.Width);
            }
            else
            {
                widthNumericUpDown.ValueChanged -= new EventHandler(widthNumericUpDown_ValueChanged);
                widthNumericUpDown.Value = widthNumericUpDown.Maximum;
                widthNumericUpDown.ValueChanged += new EventHandler(widthNumericUpDown_ValueChanged);
            }
            #endregion
            #region spacing
            int maxSpacingValue = Convert.ToInt32(spacingNumericUpDown.Maximum);
            if (this.pChartSymbol.Spacing <= maxSpacingValue)
            {
                spacingNumericUpDown.Value = Convert.ToDecimal(this.pChartSymbol.Spacing);
            }
            else
            {
                spacingNumericUpDown.ValueChanged -= new EventHandler(spacingNumericUpDown_ValueChanged);
                spacingNumericUpDown.Value = spacingNumericUpDown.Maximum;
                spacingNumericUpDown.ValueChanged += new EventHandler(spacingNumericUpDown_ValueChanged);
            }
            #endregion

            #endregion

            #region 方位设置
            // The two radio buttons share a group box, so only one can end up checked.
            // barRadioButton's handler fires whenever it flips, which covers a change made through
            // either button.
            barRadioButton.Checked = !this.pChartSymbol.VerticalBars;
            columnRadioButton.Checked = this.pChartSymbol.VerticalBars;
            #endregion

            #region 尺寸大小
            // A direct cast rather than as, so a symbol that is not a marker symbol raises
            // InvalidCastException here instead of a null reference later.
            IMarkerSymbol pMarkSymbol = (IMarkerSymbol)this.pChartSymbol;
            int maxSizeValue = Convert.ToInt32(sizeNumericUpDown.Maximum);
            if (pMarkSymbol.Size <= maxSizeValue)
            {
                sizeNumericUpDown.Value = Convert.ToDecimal( pMarkSymbol.Size);
            }
            else
            {
                sizeNumericUpDown.ValueChanged -= new EventHandler(sizeNumericUpDown_ValueChanged);
                sizeNumericUpDown.Value = sizeNumericUpDown.Maximum;
                sizeNumericUpDown.ValueChanged += new EventHandler(sizeNumericUpDown_ValueChanged);
            }
            #endregion
        }
        #endregion

        #region 预览
        /// <summary>
        /// 获取预览图片
        /// </summary>
        /// <param name="chartSymbol">源符号</param>
        private Bitmap GetChartSymbolPreViewImg(IChartSymbol chartSymbol, int width, int height)
        {
            // The preview works on its own copy so that changing MaxValue and the bar values below
            // does not alter the working symbol.
            IObjectCopy pObjectCopy = new ObjectCopyClass();
            IChartSymbol pChartSymbol = pObjectCopy.Copy(chartSymbol) as IChartSymbol; 
           
            #region reset chartSymbol
            // Every bar is given the maximum value. With three bars, for example, each gets 100 of
            // MaxValue 100, so all draw at full height whatever the symbol's real values are.
            pChartSymbol.MaxValue = 100;
            ISymbolArray symbolArray = pChartSymbol as ISymbolArray;
            for (int i = 0; i < symbolArray.SymbolCount; i++)
            {
                pChartSymbol.set_Value(i, 100);
            }
            #endregion

            SymbolToImage pToImg = new SymbolToImage();
            return pToImg.SymbolToBitmap(pChartSymbol as ISymbol, 0, width, height);

        }
        #endregion

        #region 3D设置改变
        /// <summary>
        /// The symbol's thickness is written only while 3D display is on.
        /// </summary>
        private void ThicknessTrackBar_Scroll(object sender, EventArgs e)
        {
            if (!this.tDShowCheckBox.Checked)
            {
                return;
            }
            I3DChartSymbol chartSymbol = this.pChartSymbol as I3DChartSymbol;
            chartSymbol.Thickness = thicknessTrackBar.Value;
            // The old bitmap is disposed before it is replaced so its GDI resources are released
            // at once. Every handler below does the same.
            if (this.previewPictureBox.Image != null) this.previewPictureBox.Image.Dispose();
            this.previewPictureBox.Image = GetChartSymbolPreViewImg(this.pChartSymbol as IChartSymbol, previewPictureBox.Width, previewPictureBox.Height);
        }

        /// <summary>
        /// Turning 3D off leaves the stored thickness in place, so turning it on again brings back
        /// the earlier depth.
        /// </summary>
        private void tDShowCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            I3DChartSymbol chartSymbol = this.pChartSymbol as I3DChartSymbol;
            if (!tDShowCheckBox.Checked)
            {
                thicknessTrackBar.Enabled = false;
                chartSymbol.Display3D = false;
            }
            else
            {
                thicknessTrackBar.Enabled = true;
                chartSymbol.Display3D = true;
            }
             
            if (this.previewPictureBox.Image != null) this.previewPictureBox.Image.Dispose();
            this.previewPictureBox.Image = GetChartSymbolPreViewImg(this.pChartSymbol as IChartSymbol, previewPictureBox.Width, previewPictureBox.Height);

        }
        #endregion

        #region 中轴线设置改变
        /// <summary>
        /// All three axis controls follow the checkbox, so width, colour and line style can only be
        /// edited while axes are shown.
        /// </summary>
        private void axesShowCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.axesShowCheckBox.Checked)
            {
                axesNumericUpDown.Enabled = false;
                axesButton.Enabled = false;
                axesColorButton.Enabled = false;
                pChartSymbol.ShowAxes = false;
            }
            else
            {
                axesNumericUpDown.Enabled = true;
                axesButton.Enabled = true;
                axesColorButton.Enabled = true;
                pChartSymbol.ShowAxes = true;
            }
            if (this.previewPictureBox.Image != null) this.previewPictureBox.Image.Dispose();
            this.previewPictureBox.Image = GetChartSymbolPreViewImg(this.pChartSymbol as IChartSymbol, previewPictureBox.Width, previewPictureBox.Height);
        }

        private void axesNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            // The changed line symbol is assigned back to Axes. That way the chart symbol receives
            // it whether or not the getter handed out a copy.
            ILineSymbol lineSymbol = this.pChartSymbol.Axes;
            lineSymbol.Width = Convert.ToDouble(this.axesNumericUpDown.Value);
            this.pChartSymbol.Axes = lineSymbol;

            if (this.previewPictureBox.Image != null) this.previewPictureBox.Image.Dispose();
            this.previewPictureBox.Image = GetChartSymbolPreViewImg(this.pChartSymbol as IChartSymbol, previewPictureBox.Width, previewPictureBox.Height);
        }

        private void axesColorButton_ColorChanged(object sender, ColorChangeEventArgs e)
        {
            ILineSymbol lineSymbol = this.pChartSymbol.Axes;
            lineSymbol.Color = HelpFunction.ChangeVsColorToEsriColor(axesColorButton.Color);
            this.pChartSymbol.Axes = lineSymbol;
            if (this.previewPictureBox.Image != null) this.previewPictureBox.Image.Dispose();
            this.previewPictureBox.Image = GetChartSymbolPreViewImg(this.pChartSymbol as IChartSymbol, previewPictureBox.Width, previewPictureBox.Height);
        }

        /// <summary>
        /// Opens the symbol picker on the current axis line. On OK it replaces the axis line with
        /// the picked symbol, clamped to the spinner's maximum.
        /// </summary>
        private void axesButton_Click(object sender, EventArgs e)
        {
            ILineSymbol lineSymbol = this.pChartSymbol.Axes;
            SymbolSelector pSymbolSelector = new SymbolSelector((ISymbol)lineSymbol);
            if (DialogResult.OK == pSymbolSelector.ShowDialog())
            {
                ILineSymbol pLineSymbol = (ILineSymbol)pSymbolSelector.Symbol;
                
                // Unlike Load, an oversized width is cut down in the symbol itself. A picked width
                // of 12 becomes 10 both in the line symbol and in the spinner.
                int maxValue = Convert.ToInt32(axesNumericUpDown.Maximum);
                if (pLineSymbol.Width <= maxValue)
                {
                     // If the value differs, this raises axesNumericUpDown_ValueChanged, which
                     // edits the old axis line and redraws. The assignment below then replaces
                     // that line with the picked one.
                     axesNumericUpDown.Value = Convert.ToDecimal( pLineSymbol.Width);
                }
                else
                {
                    pLineSymbol.Width = maxValue;
                    axesNumericUpDown.Value = axesNumericUpDown.Maximum;
                }
                this.pChartSymbol.Axes = pLineSymbol;

                if (this.previewPictureBox.Image != null) this.previewPictureBox.Image.Dispose();
                this.previewPictureBox.Image = GetChartSymbolPreViewImg(this.pChartSymbol as IChartSymbol, previewPictureBox.Width, previewPictureBox.Height);

                // The colour button is synced after the new line is stored, so it shows the picked
                // symbol's colour.
                axesColorButton.Color = HelpFunction.ChangeEsriColorToVsColor(pChartSymbol.Axes.Color);
            }
        }
        #endregion

        #region 柱状图设置
        /// <summary>
        /// The spinner has no decimal places set, so the user can only enter whole widths from 0 to
        /// 12.
        /// </summary>
        private void widthNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            pChartSymbol.Width = Convert.ToDouble(widthNumericUpDown.Value);
            if (this.previewPictureBox.Image != null) this.previewPictureBox.Image.Dispose();
            this.previewPictureBox.Image = GetChartSymbolPreViewImg(this.pChartSymbol as IChartSymbol, previewPictureBox.Width, previewPictureBox.Height);
        }

        private void spacingNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            pChartSymbol.Spacing = Convert.ToDouble(spacingNumericUpDown.Value);
            if (this.previewPictureBox.Image != null) this.previewPictureBox.Image.Dispose();
            this.previewPictureBox.Image = GetChartSymbolPreViewImg(this.pChartSymbol as IChartSymbol, previewPictureBox.Width, previewPictureBox.Height);
        }
        #endregion

        #region 尺寸设置
        private void sizeNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            IMarkerSymbol pMarkerSymbol = this.pChartSymbol as IMarkerSymbol;
            pMarkerSymbol.Size = Convert.ToDouble(sizeNumericUpDown.Value);
            if (this.previewPictureBox.Image != null) this.previewPictureBox.Image.Dispose();
            this.previewPictureBox.Image = GetChartSymbolPreViewImg(this.pChartSymbol as IChartSymbol, previewPictureBox.Width, previewPictureBox.Height);
        }
        #endregion

        #region 方位设置
        private void barRadioButton_CheckedChanged(object sender, EventArgs e)
        {
                // Unchecked means the column button is selected, so VerticalBars is simply the
                // opposite of this button.
                pChartSymbol.VerticalBars = !barRadioButton.Checked;
                if (this.previewPictureBox.Image != null) this.previewPictureBox.Image.Dispose();
                this.previewPictureBox.Image = GetChartSymbolPreViewImg(this.pChartSymbol as IChartSymbol, previewPictureBox.Width, previewPictureBox.Height);
        }
        #endregion







        private void OKButton_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it and returns OK to ShowDialog.
            this.DialogResult = DialogResult.OK;
        }

        private void exitButton_Click(object sender, EventArgs e)
        {
            // For a form shown with ShowDialog, closing it this way returns DialogResult.Cancel.
            this.Close();
        }

       

    }
}
