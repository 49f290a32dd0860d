namespace LandMgr
{
    partial class SymbolSelector
    {
        private ESRI.ArcGIS.Controls.AxSymbologyControl axSymbologyControl1;
        private RenderLib.ColorButton colorButton;
        private System.Windows.Forms.PictureBox previewPictureBox;
        private System.Windows.Forms.GroupBox previewGroupBox;
        private System.Windows.Forms.GroupBox optionGroupBox;
        private System.Windows.Forms.Button OKButton;
        private System.Windows.Forms.Button OpenStyleButton;
        private System.Windows.Forms.Label outLineColorLabel;
        private System.Windows.Forms.Label angleLabel;
        private System.Windows.Forms.Label sizeLabel;
        private System.Windows.Forms.Label colorLabel;
        private RenderLib.ColorButton outLineColorButton;
        private System.Windows.Forms.NumericUpDown sizeNumericUpDown;
        private System.Windows.Forms.NumericUpDown angleNumericUpDown;
        private System.Windows.Forms.GroupBox textOptionSymbolGroupBox;
        private System.Windows.Forms.CheckBox textSymbolFontUnderLineCheckBox;
        private System.Windows.Forms.CheckBox textSymbolFontItalicCheckBox;
        private System.Windows.Forms.CheckBox textSymbolFontBoldCheckBox;
        private RenderLib.ColorButton textSymbolColorButton;
        private System.Windows.Forms.ComboBox textSymbolFontSizeComboBox;
        private System.Windows.Forms.ComboBox textSymbolFontComboBox;
        private System.Windows.Forms.Label textSymbolFontStyleLabel;
        private System.Windows.Forms.Label textSymbolFontSizeLabel;
        private System.Windows.Forms.Label textSymbolColorLabel;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SymbolSelector));
            this.axSymbologyControl1 = new ESRI.ArcGIS.Controls.AxSymbologyControl();
            this.previewPictureBox = new System.Windows.Forms.PictureBox();
            this.previewGroupBox = new System.Windows.Forms.GroupBox();
            this.optionGroupBox = new System.Windows.Forms.GroupBox();
            this.angleNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.sizeNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.outLineColorButton = new RenderLib.ColorButton();
            this.outLineColorLabel = new System.Windows.Forms.Label();
            this.angleLabel = new System.Windows.Forms.Label();
            this.sizeLabel = new System.Windows.Forms.Label();
            this.colorLabel = new System.Windows.Forms.Label();
            this.colorButton = new RenderLib.ColorButton();
            this.OKButton = new System.Windows.Forms.Button();
            this.OpenStyleButton = new System.Windows.Forms.Button();
            this.textOptionSymbolGroupBox = new System.Windows.Forms.GroupBox();
            this.textSymbolFontStyleLabel = new System.Windows.Forms.Label();
            this.textSymbolFontSizeLabel = new System.Windows.Forms.Label();
            this.textSymbolColorLabel = new System.Windows.Forms.Label();
            this.textSymbolFontUnderLineCheckBox = new System.Windows.Forms.CheckBox();
            this.textSymbolFontItalicCheckBox = new System.Windows.Forms.CheckBox();
            this.textSymbolFontBoldCheckBox = new System.Windows.Forms.CheckBox();
            this.textSymbolColorButton = new RenderLib.ColorButton();
            this.textSymbolFontSizeComboBox = new System.Windows.Forms.ComboBox();
            this.textSymbolFontComboBox = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.axSymbologyControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.previewPictureBox)).BeginInit();
            this.previewGroupBox.SuspendLayout();
            this.optionGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.angleNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sizeNumericUpDown)).BeginInit();
            this.textOptionSymbolGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // axSymbologyControl1
            // 
            this.axSymbologyControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.axSymbologyControl1.Location = new System.Drawing.Point(12, 12);
            this.axSymbologyControl1.Name = "axSymbologyControl1";
            this.axSymbologyControl1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axSymbologyControl1.OcxState")));
            this.axSymbologyControl1.Size = new System.Drawing.Size(347, 325);
            this.axSymbologyControl1.TabIndex = 0;
            this.axSymbologyControl1.OnItemSelected += new ESRI.ArcGIS.Controls.ISymbologyControlEvents_Ax_OnItemSelectedEventHandler(this.axSymbologyControl1_OnItemSelected);
            // 
            // previewPictureBox
            // 
            this.previewPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.previewPictureBox.BackColor = System.Drawing.SystemColors.Control;
            this.previewPictureBox.Location = new System.Drawing.Point(6, 20);
            this.previewPictureBox.Name = "previewPictureBox";
            this.previewPictureBox.Size = new System.Drawing.Size(188, 113);
            this.previewPictureBox.TabIndex = 2;
            this.previewPictureBox.TabStop = false;
            // 
            // previewGroupBox
            // 
            this.previewGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.previewGroupBox.Controls.Add(this.previewPictureBox);
            this.previewGroupBox.Location = new System.Drawing.Point(365, 12);
            this.previewGroupBox.Name = "previewGroupBox";
            this.previewGroupBox.Size = new System.Drawing.Size(200, 139);
            this.previewGroupBox.TabIndex = 3;
            this.previewGroupBox.TabStop = false;
            this.previewGroupBox.Text = "预览";
            // 
            // optionGroupBox
            // 
            this.optionGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.optionGroupBox.Controls.Add(this.angleNumericUpDown);
            this.optionGroupBox.Controls.Add(this.sizeNumericUpDown);
            this.optionGroupBox.Controls.Add(this.outLineColorButton);
            this.optionGroupBox.Controls.Add(this.outLineColorLabel);
            this.optionGroupBox.Controls.Add(this.angleLabel);
            this.optionGroupBox.Controls.Add(this.sizeLabel);
            this.optionGroupBox.Controls.Add(this.colorLabel);
            this.optionGroupBox.Controls.Add(this.colorButton);
            this.optionGroupBox.Location = new System.Drawing.Point(365, 157);
            this.optionGroupBox.Name = "optionGroupBox";
            this.optionGroupBox.Size = new System.Drawing.Size(200, 148);
            this.optionGroupBox.TabIndex = 4;
            this.optionGroupBox.TabStop = false;
            this.optionGroupBox.Text = "设置";
            this.optionGroupBox.Visible = false;
            // 
            // angleNumericUpDown
            // 
            this.angleNumericUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.angleNumericUpDown.Location = new System.Drawing.Point(118, 87);
            this.angleNumericUpDown.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.angleNumericUpDown.Minimum = new decimal(new int[] {
            360,
            0,
            0,
            -2147483648});
            this.angleNumericUpDown.Name = "angleNumericUpDown";
            this.angleNumericUpDown.Size = new System.Drawing.Size(75, 21);
            this.angleNumericUpDown.TabIndex = 8;
            this.angleNumericUpDown.Visible = false;
            this.angleNumericUpDown.ValueChanged += new System.EventHandler(this.angleNumericUpDown_ValueChanged);
            // 
            // sizeNumericUpDown
            // 
            this.sizeNumericUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sizeNumericUpDown.DecimalPlaces = 1;
            this.sizeNumericUpDown.Location = new System.Drawing.Point(118, 59);
            this.sizeNumericUpDown.Name = "sizeNumericUpDown";
            this.sizeNumericUpDown.Size = new System.Drawing.Size(75, 21);
            this.sizeNumericUpDown.TabIndex = 7;
            this.sizeNumericUpDown.Visible = false;
            this.sizeNumericUpDown.ValueChanged += new System.EventHandler(this.sizeNumericUpDown_ValueChanged);
            // 
            // outLineColorButton
            // 
            this.outLineColorButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.outLineColorButton.Color = System.Drawing.Color.White;
            this.outLineColorButton.ColorButtonStyle = RenderLib.EnumColorButtonStyle.Normal;
            this.outLineColorButton.ColorPanelStyle = RenderLib.EnumColorPanelStyle.Normal;
            this.outLineColorButton.Location = new System.Drawing.Point(118, 114);
            this.outLineColorButton.Name = "outLineColorButton";
            this.outLineColorButton.Size = new System.Drawing.Size(75, 23);
            this.outLineColorButton.TabIndex = 6;
            this.outLineColorButton.UseVisualStyleBackColor = true;
            this.outLineColorButton.Visible = false;
            this.outLineColorButton.ColorChanged += new RenderLib.ColorButton.ColorChangedEventHandler(this.outLineColorButton_ColorChanged);
            // 
            // outLineColorLabel
            // 
            this.outLineColorLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.outLineColorLabel.AutoSize = true;
            this.outLineColorLabel.Location = new System.Drawing.Point(7, 119);
            this.outLineColorLabel.Name = "outLineColorLabel";
            this.outLineColorLabel.Size = new System.Drawing.Size(53, 12);
            this.outLineColorLabel.TabIndex = 5;
            this.outLineColorLabel.Text = "边框颜色";
            this.outLineColorLabel.Visible = false;
            // 
            // angleLabel
            // 
            this.angleLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.angleLabel.AutoSize = true;
            this.angleLabel.Location = new System.Drawing.Point(7, 89);
            this.angleLabel.Name = "angleLabel";
            this.angleLabel.Size = new System.Drawing.Size(29, 12);
            this.angleLabel.TabIndex = 4;
            this.angleLabel.Text = "角度";
            this.angleLabel.Visible = false;
            // 
            // sizeLabel
            // 
            this.sizeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sizeLabel.AutoSize = true;
            this.sizeLabel.Location = new System.Drawing.Point(7, 61);
            this.sizeLabel.Name = "sizeLabel";
            this.sizeLabel.Size = new System.Drawing.Size(29, 12);
            this.sizeLabel.TabIndex = 3;
            this.sizeLabel.Text = "大小";
            this.sizeLabel.Visible = false;
            // 
            // colorLabel
            // 
            this.colorLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.colorLabel.AutoSize = true;
            this.colorLabel.Location = new System.Drawing.Point(7, 30);
            this.colorLabel.Name = "colorLabel";
            this.colorLabel.Size = new System.Drawing.Size(29, 12);
            this.colorLabel.TabIndex = 2;
            this.colorLabel.Text = "颜色";
            this.colorLabel.Visible = false;
            // 
            // colorButton
            // 
            this.colorButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.colorButton.Color = System.Drawing.Color.White;
            this.colorButton.ColorButtonStyle = RenderLib.EnumColorButtonStyle.Normal;
            this.colorButton.ColorPanelStyle = RenderLib.EnumColorPanelStyle.Normal;
            this.colorButton.Location = new System.Drawing.Point(118, 25);
            this.colorButton.Name = "colorButton";
            this.colorButton.Size = new System.Drawing.Size(75, 23);
            this.colorButton.TabIndex = 1;
            this.colorButton.UseVisualStyleBackColor = true;
            this.colorButton.Visible = false;
            this.colorButton.ColorChanged += new RenderLib.ColorButton.ColorChangedEventHandler(this.colorButton_ColorChanged);
            // 
            // OKButton
            // 
            this.OKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OKButton.Location = new System.Drawing.Point(490, 343);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(75, 23);
            this.OKButton.TabIndex = 5;
            this.OKButton.Text = "确定";
            this.OKButton.UseVisualStyleBackColor = true;
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // OpenStyleButton
            // 
            this.OpenStyleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OpenStyleButton.Location = new System.Drawing.Point(371, 343);
            this.OpenStyleButton.Name = "OpenStyleButton";
            this.OpenStyleButton.Size = new System.Drawing.Size(75, 23);
            this.OpenStyleButton.TabIndex = 6;
            this.OpenStyleButton.Text = "更多symbol";
            this.OpenStyleButton.UseVisualStyleBackColor = true;
            this.OpenStyleButton.Click += new System.EventHandler(this.OpenStyleButton_Click);
            // 
            // textOptionSymbolGroupBox
            // 
            this.textOptionSymbolGroupBox.Controls.Add(this.textSymbolFontStyleLabel);
            this.textOptionSymbolGroupBox.Controls.Add(this.textSymbolFontSizeLabel);
            this.textOptionSymbolGroupBox.Controls.Add(this.textSymbolColorLabel);
            this.textOptionSymbolGroupBox.Controls.Add(this.textSymbolFontUnderLineCheckBox);
            this.textOptionSymbolGroupBox.Controls.Add(this.textSymbolFontItalicCheckBox);
            this.textOptionSymbolGroupBox.Controls.Add(this.textSymbolFontBoldCheckBox);
            this.textOptionSymbolGroupBox.Controls.Add(this.textSymbolColorButton);
            this.textOptionSymbolGroupBox.Controls.Add(this.textSymbolFontSizeComboBox);
            this.textOptionSymbolGroupBox.Controls.Add(this.textSymbolFontComboBox);
            this.textOptionSymbolGroupBox.Location = new System.Drawing.Point(365, 157);
            this.textOptionSymbolGroupBox.Name = "textOptionSymbolGroupBox";
            this.textOptionSymbolGroupBox.Size = new System.Drawing.Size(200, 148);
            this.textOptionSymbolGroupBox.TabIndex = 9;
            this.textOptionSymbolGroupBox.TabStop = false;
            this.textOptionSymbolGroupBox.Text = "设置";
            this.textOptionSymbolGroupBox.Visible = false;
            // 
            // textSymbolFontStyleLabel
            // 
            this.textSymbolFontStyleLabel.AutoSize = true;
            this.textSymbolFontStyleLabel.Location = new System.Drawing.Point(14, 121);
            this.textSymbolFontStyleLabel.Name = "textSymbolFontStyleLabel";
            this.textSymbolFontStyleLabel.Size = new System.Drawing.Size(29, 12);
            this.textSymbolFontStyleLabel.TabIndex = 19;
            this.textSymbolFontStyleLabel.Text = "样式";
            // 
            // textSymbolFontSizeLabel
            // 
            this.textSymbolFontSizeLabel.AutoSize = true;
            this.textSymbolFontSizeLabel.Location = new System.Drawing.Point(14, 89);
            this.textSymbolFontSizeLabel.Name = "textSymbolFontSizeLabel";
            this.textSymbolFontSizeLabel.Size = new System.Drawing.Size(29, 12);
            this.textSymbolFontSizeLabel.TabIndex = 18;
            this.textSymbolFontSizeLabel.Text = "大小";
            // 
            // textSymbolColorLabel
            // 
            this.textSymbolColorLabel.AutoSize = true;
            this.textSymbolColorLabel.Location = new System.Drawing.Point(14, 22);
            this.textSymbolColorLabel.Name = "textSymbolColorLabel";
            this.textSymbolColorLabel.Size = new System.Drawing.Size(29, 12);
            this.textSymbolColorLabel.TabIndex = 17;
            this.textSymbolColorLabel.Text = "颜色";
            // 
            // textSymbolFontUnderLineCheckBox
            // 
            this.textSymbolFontUnderLineCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.textSymbolFontUnderLineCheckBox.AutoSize = true;
            this.textSymbolFontUnderLineCheckBox.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textSymbolFontUnderLineCheckBox.Location = new System.Drawing.Point(134, 116);
            this.textSymbolFontUnderLineCheckBox.Name = "textSymbolFontUnderLineCheckBox";
            this.textSymbolFontUnderLineCheckBox.Size = new System.Drawing.Size(51, 22);
            this.textSymbolFontUnderLineCheckBox.TabIndex = 16;
            this.textSymbolFontUnderLineCheckBox.Text = "下划线";
            this.textSymbolFontUnderLineCheckBox.UseVisualStyleBackColor = true;
            this.textSymbolFontUnderLineCheckBox.CheckedChanged += new System.EventHandler(this.textSymbolFontUnderLineCheckBox_CheckedChanged);
            // 
            // textSymbolFontItalicCheckBox
            // 
            this.textSymbolFontItalicCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.textSymbolFontItalicCheckBox.AutoSize = true;
            this.textSymbolFontItalicCheckBox.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textSymbolFontItalicCheckBox.Location = new System.Drawing.Point(92, 116);
            this.textSymbolFontItalicCheckBox.Name = "textSymbolFontItalicCheckBox";
            this.textSymbolFontItalicCheckBox.Size = new System.Drawing.Size(39, 22);
            this.textSymbolFontItalicCheckBox.TabIndex = 15;
            this.textSymbolFontItalicCheckBox.Text = "斜体";
            this.textSymbolFontItalicCheckBox.UseVisualStyleBackColor = true;
            this.textSymbolFontItalicCheckBox.CheckedChanged += new System.EventHandler(this.textSymbolFontItalicCheckBox_CheckedChanged);
            // 
            // textSymbolFontBoldCheckBox
            // 
            this.textSymbolFontBoldCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.textSymbolFontBoldCheckBox.AutoSize = true;
            this.textSymbolFontBoldCheckBox.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textSymbolFontBoldCheckBox.Location = new System.Drawing.Point(49, 116);
            this.textSymbolFontBoldCheckBox.Name = "textSymbolFontBoldCheckBox";
            this.textSymbolFontBoldCheckBox.Size = new System.Drawing.Size(41, 22);
            this.textSymbolFontBoldCheckBox.TabIndex = 14;
            this.textSymbolFontBoldCheckBox.Text = "粗体";
            this.textSymbolFontBoldCheckBox.UseVisualStyleBackColor = true;
            this.textSymbolFontBoldCheckBox.CheckedChanged += new System.EventHandler(this.textSymbolFontBoldCheckBox_CheckedChanged);
            // 
            // textSymbolColorButton
            // 
            this.textSymbolColorButton.Color = System.Drawing.Color.Black;
            this.textSymbolColorButton.ColorButtonStyle = RenderLib.EnumColorButtonStyle.Normal;
            this.textSymbolColorButton.ColorPanelStyle = RenderLib.EnumColorPanelStyle.Normal;
            this.textSymbolColorButton.Location = new System.Drawing.Point(73, 17);
            this.textSymbolColorButton.Name = "textSymbolColorButton";
            this.textSymbolColorButton.Size = new System.Drawing.Size(75, 23);
            this.textSymbolColorButton.TabIndex = 13;
            this.textSymbolColorButton.UseVisualStyleBackColor = true;
            this.textSymbolColorButton.ColorChanged += new RenderLib.ColorButton.ColorChangedEventHandler(this.textSymbolColorButton_ColorChanged);
            // 
            // textSymbolFontSizeComboBox
            // 
            this.textSymbolFontSizeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.textSymbolFontSizeComboBox.FormattingEnabled = true;
            this.textSymbolFontSizeComboBox.Location = new System.Drawing.Point(85, 86);
            this.textSymbolFontSizeComboBox.Name = "textSymbolFontSizeComboBox";
            this.textSymbolFontSizeComboBox.Size = new System.Drawing.Size(46, 20);
            this.textSymbolFontSizeComboBox.TabIndex = 12;
            this.textSymbolFontSizeComboBox.SelectedIndexChanged += new System.EventHandler(this.textSymbolFontSizeComboBox_SelectedIndexChanged);
            // 
            // textSymbolFontComboBox
            // 
            this.textSymbolFontComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.textSymbolFontComboBox.FormattingEnabled = true;
            this.textSymbolFontComboBox.Location = new System.Drawing.Point(16, 52);
            this.textSymbolFontComboBox.Name = "textSymbolFontComboBox";
            this.textSymbolFontComboBox.Size = new System.Drawing.Size(169, 20);
            this.textSymbolFontComboBox.TabIndex = 11;
            this.textSymbolFontComboBox.SelectedIndexChanged += new System.EventHandler(this.textSymbolFontComboBox_SelectedIndexChanged);
            // 
            // SymbolSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(599, 378);
            this.Controls.Add(this.textOptionSymbolGroupBox);
            this.Controls.Add(this.OpenStyleButton);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.optionGroupBox);
            this.Controls.Add(this.previewGroupBox);
            this.Controls.Add(this.axSymbologyControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SymbolSelector";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "符号选择器";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SymbolSelector_FormClosing);
            this.Load += new System.EventHandler(this.SymbolSelector_Load);
            ((System.ComponentModel.ISupportInitialize)(this.axSymbologyControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.previewPictureBox)).EndInit();
            this.previewGroupBox.ResumeLayout(false);
            this.optionGroupBox.ResumeLayout(false);
            this.optionGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.angleNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sizeNumericUpDown)).EndInit();
            this.textOptionSymbolGroupBox.ResumeLayout(false);
            this.textOptionSymbolGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
