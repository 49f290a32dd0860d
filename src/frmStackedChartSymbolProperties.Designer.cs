namespace LandMgr
{
    partial class frmStackedChartSymbolProperties
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.exitButton = new System.Windows.Forms.Button();
            this.OKButton = new System.Windows.Forms.Button();
            this.settingGroupBox = new System.Windows.Forms.GroupBox();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.pieChartSymbolTabPage = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.outlineColorButton = new RenderLib.ColorButton();
            this.outlineLineButton = new System.Windows.Forms.Button();
            this.outlineShowCheckBox = new System.Windows.Forms.CheckBox();
            this.outlineNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.BarsGroupBox = new System.Windows.Forms.GroupBox();
            this.widthLabel = new System.Windows.Forms.Label();
            this.widthNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.OrentationGroupBox = new System.Windows.Forms.GroupBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.columnRadioButton = new System.Windows.Forms.RadioButton();
            this.barRadioButton = new System.Windows.Forms.RadioButton();
            this.sizeGroupBox = new System.Windows.Forms.GroupBox();
            this.sizeNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.sizeLabel = new System.Windows.Forms.Label();
            this.tDGroupBox = new System.Windows.Forms.GroupBox();
            this.tDShowCheckBox = new System.Windows.Forms.CheckBox();
            this.thicknessLabel = new System.Windows.Forms.Label();
            this.thicknessTrackBar = new System.Windows.Forms.TrackBar();
            this.preViewGroupBox = new System.Windows.Forms.GroupBox();
            this.previewPictureBox = new System.Windows.Forms.PictureBox();
            this.settingGroupBox.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.pieChartSymbolTabPage.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.outlineNumericUpDown)).BeginInit();
            this.BarsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.widthNumericUpDown)).BeginInit();
            this.OrentationGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.sizeGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sizeNumericUpDown)).BeginInit();
            this.tDGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.thicknessTrackBar)).BeginInit();
            this.preViewGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.previewPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // exitButton
            // 
            this.exitButton.Location = new System.Drawing.Point(519, 371);
            this.exitButton.Name = "exitButton";
            this.exitButton.Size = new System.Drawing.Size(75, 23);
            this.exitButton.TabIndex = 10;
            this.exitButton.Text = "取消";
            this.exitButton.UseVisualStyleBackColor = true;
            this.exitButton.Click += new System.EventHandler(this.exitButton_Click);
            // 
            // OKButton
            // 
            this.OKButton.Location = new System.Drawing.Point(438, 371);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(75, 23);
            this.OKButton.TabIndex = 8;
            this.OKButton.Text = "确定";
            this.OKButton.UseVisualStyleBackColor = true;
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // settingGroupBox
            // 
            this.settingGroupBox.Controls.Add(this.tabControl);
            this.settingGroupBox.Location = new System.Drawing.Point(229, 16);
            this.settingGroupBox.Name = "settingGroupBox";
            this.settingGroupBox.Size = new System.Drawing.Size(371, 345);
            this.settingGroupBox.TabIndex = 9;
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
            this.pieChartSymbolTabPage.Controls.Add(this.groupBox2);
            this.pieChartSymbolTabPage.Controls.Add(this.BarsGroupBox);
            this.pieChartSymbolTabPage.Controls.Add(this.OrentationGroupBox);
            this.pieChartSymbolTabPage.Controls.Add(this.sizeGroupBox);
            this.pieChartSymbolTabPage.Controls.Add(this.tDGroupBox);
            this.pieChartSymbolTabPage.Location = new System.Drawing.Point(4, 21);
            this.pieChartSymbolTabPage.Name = "pieChartSymbolTabPage";
            this.pieChartSymbolTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.pieChartSymbolTabPage.Size = new System.Drawing.Size(351, 269);
            this.pieChartSymbolTabPage.TabIndex = 0;
            this.pieChartSymbolTabPage.Text = "饼图";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.outlineColorButton);
            this.groupBox2.Controls.Add(this.outlineLineButton);
            this.groupBox2.Controls.Add(this.outlineShowCheckBox);
            this.groupBox2.Controls.Add(this.outlineNumericUpDown);
            this.groupBox2.Location = new System.Drawing.Point(6, 7);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(110, 150);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "边框线设置";
            // 
            // outlineColorButton
            // 
            this.outlineColorButton.Color = System.Drawing.Color.White;
            this.outlineColorButton.ColorButtonStyle = RenderLib.EnumColorButtonStyle.Dialog;
            this.outlineColorButton.ColorPanelStyle = RenderLib.EnumColorPanelStyle.CompleteVs;
            this.outlineColorButton.Enabled = false;
            this.outlineColorButton.Location = new System.Drawing.Point(17, 49);
            this.outlineColorButton.Name = "outlineColorButton";
            this.outlineColorButton.Size = new System.Drawing.Size(75, 23);
            this.outlineColorButton.TabIndex = 2;
            this.outlineColorButton.UseVisualStyleBackColor = true;
            this.outlineColorButton.ColorChanged += new RenderLib.ColorButton.ColorChangedEventHandler(this.outlineColorButton_ColorChanged);
            // 
            // outlineLineButton
            // 
            this.outlineLineButton.Enabled = false;
            this.outlineLineButton.Location = new System.Drawing.Point(17, 119);
            this.outlineLineButton.Name = "outlineLineButton";
            this.outlineLineButton.Size = new System.Drawing.Size(75, 23);
            this.outlineLineButton.TabIndex = 1;
            this.outlineLineButton.Text = "边框线";
            this.outlineLineButton.UseVisualStyleBackColor = true;
            this.outlineLineButton.Click += new System.EventHandler(this.outlineLineButton_Click);
            // 
            // outlineShowCheckBox
            // 
            this.outlineShowCheckBox.AutoSize = true;
            this.outlineShowCheckBox.Location = new System.Drawing.Point(17, 20);
            this.outlineShowCheckBox.Name = "outlineShowCheckBox";
            this.outlineShowCheckBox.Size = new System.Drawing.Size(48, 16);
            this.outlineShowCheckBox.TabIndex = 1;
            this.outlineShowCheckBox.Text = "显示";
            this.outlineShowCheckBox.UseVisualStyleBackColor = true;
            this.outlineShowCheckBox.CheckedChanged += new System.EventHandler(this.outlineShowCheckBox_CheckedChanged);
            // 
            // outlineNumericUpDown
            // 
            this.outlineNumericUpDown.Enabled = false;
            this.outlineNumericUpDown.Location = new System.Drawing.Point(17, 85);
            this.outlineNumericUpDown.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.outlineNumericUpDown.Name = "outlineNumericUpDown";
            this.outlineNumericUpDown.Size = new System.Drawing.Size(75, 21);
            this.outlineNumericUpDown.TabIndex = 0;
            this.outlineNumericUpDown.ValueChanged += new System.EventHandler(this.outlineNumericUpDown_ValueChanged);
            // 
            // BarsGroupBox
            // 
            this.BarsGroupBox.Controls.Add(this.widthLabel);
            this.BarsGroupBox.Controls.Add(this.widthNumericUpDown);
            this.BarsGroupBox.Location = new System.Drawing.Point(249, 6);
            this.BarsGroupBox.Name = "BarsGroupBox";
            this.BarsGroupBox.Size = new System.Drawing.Size(95, 150);
            this.BarsGroupBox.TabIndex = 3;
            this.BarsGroupBox.TabStop = false;
            this.BarsGroupBox.Text = "直方条设置";
            // 
            // widthLabel
            // 
            this.widthLabel.AutoSize = true;
            this.widthLabel.Location = new System.Drawing.Point(6, 55);
            this.widthLabel.Name = "widthLabel";
            this.widthLabel.Size = new System.Drawing.Size(29, 12);
            this.widthLabel.TabIndex = 4;
            this.widthLabel.Text = "宽度";
            // 
            // widthNumericUpDown
            // 
            this.widthNumericUpDown.Location = new System.Drawing.Point(8, 84);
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
            // sizeLabel
            // 
            this.sizeLabel.AutoSize = true;
            this.sizeLabel.Location = new System.Drawing.Point(15, 30);
            this.sizeLabel.Name = "sizeLabel";
            this.sizeLabel.Size = new System.Drawing.Size(65, 12);
            this.sizeLabel.TabIndex = 0;
            this.sizeLabel.Text = "尺寸最大值";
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
            this.thicknessTrackBar.Maximum = 32;
            this.thicknessTrackBar.Name = "thicknessTrackBar";
            this.thicknessTrackBar.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.thicknessTrackBar.Size = new System.Drawing.Size(45, 95);
            this.thicknessTrackBar.TabIndex = 1;
            this.thicknessTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.thicknessTrackBar.Scroll += new System.EventHandler(this.ThicknessTrackBar_Scroll);
            // 
            // preViewGroupBox
            // 
            this.preViewGroupBox.Controls.Add(this.previewPictureBox);
            this.preViewGroupBox.Location = new System.Drawing.Point(13, 16);
            this.preViewGroupBox.Name = "preViewGroupBox";
            this.preViewGroupBox.Size = new System.Drawing.Size(200, 345);
            this.preViewGroupBox.TabIndex = 7;
            this.preViewGroupBox.TabStop = false;
            this.preViewGroupBox.Text = "预览";
            // 
            // previewPictureBox
            // 
            this.previewPictureBox.Location = new System.Drawing.Point(6, 39);
            this.previewPictureBox.Name = "previewPictureBox";
            this.previewPictureBox.Size = new System.Drawing.Size(188, 238);
            this.previewPictureBox.TabIndex = 0;
            this.previewPictureBox.TabStop = false;
            // 
            // frmStackedChartSymbolProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(612, 411);
            this.Controls.Add(this.exitButton);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.settingGroupBox);
            this.Controls.Add(this.preViewGroupBox);
            this.Name = "frmStackedChartSymbolProperties";
            this.Text = "直方图属性设置";
            this.Load += new System.EventHandler(this.frmStackedChartSymbolProperties_Load);
            this.settingGroupBox.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.pieChartSymbolTabPage.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.outlineNumericUpDown)).EndInit();
            this.BarsGroupBox.ResumeLayout(false);
            this.BarsGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.widthNumericUpDown)).EndInit();
            this.OrentationGroupBox.ResumeLayout(false);
            this.OrentationGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.sizeGroupBox.ResumeLayout(false);
            this.sizeGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sizeNumericUpDown)).EndInit();
            this.tDGroupBox.ResumeLayout(false);
            this.tDGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.thicknessTrackBar)).EndInit();
            this.preViewGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.previewPictureBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button exitButton;
        private System.Windows.Forms.Button OKButton;
        private System.Windows.Forms.GroupBox settingGroupBox;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage pieChartSymbolTabPage;
        private System.Windows.Forms.GroupBox BarsGroupBox;
        private System.Windows.Forms.Label widthLabel;
        private System.Windows.Forms.NumericUpDown widthNumericUpDown;
        private System.Windows.Forms.GroupBox OrentationGroupBox;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.RadioButton columnRadioButton;
        private System.Windows.Forms.RadioButton barRadioButton;
        private System.Windows.Forms.GroupBox sizeGroupBox;
        private System.Windows.Forms.NumericUpDown sizeNumericUpDown;
        private System.Windows.Forms.Label sizeLabel;
        private System.Windows.Forms.GroupBox tDGroupBox;
        private System.Windows.Forms.CheckBox tDShowCheckBox;
        private System.Windows.Forms.Label thicknessLabel;
        private System.Windows.Forms.TrackBar thicknessTrackBar;
        private System.Windows.Forms.GroupBox preViewGroupBox;
        private System.Windows.Forms.PictureBox previewPictureBox;
        private System.Windows.Forms.GroupBox groupBox2;
        private RenderLib.ColorButton outlineColorButton;
        private System.Windows.Forms.Button outlineLineButton;
        private System.Windows.Forms.CheckBox outlineShowCheckBox;
        private System.Windows.Forms.NumericUpDown outlineNumericUpDown;
    }
}
