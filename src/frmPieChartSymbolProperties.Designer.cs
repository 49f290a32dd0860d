namespace LandMgr
{
    partial class frmPieChartSymbolProperties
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
            this.outlineShowCheckBox = new System.Windows.Forms.CheckBox();
            this.outlineNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.OrentationGroupBox = new System.Windows.Forms.GroupBox();
            this.clockwiseCheckBox = new System.Windows.Forms.CheckBox();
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
            this.OrentationGroupBox.SuspendLayout();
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
            this.pieChartSymbolTabPage.Controls.Add(this.OrentationGroupBox);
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
            // OrentationGroupBox
            // 
            this.OrentationGroupBox.Controls.Add(this.clockwiseCheckBox);
            this.OrentationGroupBox.Location = new System.Drawing.Point(6, 163);
            this.OrentationGroupBox.Name = "OrentationGroupBox";
            this.OrentationGroupBox.Size = new System.Drawing.Size(234, 94);
            this.OrentationGroupBox.TabIndex = 4;
            this.OrentationGroupBox.TabStop = false;
            this.OrentationGroupBox.Text = "方向设置";
            // 
            // clockwiseCheckBox
            // 
            this.clockwiseCheckBox.AutoSize = true;
            this.clockwiseCheckBox.Location = new System.Drawing.Point(17, 30);
            this.clockwiseCheckBox.Name = "clockwiseCheckBox";
            this.clockwiseCheckBox.Size = new System.Drawing.Size(60, 16);
            this.clockwiseCheckBox.TabIndex = 0;
            this.clockwiseCheckBox.Text = "顺时针";
            this.clockwiseCheckBox.UseVisualStyleBackColor = true;
            this.clockwiseCheckBox.CheckedChanged += new System.EventHandler(this.clockwiseCheckBox_CheckedChanged);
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
            // frmPieChartSymbolProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(612, 411);
            this.Controls.Add(this.exitButton);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.settingGroupBox);
            this.Controls.Add(this.preViewGroupBox);
            this.Name = "frmPieChartSymbolProperties";
            this.Text = "饼图属性设置";
            this.Load += new System.EventHandler(this.frmPieChartSymbolProperties_Load);
            this.settingGroupBox.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.pieChartSymbolTabPage.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.outlineNumericUpDown)).EndInit();
            this.OrentationGroupBox.ResumeLayout(false);
            this.OrentationGroupBox.PerformLayout();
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
        private System.Windows.Forms.GroupBox OrentationGroupBox;
        private System.Windows.Forms.CheckBox clockwiseCheckBox;
        private System.Windows.Forms.GroupBox tDGroupBox;
        private System.Windows.Forms.CheckBox tDShowCheckBox;
        private System.Windows.Forms.Label thicknessLabel;
        private System.Windows.Forms.TrackBar thicknessTrackBar;
        private System.Windows.Forms.GroupBox preViewGroupBox;
        private System.Windows.Forms.PictureBox previewPictureBox;
        private System.Windows.Forms.GroupBox groupBox2;
        private RenderLib.ColorButton outlineColorButton;
        private System.Windows.Forms.CheckBox outlineShowCheckBox;
        private System.Windows.Forms.NumericUpDown outlineNumericUpDown;
    }
}
