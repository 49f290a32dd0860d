namespace  LandMgr
{
     public   partial   class  frmPropertySetting
    {
        private   void  InitializeComponent()
        {
            components  =   new  System.ComponentModel.Container();
            System.Windows.Forms.TreeNode fNode1  =   new  System.Windows.Forms.TreeNode( " 单一符号 " );
            System.Windows.Forms.TreeNode fNode2  =   new  System.Windows.Forms.TreeNode( " 唯一值符号 " );
            System.Windows.Forms.TreeNode fNode3  =   new  System.Windows.Forms.TreeNode( " 范围值符号 " );
            System.Windows.Forms.TreeNode fNode4  =   new  System.Windows.Forms.TreeNode( " 点密度专题图 " );
            System.Windows.Forms.TreeNode fNode5  =   new  System.Windows.Forms.TreeNode( " 饼状专题图 " );
            System.Windows.Forms.TreeNode fNode6  =   new  System.Windows.Forms.TreeNode( " 柱状专题图 " );
            System.Windows.Forms.TreeNode fNode7  =   new  System.Windows.Forms.TreeNode( " 条状专题图 " );
            this .PropertyTabControl  =   new  System.Windows.Forms.TabControl();
            this .GeneralTabPage  =   new  System.Windows.Forms.TabPage();
            this .layerQueryButton  =   new  System.Windows.Forms.Button();
            this .layerQueryLabel  =   new  System.Windows.Forms.Label();
            this .layerQueryTextBox  =   new  System.Windows.Forms.TextBox();
            this .layerTranspareLabel2  =   new  System.Windows.Forms.Label();
            this .layerScaleGroupBox  =   new  System.Windows.Forms.GroupBox();
            this .label3  =   new  System.Windows.Forms.Label();
            this .label1  =   new  System.Windows.Forms.Label();
            this .layerMaxScaleComboBox  =   new  System.Windows.Forms.ComboBox();
            this .layerMinScaleComboBox  =   new  System.Windows.Forms.ComboBox();
            this .layerScaleDiffRadioButton  =   new  System.Windows.Forms.RadioButton();
            this .layerScaleSameRadioButton  =   new  System.Windows.Forms.RadioButton();
            this .layerTranspareNumericUpDown  =   new  System.Windows.Forms.NumericUpDown();
            this .layerTranspareLabel  =   new  System.Windows.Forms.Label();
            this .layerTransparencyCheckBox  =   new  System.Windows.Forms.CheckBox();
            this .SymbolTabPage  =   new  System.Windows.Forms.TabPage();
            this .uniqueValueRendererPanel  =   new  System.Windows.Forms.Panel();
            this .addAllValueButton  =   new  System.Windows.Forms.Button();
            this .createColorRampButton  =   new  System.Windows.Forms.Button();
            this .colorRampGroupBox  =   new  System.Windows.Forms.GroupBox();
            this .colorRampComboBox  =   new  System.Windows.Forms.ComboBox();
            this .fieldGroupBox  =   new  System.Windows.Forms.GroupBox();
            this .colorRampPictureBox  =   new  System.Windows.Forms.PictureBox();
            this .fieldComboBox  =   new  System.Windows.Forms.ComboBox();
            this .colorRampTable  =   new  XPTable.Models.Table();
            this .dotDensityRendererPanel  =   new  System.Windows.Forms.Panel();
            this .dotDensityRendererColorRampButton  =   new  System.Windows.Forms.Button();
            this .groupBox5  =   new  System.Windows.Forms.GroupBox();
            this .dotDensityRendererColorRampComboBox  =   new  System.Windows.Forms.ComboBox();
            this .dotDensityRendererBackGroundGroupBox  =   new  System.Windows.Forms.GroupBox();
            this .dotDensityRendererOutLineButton  =   new  System.Windows.Forms.Button();
            this .dotDensityRendererMDCheckBox  =   new  System.Windows.Forms.CheckBox();
            this .dotDensityRendererFPCheckBox  =   new  System.Windows.Forms.CheckBox();
            this .dotDensityRendererDotGroupBox  =   new  System.Windows.Forms.GroupBox();
            this .dotDensityRendererMaxLabel  =   new  System.Windows.Forms.Label();
            this .dotDensityRendererMeanLabel  =   new  System.Windows.Forms.Label();
            this .dotDensityRendererMinLabel  =   new  System.Windows.Forms.Label();
            this .label2  =   new  System.Windows.Forms.Label();
            this .dotDensityRendererSizeLabel  =   new  System.Windows.Forms.Label();
            this .dotDensityRendererSizeTextBox  =   new  System.Windows.Forms.TextBox();
            this .dotDensityRendererValueTextBox  =   new  System.Windows.Forms.TextBox();
            this .dotDensityRendererMaxPictureBox  =   new  System.Windows.Forms.PictureBox();
            this .dotDensityRendererMeanPictureBox  =   new  System.Windows.Forms.PictureBox();
            this .dotDensityRendererMinPictureBox  =   new  System.Windows.Forms.PictureBox();
            this .dotDensityRendererFieldGroupBox  =   new  System.Windows.Forms.GroupBox();
            this .dotDensityRendererRemoveAllButton  =   new  System.Windows.Forms.Button();
            this .dotDensityRendererRemoveButton  =   new  System.Windows.Forms.Button();
            this .dotDensityRendererAddButton  =   new  System.Windows.Forms.Button();
            this .dotDensityRendererTable  =   new  XPTable.Models.Table();
            this .dotDensityRendererTreeView  =   new  System.Windows.Forms.TreeView();
            this .chartRendererBarPanel  =   new  System.Windows.Forms.Panel();
            this .chartRendererBarSizeButton  =   new  System.Windows.Forms.Button();
            this .chartRendererBarPropertiesButton  =   new  System.Windows.Forms.Button();
            this .chartRenderBarOverlapCheckBox  =   new  System.Windows.Forms.CheckBox();
            this .chartRendererBarColorRampButton  =   new  System.Windows.Forms.Button();
            this .chartRendererBarColorRampGroupBox  =   new  System.Windows.Forms.GroupBox();
            this .chartRendererBarColorRampComboBox  =   new  System.Windows.Forms.ComboBox();
            this .chartRendererBarGroupBox  =   new  System.Windows.Forms.GroupBox();
            this .chartRendererBarRemoveAllButton  =   new  System.Windows.Forms.Button();
            this .chartRendererBarRemoveButton  =   new  System.Windows.Forms.Button();
            this .chartRendererBarAddButton  =   new  System.Windows.Forms.Button();
            this .chartRendererBarTable  =   new  XPTable.Models.Table();
            this .chartRendererBarTreeView  =   new  System.Windows.Forms.TreeView();
            this .chartRendererBarBackgroundGroupBox  =   new  System.Windows.Forms.GroupBox();
            this .chartRendererBarBackFillSymbolButton  =   new  System.Windows.Forms.Button();
            this .chartRendererStackedPanel  =   new  System.Windows.Forms.Panel();
            this .chartRendererStackedBackgroundGroupBox  =   new  System.Windows.Forms.GroupBox();
            this .chartRendererStackedBackFillSymbolButton  =   new  System.Windows.Forms.Button();
            this .chartRendererStackedSizeButton  =   new  System.Windows.Forms.Button();
            this .chartRendererStackedPropertiesButton  =   new  System.Windows.Forms.Button();
            this .chartRenderStackedOverlapCheckBox  =   new  System.Windows.Forms.CheckBox();
            this .button13  =   new  System.Windows.Forms.Button();
            this .groupBox4  =   new  System.Windows.Forms.GroupBox();
            this .chartRendererStackedColorRampComboBox  =   new  System.Windows.Forms.ComboBox();
            this .chartRendererStackedGroupBox  =   new  System.Windows.Forms.GroupBox();
            this .chartRendererStackedRemoveAllButton  =   new  System.Windows.Forms.Button();
            this .chartRendererStackedRemoveButton  =   new  System.Windows.Forms.Button();
            this .chartRendererStackedAddButton  =   new  System.Windows.Forms.Button();
            this .chartRendererStackedTable  =   new  XPTable.Models.Table();
            this .chartRendererStackedTreeView  =   new  System.Windows.Forms.TreeView();
            this .breaksRendererPanel  =   new  System.Windows.Forms.Panel();
            this .breaksRendererColorRampGroupBox  =   new  System.Windows.Forms.GroupBox();
            this .breaksRendererColorRampComboBox  =   new  System.Windows.Forms.ComboBox();
            this .breaksRendererTable  =   new  XPTable.Models.Table();
            this .breaksRendererCountGroupBox  =   new  System.Windows.Forms.GroupBox();
            this .breaksCountComboBox  =   new  System.Windows.Forms.ComboBox();
            this .breaksRendererCreateColorRampButton  =   new  System.Windows.Forms.Button();
            this .breaksRendererFieldGroupBox  =   new  System.Windows.Forms.GroupBox();
            this .breaksRendererFieldComboBox  =   new  System.Windows.Forms.ComboBox();
            this .rendererPictureBox  =   new  System.Windows.Forms.PictureBox();
            this .chartRendererPanel  =   new  System.Windows.Forms.Panel();
            this .chartRendererBackFillSymbolGroupBox  =   new  System.Windows.Forms.GroupBox();
            this .chartRendererBackFillSymbolButton  =   new  System.Windows.Forms.Button();
            this .chartRendererSizeButton  =   new  System.Windows.Forms.Button();
            this .chartRendererPropertiesButton  =   new  System.Windows.Forms.Button();
            this .chartRenderOverlapCheckBox  =   new  System.Windows.Forms.CheckBox();
            this .chartRendererColorRampButton  =   new  System.Windows.Forms.Button();
            this .chartRendererColorRampGroupBox  =   new  System.Windows.Forms.GroupBox();
            this .chartRendererColorRampComboBox  =   new  System.Windows.Forms.ComboBox();
            this .chartRendererGroupBox  =   new  System.Windows.Forms.GroupBox();
            this .chartRendererRemoveAllButton  =   new  System.Windows.Forms.Button();
            this .chartRendererRemoveButton  =   new  System.Windows.Forms.Button();
            this .chartRendererAddButton  =   new  System.Windows.Forms.Button();
            this .chartRendererTable  =   new  XPTable.Models.Table();
            this .chartRendererTreeView  =   new  System.Windows.Forms.TreeView();
            this .RenderTreeView  =   new  System.Windows.Forms.TreeView();
            this .totalLabel  =   new  System.Windows.Forms.Label();
            this .simpleRendererPanel  =   new  System.Windows.Forms.Panel();
            this .symbolLabelTextBox  =   new  System.Windows.Forms.TextBox();
            this .symbolLabelLabel  =   new  System.Windows.Forms.Label();
            this .symbolButton  =   new  System.Windows.Forms.Button();
            this .OKButton  =   new  System.Windows.Forms.Button();
            this .cancelButton  =   new  System.Windows.Forms.Button();
            this .colorRampImageList  =   new  System.Windows.Forms.ImageList( this .components);
            this .symbolImageColumn  =   new  XPTable.Models.ImageColumn();
            this .imageColumn1  =   new  XPTable.Models.ImageColumn();
            this .imageColumn2  =   new  XPTable.Models.ImageColumn();
            this .button1  =   new  System.Windows.Forms.Button();
            this .button2  =   new  System.Windows.Forms.Button();
            this .groupBox1  =   new  System.Windows.Forms.GroupBox();
            this .button3  =   new  System.Windows.Forms.Button();
            this .button7  =   new  System.Windows.Forms.Button();
            this .groupBox2  =   new  System.Windows.Forms.GroupBox();
            this .comboBox1  =   new  System.Windows.Forms.ComboBox();
            this .groupBox3  =   new  System.Windows.Forms.GroupBox();
            this .button8  =   new  System.Windows.Forms.Button();
            this .button9  =   new  System.Windows.Forms.Button();
            this .button10  =   new  System.Windows.Forms.Button();
            this .table1  =   new  XPTable.Models.Table();
            this .treeView1  =   new  System.Windows.Forms.TreeView();
            this .label4  =   new  System.Windows.Forms.Label();
            this .textBox1  =   new  System.Windows.Forms.TextBox();
            this .dotDensityRendererBackColorColorButton  =   new  RenderLib.ColorButton();
            this .labelLabel  =   new  System.Windows.Forms.Label();
            this .labelStateCheckBox  =   new  System.Windows.Forms.CheckBox();
            this .textSymbolGroupBox  =   new  System.Windows.Forms.GroupBox();
            this .textSymbolPreViewPictureBox  =   new  System.Windows.Forms.PictureBox();
            this .textSymbolFontComboBox  =   new  System.Windows.Forms.ComboBox();
            this .textSymbolFontSizeComboBox  =   new  System.Windows.Forms.ComboBox();
            this .textSymbolColorButton  =   new  RenderLib.ColorButton();
            this .textSymbolFontBoldCheckBox  =   new  System.Windows.Forms.CheckBox();
            this .textSymbolButton  =   new  System.Windows.Forms.Button();
            this .textSymbolFontItalicCheckBox  =   new  System.Windows.Forms.CheckBox();
            this .textSymbolFontUnderLineCheckBox  =   new  System.Windows.Forms.CheckBox();
            this .optionGroupBox  =   new  System.Windows.Forms.GroupBox();
            this .button5  =   new  System.Windows.Forms.Button();
            this .button6  =   new  System.Windows.Forms.Button();
            this .labelExpressionButton  =   new  System.Windows.Forms.Button();
            this .labelExpressiLabel  =   new  System.Windows.Forms.Label();
            this .labelComboBox  =   new  System.Windows.Forms.ComboBox();
            this .LabelTabPage  =   new  System.Windows.Forms.TabPage();
            this .PropertyTabControl.SuspendLayout();
            this .GeneralTabPage.SuspendLayout();
            this .layerScaleGroupBox.SuspendLayout();
            (( System.ComponentModel.ISupportInitialize)( this .layerTranspareNumericUpDown )).BeginInit();
            this .SymbolTabPage.SuspendLayout();
            this .uniqueValueRendererPanel.SuspendLayout();
            this .colorRampGroupBox.SuspendLayout();
            this .fieldGroupBox.SuspendLayout();
            (( System.ComponentModel.ISupportInitialize)( this .colorRampPictureBox )).BeginInit();
            (( System.ComponentModel.ISupportInitialize)( this .colorRampTable )).BeginInit();
            this .dotDensityRendererPanel.SuspendLayout();
            this .groupBox5.SuspendLayout();
            this .dotDensityRendererBackGroundGroupBox.SuspendLayout();
            this .dotDensityRendererDotGroupBox.SuspendLayout();
            (( System.ComponentModel.ISupportInitialize)( this .dotDensityRendererMaxPictureBox )).BeginInit();
            (( System.ComponentModel.ISupportInitialize)( this .dotDensityRendererMeanPictureBox )).BeginInit();
            (( System.ComponentModel.ISupportInitialize)( this .dotDensityRendererMinPictureBox )).BeginInit();
            this .dotDensityRendererFieldGroupBox.SuspendLayout();
            (( System.ComponentModel.ISupportInitialize)( this .dotDensityRendererTable )).BeginInit();
            this .chartRendererBarPanel.SuspendLayout();
            this .chartRendererBarColorRampGroupBox.SuspendLayout();
            this .chartRendererBarGroupBox.SuspendLayout();
            (( System.ComponentModel.ISupportInitialize)( this .chartRendererBarTable )).BeginInit();
            this .chartRendererBarBackgroundGroupBox.SuspendLayout();
            this .chartRendererStackedPanel.SuspendLayout();
            this .chartRendererStackedBackgroundGroupBox.SuspendLayout();
            this .groupBox4.SuspendLayout();
            this .chartRendererStackedGroupBox.SuspendLayout();
            (( System.ComponentModel.ISupportInitialize)( this .chartRendererStackedTable )).BeginInit();
            this .breaksRendererPanel.SuspendLayout();
            this .breaksRendererColorRampGroupBox.SuspendLayout();
            (( System.ComponentModel.ISupportInitialize)( this .breaksRendererTable )).BeginInit();
            this .breaksRendererCountGroupBox.SuspendLayout();
            this .breaksRendererFieldGroupBox.SuspendLayout();
            (( System.ComponentModel.ISupportInitialize)( this .rendererPictureBox )).BeginInit();
            this .chartRendererPanel.SuspendLayout();
            this .chartRendererBackFillSymbolGroupBox.SuspendLayout();
            this .chartRendererColorRampGroupBox.SuspendLayout();
            this .chartRendererGroupBox.SuspendLayout();
            (( System.ComponentModel.ISupportInitialize)( this .chartRendererTable )).BeginInit();
            this .simpleRendererPanel.SuspendLayout();
            this .groupBox1.SuspendLayout();
            this .groupBox2.SuspendLayout();
            this .groupBox3.SuspendLayout();
            (( System.ComponentModel.ISupportInitialize)( this .table1 )).BeginInit();
            this .textSymbolGroupBox.SuspendLayout();
            (( System.ComponentModel.ISupportInitialize)( this .textSymbolPreViewPictureBox )).BeginInit();
            this .optionGroupBox.SuspendLayout();
            this .LabelTabPage.SuspendLayout();
            this .SuspendLayout();
            //  
            // PropertyTabControl
            //  
            this .PropertyTabControl.Anchor  =   System.Windows.Forms.AnchorStyles.Left  |  System.Windows.Forms.AnchorStyles.Right;
            this .PropertyTabControl.Controls.Add( this .GeneralTabPage);
            this .PropertyTabControl.Controls.Add( this .LabelTabPage);
            this .PropertyTabControl.Controls.Add( this .SymbolTabPage);
            this .PropertyTabControl.Location  =   new  System.Drawing.Point( - 1 ,  54 );
            this .PropertyTabControl.Name  =   " PropertyTabControl " ;
            this .PropertyTabControl.SelectedIndex  =   0 ;
            this .PropertyTabControl.Size  =   new  System.Drawing.Size( 635 ,  360 );
            this .PropertyTabControl.TabIndex  =   0 ;
            this .PropertyTabControl.Selected  +=   new  System.Windows.Forms.TabControlEventHandler( this .PropertyTabControl_Selected);
            this .PropertyTabControl.SelectedIndexChanged  +=   new  System.EventHandler( this .PropertyTabControl_SelectedIndexChanged);
            //  
            // GeneralTabPage
            //  
            this .GeneralTabPage.Controls.Add( this .layerQueryButton);
            this .GeneralTabPage.Controls.Add( this .layerQueryLabel);
            this .GeneralTabPage.Controls.Add( this .layerQueryTextBox);
            this .GeneralTabPage.Controls.Add( this .layerTranspareLabel2);
            this .GeneralTabPage.Controls.Add( this .layerScaleGroupBox);
            this .GeneralTabPage.Controls.Add( this .layerTranspareNumericUpDown);
            this .GeneralTabPage.Controls.Add( this .layerTranspareLabel);
            this .GeneralTabPage.Controls.Add( this .layerTransparencyCheckBox);
            this .GeneralTabPage.Font  =   new  System.Drawing.Font( " 宋体 " ,  9F , System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,  (( byte) (134)));
            this .GeneralTabPage.Location  =   new  System.Drawing.Point( 4 ,  21 );
            this .GeneralTabPage.Name  =   " GeneralTabPage " ;
            this .GeneralTabPage.Size  =   new  System.Drawing.Size( 627 ,  335 );
            this .GeneralTabPage.TabIndex  =   2 ;
            this .GeneralTabPage.Text  =   " 基本设置 " ;
            this .GeneralTabPage.UseVisualStyleBackColor  =   true ;
            //  
            // layerQueryButton
            //  
            this .layerQueryButton.Location  =   new  System.Drawing.Point( 300 ,  49 );
            this .layerQueryButton.Name  =   " layerQueryButton " ;
            this .layerQueryButton.Size  =   new  System.Drawing.Size( 75 ,  23 );
            this .layerQueryButton.TabIndex  =   7 ;
            this .layerQueryButton.Text  =   " 查询 " ;
            this .layerQueryButton.UseVisualStyleBackColor  =   true ;
            this .layerQueryButton.Visible  =   false ;
            //  
            // layerQueryLabel
            //  
            this .layerQueryLabel.AutoSize  =   true ;
            this .layerQueryLabel.Location  =   new  System.Drawing.Point( 18 ,  54 );
            this .layerQueryLabel.Name  =   " layerQueryLabel " ;
            this .layerQueryLabel.Size  =   new  System.Drawing.Size( 173 ,  12 );
            this .layerQueryLabel.TabIndex  =   6 ;
            this .layerQueryLabel.Text  =   " 满足下面条件的要素才会显示： " ;
            //  
            // layerQueryTextBox
            //  
            this .layerQueryTextBox.Location  =   new  System.Drawing.Point( 20 ,  94 );
            this .layerQueryTextBox.Multiline  =   true ;
            this .layerQueryTextBox.Name  =   " layerQueryTextBox " ;
            this .layerQueryTextBox.Size  =   new  System.Drawing.Size( 355 ,  74 );
            this .layerQueryTextBox.TabIndex  =   5 ;
            //  
            // layerTranspareLabel2
            //  
            this .layerTranspareLabel2.AutoSize  =   true ;
            this .layerTranspareLabel2.Font  =   new  System.Drawing.Font( " 宋体 " ,  10.5F , System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,  (( byte) (134)));
            this .layerTranspareLabel2.Location  =   new  System.Drawing.Point( 251 ,  22 );
            this .layerTranspareLabel2.Name  =   " layerTranspareLabel2 " ;
            this .layerTranspareLabel2.Size  =   new  System.Drawing.Size( 14 ,  14 );
            this .layerTranspareLabel2.TabIndex  =   4 ;
            this .layerTranspareLabel2.Text  =   " % " ;
            //  
            // layerScaleGroupBox
            //  
            this .layerScaleGroupBox.Controls.Add( this .label3);
            this .layerScaleGroupBox.Controls.Add( this .label1);
            this .layerScaleGroupBox.Controls.Add( this .layerMaxScaleComboBox);
            this .layerScaleGroupBox.Controls.Add( this .layerMinScaleComboBox);
            this .layerScaleGroupBox.Controls.Add( this .layerScaleDiffRadioButton);
            this .layerScaleGroupBox.Controls.Add( this .layerScaleSameRadioButton);
            this .layerScaleGroupBox.Location  =   new  System.Drawing.Point( 20 ,  174 );
            this .layerScaleGroupBox.Name  =   " layerScaleGroupBox " ;
            this .layerScaleGroupBox.Size  =   new  System.Drawing.Size( 355 ,  149 );
            this .layerScaleGroupBox.TabIndex  =   3 ;
            this .layerScaleGroupBox.TabStop  =   false ;
            this .layerScaleGroupBox.Text  =   " 缩放范围 " ;
            //  
            // label3
            //  
            this .label3.AutoSize  =   true ;
            this .label3.Location  =   new  System.Drawing.Point( 26 ,  110 );
            this .label3.Name  =   " label3 " ;
            this .label3.Size  =   new  System.Drawing.Size( 65 ,  12 );
            this .label3.TabIndex  =   5 ;
            this .label3.Text  =   " 最大比例尺 " ;
            //  
            // label1
            //  
            this .label1.AutoSize  =   true ;
            this .label1.Location  =   new  System.Drawing.Point( 26 ,  78 );
            this .label1.Name  =   " label1 " ;
            this .label1.Size  =   new  System.Drawing.Size( 65 ,  12 );
            this .label1.TabIndex  =   4 ;
            this .label1.Text  =   " 最小比例尺 " ;
            //  
            // layerMaxScaleComboBox
            //  
            this .layerMaxScaleComboBox.Enabled  =   false ;
            this .layerMaxScaleComboBox.FormattingEnabled  =   true ;
            this .layerMaxScaleComboBox.Location  =   new  System.Drawing.Point( 107 ,  107 );
            this .layerMaxScaleComboBox.Name  =   " layerMaxScaleComboBox " ;
            this .layerMaxScaleComboBox.Size  =   new  System.Drawing.Size( 121 ,  20 );
            this .layerMaxScaleComboBox.TabIndex  =   3 ;
            this .layerMaxScaleComboBox.KeyUp  +=   new  System.Windows.Forms.KeyEventHandler( this .layerMaxScaleComboBox_KeyUp);
            //  
            // layerMinScaleComboBox
            //  
            this .layerMinScaleComboBox.Enabled  =   false ;
            this .layerMinScaleComboBox.FormattingEnabled  =   true ;
            this .layerMinScaleComboBox.Location  =   new  System.Drawing.Point( 107 ,  75 );
            this .layerMinScaleComboBox.Name  =   " layerMinScaleComboBox " ;
            this .layerMinScaleComboBox.Size  =   new  System.Drawing.Size( 121 ,  20 );
            this .layerMinScaleComboBox.TabIndex  =   2 ;
            this .layerMinScaleComboBox.KeyUp  +=   new  System.Windows.Forms.KeyEventHandler( this .layerMinScaleComboBox_KeyUp);
            //  
            // layerScaleDiffRadioButton
            //  
            this .layerScaleDiffRadioButton.AutoSize  =   true ;
            this .layerScaleDiffRadioButton.Location  =   new  System.Drawing.Point( 7 ,  47 );
            this .layerScaleDiffRadioButton.Name  =   " layerScaleDiffRadioButton " ;
            this .layerScaleDiffRadioButton.Size  =   new  System.Drawing.Size( 167 ,  16 );
            this .layerScaleDiffRadioButton.TabIndex  =   1 ;
            this .layerScaleDiffRadioButton.TabStop  =   true ;
            this .layerScaleDiffRadioButton.Text  =   " 不显示当前图层当缩放到： " ;
            this .layerScaleDiffRadioButton.UseVisualStyleBackColor  =   true ;
            //  
            // layerScaleSameRadioButton
            //  
            this .layerScaleSameRadioButton.AutoSize  =   true ;
            this .layerScaleSameRadioButton.Checked  =   true ;
            this .layerScaleSameRadioButton.Location  =   new  System.Drawing.Point( 7 ,  21 );
            this .layerScaleSameRadioButton.Name  =   " layerScaleSameRadioButton " ;
            this .layerScaleSameRadioButton.Size  =   new  System.Drawing.Size( 203 ,  16 );
            this .layerScaleSameRadioButton.TabIndex  =   0 ;
            this .layerScaleSameRadioButton.TabStop  =   true ;
            this .layerScaleSameRadioButton.Text  =   " 用同一比例尺设置显示所用的图层 " ;
            this .layerScaleSameRadioButton.UseVisualStyleBackColor  =   true ;
            this .layerScaleSameRadioButton.CheckedChanged  +=   new  System.EventHandler( this .layerScaleSameRadioButton_CheckedChanged);
            //  
            // layerTranspareNumericUpDown
            //  
            this .layerTranspareNumericUpDown.Enabled  =   false ;
            this .layerTranspareNumericUpDown.Location  =   new  System.Drawing.Point( 182 ,  18 );
            this .layerTranspareNumericUpDown.Name  =   " layerTranspareNumericUpDown " ;
            this .layerTranspareNumericUpDown.Size  =   new  System.Drawing.Size( 66 ,  21 );
            this .layerTranspareNumericUpDown.TabIndex  =   2 ;
            this .layerTranspareNumericUpDown.TextAlign  =   System.Windows.Forms.HorizontalAlignment.Right;
            this .layerTranspareNumericUpDown.ValueChanged  +=   new  System.EventHandler( this .layerTranspareNumericUpDown_ValueChanged);
            //  
            // layerTranspareLabel
            //  
            this .layerTranspareLabel.AutoSize  =   true ;
            this .layerTranspareLabel.Location  =   new  System.Drawing.Point( 125 ,  23 );
            this .layerTranspareLabel.Name  =   " layerTranspareLabel " ;
            this .layerTranspareLabel.Size  =   new  System.Drawing.Size( 41 ,  12 );
            this .layerTranspareLabel.TabIndex  =   1 ;
            this .layerTranspareLabel.Text  =   " 透明度 " ;
            //  
            // layerTransparencyCheckBox
            //  
            this .layerTransparencyCheckBox.AutoSize  =   true ;
            this .layerTransparencyCheckBox.Location  =   new  System.Drawing.Point( 20 ,  22 );
            this .layerTransparencyCheckBox.Name  =   " layerTransparencyCheckBox " ;
            this .layerTransparencyCheckBox.Size  =   new  System.Drawing.Size( 84 ,  16 );
            this .layerTransparencyCheckBox.TabIndex  =   0 ;
            this .layerTransparencyCheckBox.Text  =   " 使用透明度 " ;
            this .layerTransparencyCheckBox.UseVisualStyleBackColor  =   true ;
            this .layerTransparencyCheckBox.CheckedChanged  +=   new  System.EventHandler( this .layerTransparencyCheckBox_CheckedChanged);
            //  
            // SymbolTabPage
            //  
            this .SymbolTabPage.BackColor  =  System.Drawing.Color.Transparent;
            this .SymbolTabPage.Controls.Add( this .uniqueValueRendererPanel);
            this .SymbolTabPage.Controls.Add( this .dotDensityRendererPanel);
            this .SymbolTabPage.Controls.Add( this .chartRendererBarPanel);
            this .SymbolTabPage.Controls.Add( this .chartRendererStackedPanel);
            this .SymbolTabPage.Controls.Add( this .breaksRendererPanel);
            this .SymbolTabPage.Controls.Add( this .rendererPictureBox);
            this .SymbolTabPage.Controls.Add( this .chartRendererPanel);
            this .SymbolTabPage.Controls.Add( this .RenderTreeView);
            this .SymbolTabPage.Controls.Add( this .totalLabel);
            this .SymbolTabPage.Controls.Add( this .simpleRendererPanel);
            this .SymbolTabPage.Location  =   new  System.Drawing.Point( 4 ,  21 );
            this .SymbolTabPage.Name  =   " SymbolTabPage " ;
            this .SymbolTabPage.Padding  =   new  System.Windows.Forms.Padding( 3 );
            this .SymbolTabPage.Size  =   new  System.Drawing.Size( 627 ,  335 );
            this .SymbolTabPage.TabIndex  =   1 ;
            this .SymbolTabPage.Text  =   "符号" ;
            this .SymbolTabPage.UseVisualStyleBackColor  =   true ;
            this .SymbolTabPage.Click  +=   new  System.EventHandler( this .SymbolTabPage_Click);
            //  
            // uniqueValueRendererPanel
            //  
            this .uniqueValueRendererPanel.Controls.Add( this .addAllValueButton);
            this .uniqueValueRendererPanel.Controls.Add( this .createColorRampButton);
            this .uniqueValueRendererPanel.Controls.Add( this .colorRampGroupBox);
            this .uniqueValueRendererPanel.Controls.Add( this .fieldGroupBox);
            this .uniqueValueRendererPanel.Controls.Add( this .colorRampTable);
            this .uniqueValueRendererPanel.Location  =   new  System.Drawing.Point( 148 ,  23 );
            this .uniqueValueRendererPanel.Name  =   " uniqueValueRendererPanel " ;
            this .uniqueValueRendererPanel.Size  =   new  System.Drawing.Size( 472 ,  309 );
            this .uniqueValueRendererPanel.TabIndex  =   6 ;
            this .uniqueValueRendererPanel.Visible  =   false ;
            //  
            // addAllValueButton
            //  
            this .addAllValueButton.Location  =   new  System.Drawing.Point( 2 ,  277 );
            this .addAllValueButton.Name  =   " addAllValueButton " ;
            this .addAllValueButton.Size  =   new  System.Drawing.Size( 75 ,  23 );
            this .addAllValueButton.TabIndex  =   7 ;
            this .addAllValueButton.Text  =   " 添加所有值 " ;
            this .addAllValueButton.UseVisualStyleBackColor  =   true ;
            this .addAllValueButton.Click  +=   new  System.EventHandler( this .addAllValueButton_Click);
            //  
            // createColorRampButton
            //  
            this .createColorRampButton.Location  =   new  System.Drawing.Point( 404 ,  18 );
            this .createColorRampButton.Name  =   " createColorRampButton " ;
            this .createColorRampButton.Size  =   new  System.Drawing.Size( 60 ,  38 );
            this .createColorRampButton.TabIndex  =   6 ;
            this .createColorRampButton.Text  =   " 自定义颜色条 " ;
            this .createColorRampButton.UseVisualStyleBackColor  =   true ;
            this .createColorRampButton.Click  +=   new  System.EventHandler( this .createColorRampButton_Click);
            //  
            // colorRampGroupBox
            //  
            this .colorRampGroupBox.Controls.Add( this .colorRampComboBox);
            this .colorRampGroupBox.Location  =   new  System.Drawing.Point( 206 ,  12 );
            this .colorRampGroupBox.Name  =   " colorRampGroupBox " ;
            this .colorRampGroupBox.Size  =   new  System.Drawing.Size( 178 ,  44 );
            this .colorRampGroupBox.TabIndex  =   5 ;
            this .colorRampGroupBox.TabStop  =   false ;
            this .colorRampGroupBox.Text  =   " 选择颜色条 " ;
            //  
            // colorRampComboBox
            //  
            this .colorRampComboBox.FormattingEnabled  =   true ;
            this .colorRampComboBox.Location  =   new  System.Drawing.Point( 5 ,  16 );
            this .colorRampComboBox.Name  =   " colorRampComboBox " ;
            this .colorRampComboBox.Size  =   new  System.Drawing.Size( 167 ,  20 );
            this .colorRampComboBox.TabIndex  =   7 ;
            this .colorRampComboBox.DrawItem  +=   new  System.Windows.Forms.DrawItemEventHandler( this .colorRampComboBox_DrawItem);
            this .colorRampComboBox.SelectedIndexChanged  +=   new  System.EventHandler( this .colorRampComboBox_SelectedIndexChanged);
            //  
            // fieldGroupBox
            //  
            this .fieldGroupBox.Controls.Add( this .colorRampPictureBox);
            this .fieldGroupBox.Controls.Add( this .fieldComboBox);
            this .fieldGroupBox.Location  =   new  System.Drawing.Point( 0 ,  12 );
            this .fieldGroupBox.Name  =   " fieldGroupBox " ;
            this .fieldGroupBox.Size  =   new  System.Drawing.Size( 181 ,  44 );
            this .fieldGroupBox.TabIndex  =   4 ;
            this .fieldGroupBox.TabStop  =   false ;
            this .fieldGroupBox.Text  =   " 选择字段 " ;
            //  
            // colorRampPictureBox
            //  
            this .colorRampPictureBox.Location  =   new  System.Drawing.Point( 85 , - 10 );
            this .colorRampPictureBox.Name  =   " colorRampPictureBox " ;
            this .colorRampPictureBox.Size  =   new  System.Drawing.Size( 15 ,  20 );
            this .colorRampPictureBox.TabIndex  =   0 ;
            this .colorRampPictureBox.TabStop  =   false ;
            this .colorRampPictureBox.Visible  =   false ;
            this .colorRampPictureBox.Click  +=   new  System.EventHandler( this .uniqueRendererPictureBox_Click);
            //  
            // fieldComboBox
            //  
            this .fieldComboBox.DropDownStyle  =  System.Windows.Forms.ComboBoxStyle.DropDownList;
            this .fieldComboBox.FormattingEnabled  =   true ;
            this .fieldComboBox.Location  =   new  System.Drawing.Point( 6 ,  16 );
            this .fieldComboBox.Name  =   " fieldComboBox " ;
            this .fieldComboBox.Size  =   new  System.Drawing.Size( 155 ,  20 );
            this .fieldComboBox.TabIndex  =   2 ;
            this .fieldComboBox.SelectedIndexChanged  +=   new  System.EventHandler( this .fieldComboBox_SelectedIndexChanged);
            //  
            // colorRampTable
            //  
            this .colorRampTable.HeaderFont  =   (( System.Drawing.Font)( new  System.Drawing.Font( " 宋体 " ,  9F , System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,  (( byte) (134)))));
            this .colorRampTable.Location  =   new  System.Drawing.Point( 2 ,  63 );
            this .colorRampTable.MultiSelect  =   true ;
            this .colorRampTable.Name  =   " colorRampTable " ;
            this .colorRampTable.NoItemsText  =   "" ;
            this .colorRampTable.Size  =   new  System.Drawing.Size( 462 ,  208 );
            this .colorRampTable.TabIndex  =   7 ;
            //  
            // dotDensityRendererPanel
            //  
            this .dotDensityRendererPanel.Controls.Add( this .dotDensityRendererColorRampButton);
            this .dotDensityRendererPanel.Controls.Add( this .groupBox5);
            this .dotDensityRendererPanel.Controls.Add( this .dotDensityRendererBackGroundGroupBox);
            this .dotDensityRendererPanel.Controls.Add( this .dotDensityRendererMDCheckBox);
            this .dotDensityRendererPanel.Controls.Add( this .dotDensityRendererFPCheckBox);
            this .dotDensityRendererPanel.Controls.Add( this .dotDensityRendererDotGroupBox);
            this .dotDensityRendererPanel.Controls.Add( this .dotDensityRendererFieldGroupBox);
            this .dotDensityRendererPanel.Location  =   new  System.Drawing.Point( 148 ,  19 );
            this .dotDensityRendererPanel.Name  =   " dotDensityRendererPanel " ;
            this .dotDensityRendererPanel.Size  =   new  System.Drawing.Size( 473 ,  313 );
            this .dotDensityRendererPanel.TabIndex  =   3 ;
            this .dotDensityRendererPanel.Visible  =   false ;
            //  
            // dotDensityRendererColorRampButton
            //  
            this .dotDensityRendererColorRampButton.Location  =   new  System.Drawing.Point( 290 ,  204 );
            this .dotDensityRendererColorRampButton.Name  =   " dotDensityRendererColorRampButton " ;
            this .dotDensityRendererColorRampButton.Size  =   new  System.Drawing.Size( 94 ,  23 );
            this .dotDensityRendererColorRampButton.TabIndex  =   10 ;
            this .dotDensityRendererColorRampButton.Text  =   " 自定义颜色条 " ;
            this .dotDensityRendererColorRampButton.UseVisualStyleBackColor  =   true ;
            this .dotDensityRendererColorRampButton.Click  +=   new  System.EventHandler( this .dotDensityRendererColorRampButton_Click);
            //  
            // groupBox5
            //  
            this .groupBox5.Controls.Add( this .dotDensityRendererColorRampComboBox);
            this .groupBox5.Location  =   new  System.Drawing.Point( 277 ,  156 );
            this .groupBox5.Name  =   " groupBox5 " ;
            this .groupBox5.Size  =   new  System.Drawing.Size( 188 ,  44 );
            this .groupBox5.TabIndex  =   9 ;
            this .groupBox5.TabStop  =   false ;
            this .groupBox5.Text  =   " 选择颜色条 " ;
            //  
            // dotDensityRendererColorRampComboBox
            //  
            this .dotDensityRendererColorRampComboBox.FormattingEnabled  =   true ;
            this .dotDensityRendererColorRampComboBox.Location  =   new  System.Drawing.Point( 13 ,  16 );
            this .dotDensityRendererColorRampComboBox.Name  =   " dotDensityRendererColorRampComboBox " ;
            this .dotDensityRendererColorRampComboBox.Size  =   new  System.Drawing.Size( 167 ,  20 );
            this .dotDensityRendererColorRampComboBox.TabIndex  =   7 ;
            this .dotDensityRendererColorRampComboBox.DrawItem  +=   new  System.Windows.Forms.DrawItemEventHandler( this .colorRampComboBox_DrawItem);
            this .dotDensityRendererColorRampComboBox.SelectedIndexChanged  +=   new  System.EventHandler( this .dotDensityRendererColorRampComboBox_SelectedIndexChanged);
            //  
            // dotDensityRendererBackGroundGroupBox
            //  
            this .dotDensityRendererBackGroundGroupBox.Controls.Add( this .dotDensityRendererOutLineButton);
            this .dotDensityRendererBackGroundGroupBox.Controls.Add( this .dotDensityRendererBackColorColorButton);
            this .dotDensityRendererBackGroundGroupBox.Location  =   new  System.Drawing.Point( 277 ,  236 );
            this .dotDensityRendererBackGroundGroupBox.Name  =   " dotDensityRendererBackGroundGroupBox " ;
            this .dotDensityRendererBackGroundGroupBox.Size  =   new  System.Drawing.Size( 186 ,  47 );
            this .dotDensityRendererBackGroundGroupBox.TabIndex  =   8 ;
            this .dotDensityRendererBackGroundGroupBox.TabStop  =   false ;
            this .dotDensityRendererBackGroundGroupBox.Text  =   " 背景设置 " ;
            //  
            // dotDensityRendererOutLineButton
            //  
            this .dotDensityRendererOutLineButton.Location  =   new  System.Drawing.Point( 13 ,  17 );
            this .dotDensityRendererOutLineButton.Name  =   " dotDensityRendererOutLineButton " ;
            this .dotDensityRendererOutLineButton.Size  =   new  System.Drawing.Size( 75 ,  23 );
            this .dotDensityRendererOutLineButton.TabIndex  =   4 ;
            this .dotDensityRendererOutLineButton.UseVisualStyleBackColor  =   true ;
            this .dotDensityRendererOutLineButton.Click  +=   new  System.EventHandler( this .dotDensityRendererOutLineButton_Click);
            //  
            // dotDensityRendererMDCheckBox
            //  
            this .dotDensityRendererMDCheckBox.AutoSize  =   true ;
            this .dotDensityRendererMDCheckBox.Location  =   new  System.Drawing.Point( 382 ,  289 );
            this .dotDensityRendererMDCheckBox.Name  =   " dotDensityRendererMDCheckBox " ;
            this .dotDensityRendererMDCheckBox.Size  =   new  System.Drawing.Size( 72 ,  16 );
            this .dotDensityRendererMDCheckBox.TabIndex  =   7 ;
            this .dotDensityRendererMDCheckBox.Text  =   " 固定大小 " ;
            this .dotDensityRendererMDCheckBox.UseVisualStyleBackColor  =   true ;
            //  
            // dotDensityRendererFPCheckBox
            //  
            this .dotDensityRendererFPCheckBox.AutoSize  =   true ;
            this .dotDensityRendererFPCheckBox.Location  =   new  System.Drawing.Point( 290 ,  291 );
            this .dotDensityRendererFPCheckBox.Name  =   " dotDensityRendererFPCheckBox " ;
            this .dotDensityRendererFPCheckBox.Size  =   new  System.Drawing.Size( 72 ,  16 );
            this .dotDensityRendererFPCheckBox.TabIndex  =   6 ;
            this .dotDensityRendererFPCheckBox.Text  =   " 固定位置 " ;
            this .dotDensityRendererFPCheckBox.UseVisualStyleBackColor  =   true ;
            //  
            // dotDensityRendererDotGroupBox
            //  
            this .dotDensityRendererDotGroupBox.Controls.Add( this .dotDensityRendererMaxLabel);
            this .dotDensityRendererDotGroupBox.Controls.Add( this .dotDensityRendererMeanLabel);
            this .dotDensityRendererDotGroupBox.Controls.Add( this .dotDensityRendererMinLabel);
            this .dotDensityRendererDotGroupBox.Controls.Add( this .label2);
            this .dotDensityRendererDotGroupBox.Controls.Add( this .dotDensityRendererSizeLabel);
            this .dotDensityRendererDotGroupBox.Controls.Add( this .dotDensityRendererSizeTextBox);
            this .dotDensityRendererDotGroupBox.Controls.Add( this .dotDensityRendererValueTextBox);
            this .dotDensityRendererDotGroupBox.Controls.Add( this .dotDensityRendererMaxPictureBox);
            this .dotDensityRendererDotGroupBox.Controls.Add( this .dotDensityRendererMeanPictureBox);
            this .dotDensityRendererDotGroupBox.Controls.Add( this .dotDensityRendererMinPictureBox);
            this .dotDensityRendererDotGroupBox.Location  =   new  System.Drawing.Point( 0 ,  155 );
            this .dotDensityRendererDotGroupBox.Name  =   " dotDensityRendererDotGroupBox " ;
            this .dotDensityRendererDotGroupBox.Size  =   new  System.Drawing.Size( 270 ,  156 );
            this .dotDensityRendererDotGroupBox.TabIndex  =   3 ;
            this .dotDensityRendererDotGroupBox.TabStop  =   false ;
            this .dotDensityRendererDotGroupBox.Text  =   " 点属性设置 " ;
            //  
            // dotDensityRendererMaxLabel
            //  
            this .dotDensityRendererMaxLabel.AutoSize  =   true ;
            this .dotDensityRendererMaxLabel.Location  =   new  System.Drawing.Point( 225 ,  94 );
            this .dotDensityRendererMaxLabel.Name  =   " dotDensityRendererMaxLabel " ;
            this .dotDensityRendererMaxLabel.Size  =   new  System.Drawing.Size( 17 ,  12 );
            this .dotDensityRendererMaxLabel.TabIndex  =   15 ;
            this .dotDensityRendererMaxLabel.Text  =   " 大 " ;
            //  
            // dotDensityRendererMeanLabel
            //  
            this .dotDensityRendererMeanLabel.AutoSize  =   true ;
            this .dotDensityRendererMeanLabel.Location  =   new  System.Drawing.Point( 156 ,  94 );
            this .dotDensityRendererMeanLabel.Name  =   " dotDensityRendererMeanLabel " ;
            this .dotDensityRendererMeanLabel.Size  =   new  System.Drawing.Size( 29 ,  12 );
            this .dotDensityRendererMeanLabel.TabIndex  =   14 ;
            this .dotDensityRendererMeanLabel.Text  =   " 中等 " ;
            //  
            // dotDensityRendererMinLabel
            //  
            this .dotDensityRendererMinLabel.AutoSize  =   true ;
            this .dotDensityRendererMinLabel.Location  =   new  System.Drawing.Point( 99 ,  94 );
            this .dotDensityRendererMinLabel.Name  =   " dotDensityRendererMinLabel " ;
            this .dotDensityRendererMinLabel.Size  =   new  System.Drawing.Size( 17 ,  12 );
            this .dotDensityRendererMinLabel.TabIndex  =   13 ;
            this .dotDensityRendererMinLabel.Text  =   " 小 " ;
            //  
            // label2
            //  
            this .label2.AutoSize  =   true ;
            this .label2.Location  =   new  System.Drawing.Point( 96 ,  130 );
            this .label2.Name  =   " label2 " ;
            this .label2.Size  =   new  System.Drawing.Size( 29 ,  12 );
            this .label2.TabIndex  =   12 ;
            this .label2.Text  =   " 点值 " ;
            //  
            // dotDensityRendererSizeLabel
            //  
            this .dotDensityRendererSizeLabel.AutoSize  =   true ;
            this .dotDensityRendererSizeLabel.Location  =   new  System.Drawing.Point( 15 ,  27 );
            this .dotDensityRendererSizeLabel.Name  =   " dotDensityRendererSizeLabel " ;
            this .dotDensityRendererSizeLabel.Size  =   new  System.Drawing.Size( 41 ,  12 );
            this .dotDensityRendererSizeLabel.TabIndex  =   11 ;
            this .dotDensityRendererSizeLabel.Text  =   " 点大小 " ;
            //  
            // dotDensityRendererSizeTextBox
            //  
            this .dotDensityRendererSizeTextBox.Location  =   new  System.Drawing.Point( 10 ,  59 );
            this .dotDensityRendererSizeTextBox.Name  =   " dotDensityRendererSizeTextBox " ;
            this .dotDensityRendererSizeTextBox.Size  =   new  System.Drawing.Size( 46 ,  21 );
            this .dotDensityRendererSizeTextBox.TabIndex  =   10 ;
            this .dotDensityRendererSizeTextBox.Leave  +=   new  System.EventHandler( this .dotDensityRendererSizeTextBox_Leave);
            this .dotDensityRendererSizeTextBox.KeyUp  +=   new  System.Windows.Forms.KeyEventHandler( this .dotDensityRendererSizeTextBox_KeyUp);
            //  
            // dotDensityRendererValueTextBox
            //  
            this .dotDensityRendererValueTextBox.Location  =   new  System.Drawing.Point( 140 ,  125 );
            this .dotDensityRendererValueTextBox.Name  =   " dotDensityRendererValueTextBox " ;
            this .dotDensityRendererValueTextBox.Size  =   new  System.Drawing.Size( 100 ,  21 );
            this .dotDensityRendererValueTextBox.TabIndex  =   9 ;
            this .dotDensityRendererValueTextBox.Leave  +=   new  System.EventHandler( this .dotDensityRendererValueTextBox_Leave);
            this .dotDensityRendererValueTextBox.KeyUp  +=   new  System.Windows.Forms.KeyEventHandler( this .dotDensityRendererValueTextBox_KeyUp);
            //  
            // dotDensityRendererMaxPictureBox
            //  
            this .dotDensityRendererMaxPictureBox.Location  =   new  System.Drawing.Point( 203 ,  20 );
            this .dotDensityRendererMaxPictureBox.Name  =   " dotDensityRendererMaxPictureBox " ;
            this .dotDensityRendererMaxPictureBox.Size  =   new  System.Drawing.Size( 60 ,  60 );
            this .dotDensityRendererMaxPictureBox.TabIndex  =   8 ;
            this .dotDensityRendererMaxPictureBox.TabStop  =   false ;
            //  
            // dotDensityRendererMeanPictureBox
            //  
            this .dotDensityRendererMeanPictureBox.Location  =   new  System.Drawing.Point( 140 ,  20 );
            this .dotDensityRendererMeanPictureBox.Name  =   " dotDensityRendererMeanPictureBox " ;
            this .dotDensityRendererMeanPictureBox.Size  =   new  System.Drawing.Size( 60 ,  60 );
            this .dotDensityRendererMeanPictureBox.TabIndex  =   7 ;
            this .dotDensityRendererMeanPictureBox.TabStop  =   false ;
            //  
            // dotDensityRendererMinPictureBox
            //  
            this .dotDensityRendererMinPictureBox.Location  =   new  System.Drawing.Point( 77 ,  20 );
            this .dotDensityRendererMinPictureBox.Name  =   " dotDensityRendererMinPictureBox " ;
            this .dotDensityRendererMinPictureBox.Size  =   new  System.Drawing.Size( 60 ,  60 );
            this .dotDensityRendererMinPictureBox.TabIndex  =   2 ;
            this .dotDensityRendererMinPictureBox.TabStop  =   false ;
            //  
            // dotDensityRendererFieldGroupBox
            //  
            this .dotDensityRendererFieldGroupBox.Controls.Add( this .dotDensityRendererRemoveAllButton);
            this .dotDensityRendererFieldGroupBox.Controls.Add( this .dotDensityRendererRemoveButton);
            this .dotDensityRendererFieldGroupBox.Controls.Add( this .dotDensityRendererAddButton);
            this .dotDensityRendererFieldGroupBox.Controls.Add( this .dotDensityRendererTable);
            this .dotDensityRendererFieldGroupBox.Controls.Add( this .dotDensityRendererTreeView);
            this .dotDensityRendererFieldGroupBox.Location  =   new  System.Drawing.Point( 0 ,  7 );
            this .dotDensityRendererFieldGroupBox.Name  =   " dotDensityRendererFieldGroupBox " ;
            this .dotDensityRendererFieldGroupBox.Size  =   new  System.Drawing.Size( 465 ,  142 );
            this .dotDensityRendererFieldGroupBox.TabIndex  =   1 ;
            this .dotDensityRendererFieldGroupBox.TabStop  =   false ;
            this .dotDensityRendererFieldGroupBox.Text  =   " 字段及其相应符号的选择与设置 " ;
            //  
            // dotDensityRendererRemoveAllButton
            //  
            this .dotDensityRendererRemoveAllButton.Enabled  =   false ;
            this .dotDensityRendererRemoveAllButton.Location  =   new  System.Drawing.Point( 142 ,  102 );
            this .dotDensityRendererRemoveAllButton.Name  =   " dotDensityRendererRemoveAllButton " ;
            this .dotDensityRendererRemoveAllButton.Size  =   new  System.Drawing.Size( 38 ,  23 );
            this .dotDensityRendererRemoveAllButton.TabIndex  =   4 ;
            this .dotDensityRendererRemoveAllButton.Text  =   " << " ;
            this .dotDensityRendererRemoveAllButton.UseVisualStyleBackColor  =   true ;
            this .dotDensityRendererRemoveAllButton.Click  +=   new  System.EventHandler( this .dotDensityRendererRemoveAllButton_Click);
            //  
            // dotDensityRendererRemoveButton
            //  
            this .dotDensityRendererRemoveButton.Enabled  =   false ;
            this .dotDensityRendererRemoveButton.Location  =   new  System.Drawing.Point( 142 ,  65 );
            this .dotDensityRendererRemoveButton.Name  =   " dotDensityRendererRemoveButton " ;
            this .dotDensityRendererRemoveButton.Size  =   new  System.Drawing.Size( 38 ,  23 );
            this .dotDensityRendererRemoveButton.TabIndex  =   3 ;
            this .dotDensityRendererRemoveButton.Text  =   " < " ;
            this .dotDensityRendererRemoveButton.UseVisualStyleBackColor  =   true ;
            this .dotDensityRendererRemoveButton.Click  +=   new  System.EventHandler( this .dotDensityRendererRemoveButton_Click);
            //  
            // dotDensityRendererAddButton
            //  
            this .dotDensityRendererAddButton.Enabled  =   false ;
            this .dotDensityRendererAddButton.Location  =   new  System.Drawing.Point( 142 ,  28 );
            this .dotDensityRendererAddButton.Name  =   " dotDensityRendererAddButton " ;
            this .dotDensityRendererAddButton.Size  =   new  System.Drawing.Size( 38 ,  23 );
            this .dotDensityRendererAddButton.TabIndex  =   2 ;
            this .dotDensityRendererAddButton.Text  =   " > " ;
            this .dotDensityRendererAddButton.UseVisualStyleBackColor  =   true ;
            this .dotDensityRendererAddButton.Click  +=   new  System.EventHandler( this .dotDensityRendererAddButton_Click);
            //  
            // dotDensityRendererTable
            //  
            this .dotDensityRendererTable.Location  =   new  System.Drawing.Point( 197 ,  20 );
            this .dotDensityRendererTable.Name  =   " dotDensityRendererTable " ;
            this .dotDensityRendererTable.NoItemsText  =   "" ;
            this .dotDensityRendererTable.SelectionStyle  =  XPTable.Models.SelectionStyle.Grid;
            this .dotDensityRendererTable.Size  =   new  System.Drawing.Size( 260 ,  118 );
            this .dotDensityRendererTable.TabIndex  =   1 ;
            this .dotDensityRendererTable.SelectionChanged  +=   new  XPTable.Events.SelectionEventHandler( this .dotDensityRendererTable_SelectionChanged);
            //  
            // dotDensityRendererTreeView
            //  
            this .dotDensityRendererTreeView.HideSelection  =   false ;
            this .dotDensityRendererTreeView.Location  =   new  System.Drawing.Point( 6 ,  20 );
            this .dotDensityRendererTreeView.Name  =   " dotDensityRendererTreeView " ;
            this .dotDensityRendererTreeView.ShowRootLines  =   false ;
            this .dotDensityRendererTreeView.Size  =   new  System.Drawing.Size( 121 ,  118 );
            this .dotDensityRendererTreeView.TabIndex  =   0 ;
            this .dotDensityRendererTreeView.AfterSelect  +=   new  System.Windows.Forms.TreeViewEventHandler( this .dotDensityRendererTreeView_AfterSelect);
            //  
            // chartRendererBarPanel
            //  
            this .chartRendererBarPanel.Controls.Add( this .chartRendererBarSizeButton);
            this .chartRendererBarPanel.Controls.Add( this .chartRendererBarPropertiesButton);
            this .chartRendererBarPanel.Controls.Add( this .chartRenderBarOverlapCheckBox);
            this .chartRendererBarPanel.Controls.Add( this .chartRendererBarColorRampButton);
            this .chartRendererBarPanel.Controls.Add( this .chartRendererBarColorRampGroupBox);
            this .chartRendererBarPanel.Controls.Add( this .chartRendererBarGroupBox);
            this .chartRendererBarPanel.Controls.Add( this .chartRendererBarBackgroundGroupBox);
            this .chartRendererBarPanel.Location  =   new  System.Drawing.Point( 144 ,  20 );
            this .chartRendererBarPanel.Name  =   " chartRendererBarPanel " ;
            this .chartRendererBarPanel.Size  =   new  System.Drawing.Size( 481 ,  313 );
            this .chartRendererBarPanel.TabIndex  =   5 ;
            this .chartRendererBarPanel.Visible  =   false ;
            //  
            // chartRendererBarSizeButton
            //  
            this .chartRendererBarSizeButton.Location  =   new  System.Drawing.Point( 124 ,  250 );
            this .chartRendererBarSizeButton.Name  =   " chartRendererBarSizeButton " ;
            this .chartRendererBarSizeButton.Size  =   new  System.Drawing.Size( 75 ,  23 );
            this .chartRendererBarSizeButton.TabIndex  =   13 ;
            this .chartRendererBarSizeButton.Text  =   " 尺寸设置 " ;
            this .chartRendererBarSizeButton.UseVisualStyleBackColor  =   true ;
            //  
            // chartRendererBarPropertiesButton
            //  
            this .chartRendererBarPropertiesButton.Location  =   new  System.Drawing.Point( 9 ,  250 );
            this .chartRendererBarPropertiesButton.Name  =   " chartRendererBarPropertiesButton " ;
            this .chartRendererBarPropertiesButton.Size  =   new  System.Drawing.Size( 75 ,  23 );
            this .chartRendererBarPropertiesButton.TabIndex  =   12 ;
            this .chartRendererBarPropertiesButton.Text  =   " 属性设置 " ;
            this .chartRendererBarPropertiesButton.UseVisualStyleBackColor  =   true ;
            this .chartRendererBarPropertiesButton.Click  +=   new  System.EventHandler( this .chartRendererBarPropertiesButton_Click);
            //  
            // chartRenderBarOverlapCheckBox
            //  
            this .chartRenderBarOverlapCheckBox.AutoSize  =   true ;
            this .chartRenderBarOverlapCheckBox.Location  =   new  System.Drawing.Point( 10 ,  186 );
            this .chartRenderBarOverlapCheckBox.Name  =   " chartRenderBarOverlapCheckBox " ;
            this .chartRenderBarOverlapCheckBox.Size  =   new  System.Drawing.Size( 96 ,  16 );
            this .chartRenderBarOverlapCheckBox.TabIndex  =   11 ;
            this .chartRenderBarOverlapCheckBox.Text  =   " 防止符号重叠 " ;
            this .chartRenderBarOverlapCheckBox.UseVisualStyleBackColor  =   true ;
            //  
            // chartRendererBarColorRampButton
            //  
            this .chartRendererBarColorRampButton.Location  =   new  System.Drawing.Point( 410 ,  171 );
            this .chartRendererBarColorRampButton.Name  =   " chartRendererBarColorRampButton " ;
            this .chartRendererBarColorRampButton.Size  =   new  System.Drawing.Size( 60 ,  38 );
            this .chartRendererBarColorRampButton.TabIndex  =   8 ;
            this .chartRendererBarColorRampButton.Text  =   " 自定义颜色条 " ;
            this .chartRendererBarColorRampButton.UseVisualStyleBackColor  =   true ;
            this .chartRendererBarColorRampButton.Click  +=   new  System.EventHandler( this .chartRendererBarColorRampButton_Click);
            //  
            // chartRendererBarColorRampGroupBox
            //  
            this .chartRendererBarColorRampGroupBox.Controls.Add( this .chartRendererBarColorRampComboBox);
            this .chartRendererBarColorRampGroupBox.Location  =   new  System.Drawing.Point( 220 ,  165 );
            this .chartRendererBarColorRampGroupBox.Name  =   " chartRendererBarColorRampGroupBox " ;
            this .chartRendererBarColorRampGroupBox.Size  =   new  System.Drawing.Size( 178 ,  44 );
            this .chartRendererBarColorRampGroupBox.TabIndex  =   7 ;
            this .chartRendererBarColorRampGroupBox.TabStop  =   false ;
            this .chartRendererBarColorRampGroupBox.Text  =   " 选择颜色条 " ;
            //  
            // chartRendererBarColorRampComboBox
            //  
            this .chartRendererBarColorRampComboBox.FormattingEnabled  =   true ;
            this .chartRendererBarColorRampComboBox.Location  =   new  System.Drawing.Point( 5 ,  16 );
            this .chartRendererBarColorRampComboBox.Name  =   " chartRendererBarColorRampComboBox " ;
            this .chartRendererBarColorRampComboBox.Size  =   new  System.Drawing.Size( 167 ,  20 );
            this .chartRendererBarColorRampComboBox.TabIndex  =   7 ;
            this .chartRendererBarColorRampComboBox.DrawItem  +=   new  System.Windows.Forms.DrawItemEventHandler( this .colorRampComboBox_DrawItem);
            this .chartRendererBarColorRampComboBox.SelectedIndexChanged  +=   new  System.EventHandler( this .chartRendererBarColorRampComboBox_SelectedIndexChanged);
            //  
            // chartRendererBarGroupBox
            //  
            this .chartRendererBarGroupBox.Controls.Add( this .chartRendererBarRemoveAllButton);
            this .chartRendererBarGroupBox.Controls.Add( this .chartRendererBarRemoveButton);
            this .chartRendererBarGroupBox.Controls.Add( this .chartRendererBarAddButton);
            this .chartRendererBarGroupBox.Controls.Add( this .chartRendererBarTable);
            this .chartRendererBarGroupBox.Controls.Add( this .chartRendererBarTreeView);
            this .chartRendererBarGroupBox.Location  =   new  System.Drawing.Point( 3 ,  8 );
            this .chartRendererBarGroupBox.Name  =   " chartRendererBarGroupBox " ;
            this .chartRendererBarGroupBox.Size  =   new  System.Drawing.Size( 473 ,  142 );
            this .chartRendererBarGroupBox.TabIndex  =   2 ;
            this .chartRendererBarGroupBox.TabStop  =   false ;
            this .chartRendererBarGroupBox.Text  =   " 字段及其相应符号的选择与设置 " ;
            //  
            // chartRendererBarRemoveAllButton
            //  
            this .chartRendererBarRemoveAllButton.Enabled  =   false ;
            this .chartRendererBarRemoveAllButton.Location  =   new  System.Drawing.Point( 142 ,  102 );
            this .chartRendererBarRemoveAllButton.Name  =   " chartRendererBarRemoveAllButton " ;
            this .chartRendererBarRemoveAllButton.Size  =   new  System.Drawing.Size( 38 ,  23 );
            this .chartRendererBarRemoveAllButton.TabIndex  =   4 ;
            this .chartRendererBarRemoveAllButton.Text  =   " << " ;
            this .chartRendererBarRemoveAllButton.UseVisualStyleBackColor  =   true ;
            this .chartRendererBarRemoveAllButton.Click  +=   new  System.EventHandler( this .chartRendererBarRemoveAllButton_Click);
            //  
            // chartRendererBarRemoveButton
            //  
            this .chartRendererBarRemoveButton.Enabled  =   false ;
            this .chartRendererBarRemoveButton.Location  =   new  System.Drawing.Point( 142 ,  65 );
            this .chartRendererBarRemoveButton.Name  =   " chartRendererBarRemoveButton " ;
            this .chartRendererBarRemoveButton.Size  =   new  System.Drawing.Size( 38 ,  23 );
            this .chartRendererBarRemoveButton.TabIndex  =   3 ;
            this .chartRendererBarRemoveButton.Text  =   " < " ;
            this .chartRendererBarRemoveButton.UseVisualStyleBackColor  =   true ;
            this .chartRendererBarRemoveButton.Click  +=   new  System.EventHandler( this .chartRendererBarRemoveButton_Click);
            //  
            // chartRendererBarAddButton
            //  
            this .chartRendererBarAddButton.Enabled  =   false ;
            this .chartRendererBarAddButton.Location  =   new  System.Drawing.Point( 142 ,  28 );
            this .chartRendererBarAddButton.Name  =   " chartRendererBarAddButton " ;
            this .chartRendererBarAddButton.Size  =   new  System.Drawing.Size( 38 ,  23 );
            this .chartRendererBarAddButton.TabIndex  =   2 ;
            this .chartRendererBarAddButton.Text  =   " > " ;
            this .chartRendererBarAddButton.UseVisualStyleBackColor  =   true ;
            this .chartRendererBarAddButton.Click  +=   new  System.EventHandler( this .chartRendererBarAddButton_Click);
            //  
            // chartRendererBarTable
            //  
            this .chartRendererBarTable.Location  =   new  System.Drawing.Point( 197 ,  20 );
            this .chartRendererBarTable.Name  =   " chartRendererBarTable " ;
            this .chartRendererBarTable.NoItemsText  =   "" ;
            this .chartRendererBarTable.SelectionStyle  =  XPTable.Models.SelectionStyle.Grid;
            this .chartRendererBarTable.Size  =   new  System.Drawing.Size( 270 ,  118 );
            this .chartRendererBarTable.TabIndex  =   1 ;
            this .chartRendererBarTable.SelectionChanged  +=   new  XPTable.Events.SelectionEventHandler( this .chartRendererBarTable_SelectionChanged);
            //  
            // chartRendererBarTreeView
            //  
            this .chartRendererBarTreeView.HideSelection  =   false ;
            this .chartRendererBarTreeView.Location  =   new  System.Drawing.Point( 6 ,  20 );
            this .chartRendererBarTreeView.Name  =   " chartRendererBarTreeView " ;
            this .chartRendererBarTreeView.ShowRootLines  =   false ;
            this .chartRendererBarTreeView.Size  =   new  System.Drawing.Size( 121 ,  118 );
            this .chartRendererBarTreeView.TabIndex  =   0 ;
            this .chartRendererBarTreeView.AfterSelect  +=   new  System.Windows.Forms.TreeViewEventHandler( this .chartRendererBarTreeView_AfterSelect);
            //  
            // chartRendererBarBackgroundGroupBox
            //  
            this .chartRendererBarBackgroundGroupBox.Controls.Add( this .chartRendererBarBackFillSymbolButton);
            this .chartRendererBarBackgroundGroupBox.Location  =   new  System.Drawing.Point( 118 ,  165 );
            this .chartRendererBarBackgroundGroupBox.Name  =   " chartRendererBarBackgroundGroupBox " ;
            this .chartRendererBarBackgroundGroupBox.Size  =   new  System.Drawing.Size( 90 ,  44 );
            this .chartRendererBarBackgroundGroupBox.TabIndex  =   10 ;
            this .chartRendererBarBackgroundGroupBox.TabStop  =   false ;
            this .chartRendererBarBackgroundGroupBox.Text  =   " 背景设置 " ;
            //  
            // chartRendererBarBackFillSymbolButton
            //  
            this .chartRendererBarBackFillSymbolButton.Location  =   new  System.Drawing.Point( 6 ,  14 );
            this .chartRendererBarBackFillSymbolButton.Name  =   " chartRendererBarBackFillSymbolButton " ;
            this .chartRendererBarBackFillSymbolButton.Size  =   new  System.Drawing.Size( 75 ,  23 );
            this .chartRendererBarBackFillSymbolButton.TabIndex  =   9 ;
            this .chartRendererBarBackFillSymbolButton.UseVisualStyleBackColor  =   true ;
            this .chartRendererBarBackFillSymbolButton.Click  +=   new  System.EventHandler( this .chartRendererBarBackFillSymbolButton_Click);
            //  
            // chartRendererStackedPanel
            //  
            this .chartRendererStackedPanel.Controls.Add( this .chartRendererStackedBackgroundGroupBox);
            this .chartRendererStackedPanel.Controls.Add( this .chartRendererStackedSizeButton);
            this .chartRendererStackedPanel.Controls.Add( this .chartRendererStackedPropertiesButton);
            this .chartRendererStackedPanel.Controls.Add( this .chartRenderStackedOverlapCheckBox);
            this .chartRendererStackedPanel.Controls.Add( this .button13);
            this .chartRendererStackedPanel.Controls.Add( this .groupBox4);
            this .chartRendererStackedPanel.Controls.Add( this .chartRendererStackedGroupBox);
            this .chartRendererStackedPanel.Location  =   new  System.Drawing.Point( 144 ,  20 );
            this .chartRendererStackedPanel.Name  =   " chartRendererStackedPanel " ;
            this .chartRendererStackedPanel.Size  =   new  System.Drawing.Size( 481 ,  315 );
            this .chartRendererStackedPanel.TabIndex  =   14 ;
            //  
            // chartRendererStackedBackgroundGroupBox
            //  
            this .chartRendererStackedBackgroundGroupBox.Controls.Add( this .chartRendererStackedBackFillSymbolButton);
            this .chartRendererStackedBackgroundGroupBox.Location  =   new  System.Drawing.Point( 117 ,  165 );
            this .chartRendererStackedBackgroundGroupBox.Name  =   " chartRendererStackedBackgroundGroupBox " ;
            this .chartRendererStackedBackgroundGroupBox.Size  =   new  System.Drawing.Size( 90 ,  44 );
            this .chartRendererStackedBackgroundGroupBox.TabIndex  =   14 ;
            this .chartRendererStackedBackgroundGroupBox.TabStop  =   false ;
            this .chartRendererStackedBackgroundGroupBox.Text  =   " 背景设置 " ;
            //  
            // chartRendererStackedBackFillSymbolButton
            //  
            this .chartRendererStackedBackFillSymbolButton.Location  =   new  System.Drawing.Point( 6 ,  14 );
            this .chartRendererStackedBackFillSymbolButton.Name  =   " chartRendererStackedBackFillSymbolButton " ;
            this .chartRendererStackedBackFillSymbolButton.Size  =   new  System.Drawing.Size( 75 ,  23 );
            this .chartRendererStackedBackFillSymbolButton.TabIndex  =   9 ;
            this .chartRendererStackedBackFillSymbolButton.UseVisualStyleBackColor  =   true ;
            this .chartRendererStackedBackFillSymbolButton.Click  +=   new  System.EventHandler( this .chartRendererStackedBackFillSymbolButton_Click);
            //  
            // chartRendererStackedSizeButton
            //  
            this .chartRendererStackedSizeButton.Location  =   new  System.Drawing.Point( 124 ,  250 );
            this .chartRendererStackedSizeButton.Name  =   " chartRendererStackedSizeButton " ;
            this .chartRendererStackedSizeButton.Size  =   new  System.Drawing.Size( 75 ,  23 );
            this .chartRendererStackedSizeButton.TabIndex  =   13 ;
            this .chartRendererStackedSizeButton.Text  =   " 尺寸设置 " ;
            this .chartRendererStackedSizeButton.UseVisualStyleBackColor  =   true ;
            this .chartRendererStackedSizeButton.Click  +=   new  System.EventHandler( this .chartRendererStackedSizeButton_Click);
            //  
            // chartRendererStackedPropertiesButton
            //  
            this .chartRendererStackedPropertiesButton.Location  =   new  System.Drawing.Point( 9 ,  250 );
            this .chartRendererStackedPropertiesButton.Name  =   " chartRendererStackedPropertiesButton " ;
            this .chartRendererStackedPropertiesButton.Size  =   new  System.Drawing.Size( 75 ,  23 );
            this .chartRendererStackedPropertiesButton.TabIndex  =   12 ;
            this .chartRendererStackedPropertiesButton.Text  =   " 属性设置 " ;
            this .chartRendererStackedPropertiesButton.UseVisualStyleBackColor  =   true ;
            this .chartRendererStackedPropertiesButton.Click  +=   new  System.EventHandler( this .chartRendererStackedPropertiesButton_Click);
            //  
            // chartRenderStackedOverlapCheckBox
            //  
            this .chartRenderStackedOverlapCheckBox.AutoSize  =   true ;
            this .chartRenderStackedOverlapCheckBox.Location  =   new  System.Drawing.Point( 9 ,  184 );
            this .chartRenderStackedOverlapCheckBox.Name  =   " chartRenderStackedOverlapCheckBox " ;
            this .chartRenderStackedOverlapCheckBox.Size  =   new  System.Drawing.Size( 96 ,  16 );
            this .chartRenderStackedOverlapCheckBox.TabIndex  =   11 ;
            this .chartRenderStackedOverlapCheckBox.Text  =   " 防止符号重叠 " ;
            this .chartRenderStackedOverlapCheckBox.UseVisualStyleBackColor  =   true ;
            //  
            // button13
            //  
            this .button13.Location  =   new  System.Drawing.Point( 409 ,  171 );
            this .button13.Name  =   " button13 " ;
            this .button13.Size  =   new  System.Drawing.Size( 60 ,  38 );
            this .button13.TabIndex  =   8 ;
            this .button13.Text  =   " 自定义颜色条 " ;
            this .button13.UseVisualStyleBackColor  =   true ;
            this .button13.Click  +=   new  System.EventHandler( this .chartRendererStackedColorRampButton_Click);
            //  
            // groupBox4
            //  
            this .groupBox4.Controls.Add( this .chartRendererStackedColorRampComboBox);
            this .groupBox4.Location  =   new  System.Drawing.Point( 219 ,  165 );
            this .groupBox4.Name  =   " groupBox4 " ;
            this .groupBox4.Size  =   new  System.Drawing.Size( 178 ,  44 );
            this .groupBox4.TabIndex  =   7 ;
            this .groupBox4.TabStop  =   false ;
            this .groupBox4.Text  =   " 选择颜色条 " ;
            //  
            // chartRendererStackedColorRampComboBox
            //  
            this .chartRendererStackedColorRampComboBox.FormattingEnabled  =   true ;
            this .chartRendererStackedColorRampComboBox.Location  =   new  System.Drawing.Point( 5 ,  16 );
            this .chartRendererStackedColorRampComboBox.Name  =   " chartRendererStackedColorRampComboBox " ;
            this .chartRendererStackedColorRampComboBox.Size  =   new  System.Drawing.Size( 167 ,  20 );
            this .chartRendererStackedColorRampComboBox.TabIndex  =   7 ;
            this .chartRendererStackedColorRampComboBox.DrawItem  +=   new  System.Windows.Forms.DrawItemEventHandler( this .colorRampComboBox_DrawItem);
            this .chartRendererStackedColorRampComboBox.SelectedIndexChanged  +=   new  System.EventHandler( this .chartRendererStackedColorRampComboBox_SelectedIndexChanged);
            //  
            // chartRendererStackedGroupBox
            //  
            this .chartRendererStackedGroupBox.Controls.Add( this .chartRendererStackedRemoveAllButton);
            this .chartRendererStackedGroupBox.Controls.Add( this .chartRendererStackedRemoveButton);
            this .chartRendererStackedGroupBox.Controls.Add( this .chartRendererStackedAddButton);
            this .chartRendererStackedGroupBox.Controls.Add( this .chartRendererStackedTable);
            this .chartRendererStackedGroupBox.Controls.Add( this .chartRendererStackedTreeView);
            this .chartRendererStackedGroupBox.Location  =   new  System.Drawing.Point( 3 ,  8 );
            this .chartRendererStackedGroupBox.Name  =   " chartRendererStackedGroupBox " ;
            this .chartRendererStackedGroupBox.Size  =   new  System.Drawing.Size( 473 ,  142 );
            this .chartRendererStackedGroupBox.TabIndex  =   2 ;
            this .chartRendererStackedGroupBox.TabStop  =   false ;
            this .chartRendererStackedGroupBox.Text  =   " 字段及其相应符号的选择与设置 " ;
            //  
            // chartRendererStackedRemoveAllButton
            //  
            this .chartRendererStackedRemoveAllButton.Enabled  =   false ;
            this .chartRendererStackedRemoveAllButton.Location  =   new  System.Drawing.Point( 142 ,  102 );
            this .chartRendererStackedRemoveAllButton.Name  =   " chartRendererStackedRemoveAllButton " ;
            this .chartRendererStackedRemoveAllButton.Size  =   new  System.Drawing.Size( 38 ,  23 );
            this .chartRendererStackedRemoveAllButton.TabIndex  =   4 ;
            this .chartRendererStackedRemoveAllButton.Text  =   " << " ;
            this .chartRendererStackedRemoveAllButton.UseVisualStyleBackColor  =   true ;
            this .chartRendererStackedRemoveAllButton.Click  +=   new  System.EventHandler( this .chartRendererStackedRemoveAllButton_Click);
            //  
            // chartRendererStackedRemoveButton
            //  
            this .chartRendererStackedRemoveButton.Enabled  =   false ;
            this .chartRendererStackedRemoveButton.Location  =   new  System.Drawing.Point( 142 ,  65 );
            this .chartRendererStackedRemoveButton.Name  =   " chartRendererStackedRemoveButton " ;
            this .chartRendererStackedRemoveButton.Size  =   new  System.Drawing.Size( 38 ,  23 );
            this .chartRendererStackedRemoveButton.TabIndex  =   3 ;
            this .chartRendererStackedRemoveButton.Text  =   " < " ;
            this .chartRendererStackedRemoveButton.UseVisualStyleBackColor  =   true ;
            this .chartRendererStackedRemoveButton.Click  +=   new  System.EventHandler( this .chartRendererStackedRemoveButton_Click);
            //  
            // chartRendererStackedAddButton
            //  
            this .chartRendererStackedAddButton.Enabled  =   false ;
            this .chartRendererStackedAddButton.Location  =   new  System.Drawing.Point( 142 ,  28 );
            this .chartRendererStackedAddButton.Name  =   " chartRendererStackedAddButton " ;
            this .chartRendererStackedAddButton.Size  =   new  System.Drawing.Size( 38 ,  23 );
            this .chartRendererStackedAddButton.TabIndex  =   2 ;
            this .chartRendererStackedAddButton.Text  =   " > " ;
            this .chartRendererStackedAddButton.UseVisualStyleBackColor  =   true ;
            this .chartRendererStackedAddButton.Click  +=   new  System.EventHandler( this .chartRendererStackedAddButton_Click);
            //  
            // chartRendererStackedTable
            //  
            this .chartRendererStackedTable.Location  =   new  System.Drawing.Point( 197 ,  20 );
            this .chartRendererStackedTable.Name  =   " chartRendererStackedTable " ;
            this .chartRendererStackedTable.NoItemsText  =   "" ;
            this .chartRendererStackedTable.SelectionStyle  =  XPTable.Models.SelectionStyle.Grid;
            this .chartRendererStackedTable.Size  =   new  System.Drawing.Size( 270 ,  118 );
            this .chartRendererStackedTable.TabIndex  =   1 ;
            this .chartRendererStackedTable.SelectionChanged  +=   new  XPTable.Events.SelectionEventHandler( this .chartRendererStackedTable_SelectionChanged);
            //  
            // chartRendererStackedTreeView
            //  
            this .chartRendererStackedTreeView.HideSelection  =   false ;
            this .chartRendererStackedTreeView.Location  =   new  System.Drawing.Point( 6 ,  20 );
            this .chartRendererStackedTreeView.Name  =   " chartRendererStackedTreeView " ;
            this .chartRendererStackedTreeView.ShowRootLines  =   false ;
            this .chartRendererStackedTreeView.Size  =   new  System.Drawing.Size( 121 ,  118 );
            this .chartRendererStackedTreeView.TabIndex  =   0 ;
            this .chartRendererStackedTreeView.AfterSelect  +=   new  System.Windows.Forms.TreeViewEventHandler( this .chartRendererStackedTreeView_AfterSelect);
            //  
            // breaksRendererPanel
            //  
            this .breaksRendererPanel.Controls.Add( this .breaksRendererColorRampGroupBox);
            this .breaksRendererPanel.Controls.Add( this .breaksRendererTable);
            this .breaksRendererPanel.Controls.Add( this .breaksRendererCountGroupBox);
            this .breaksRendererPanel.Controls.Add( this .breaksRendererCreateColorRampButton);
            this .breaksRendererPanel.Controls.Add( this .breaksRendererFieldGroupBox);
            this .breaksRendererPanel.Location  =   new  System.Drawing.Point( 147 ,  20 );
            this .breaksRendererPanel.Name  =   " breaksRendererPanel " ;
            this .breaksRendererPanel.Size  =   new  System.Drawing.Size( 473 ,  315 );
            this .breaksRendererPanel.TabIndex  =   6 ;
            this .breaksRendererPanel.Visible  =   false ;
            //  
            // breaksRendererColorRampGroupBox
            //  
            this .breaksRendererColorRampGroupBox.Controls.Add( this .breaksRendererColorRampComboBox);
            this .breaksRendererColorRampGroupBox.Location  =   new  System.Drawing.Point( 206 ,  8 );
            this .breaksRendererColorRampGroupBox.Name  =   " breaksRendererColorRampGroupBox " ;
            this .breaksRendererColorRampGroupBox.Size  =   new  System.Drawing.Size( 178 ,  44 );
            this .breaksRendererColorRampGroupBox.TabIndex  =   12 ;
            this .breaksRendererColorRampGroupBox.TabStop  =   false ;
            this .breaksRendererColorRampGroupBox.Text  =   " 选择颜色条 " ;
            //  
            // breaksRendererColorRampComboBox
            //  
            this .breaksRendererColorRampComboBox.FormattingEnabled  =   true ;
            this .breaksRendererColorRampComboBox.Location  =   new  System.Drawing.Point( 5 ,  16 );
            this .breaksRendererColorRampComboBox.Name  =   " breaksRendererColorRampComboBox " ;
            this .breaksRendererColorRampComboBox.Size  =   new  System.Drawing.Size( 167 ,  20 );
            this .breaksRendererColorRampComboBox.TabIndex  =   7 ;
            this .breaksRendererColorRampComboBox.DrawItem  +=   new  System.Windows.Forms.DrawItemEventHandler( this .colorRampComboBox_DrawItem);
            this .breaksRendererColorRampComboBox.SelectedIndexChanged  +=   new  System.EventHandler( this .breaksRendererColorRampComboBox_SelectedIndexChanged);
            //  
            // breaksRendererTable
            //  
            this .breaksRendererTable.FullRowSelect  =   true ;
            this .breaksRendererTable.HeaderFont  =   (( System.Drawing.Font)( new  System.Drawing.Font( " 宋体 " ,  9F , System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,  (( byte) (134)))));
            this .breaksRendererTable.Location  =   new  System.Drawing.Point( 3 ,  110 );
            this .breaksRendererTable.Name  =   " breaksRendererTable " ;
            this .breaksRendererTable.NoItemsText  =   "" ;
            this .breaksRendererTable.Size  =   new  System.Drawing.Size( 464 ,  199 );
            this .breaksRendererTable.TabIndex  =   13 ;
            //  
            // breaksRendererCountGroupBox
            //  
            this .breaksRendererCountGroupBox.Controls.Add( this .breaksCountComboBox);
            this .breaksRendererCountGroupBox.Location  =   new  System.Drawing.Point( 3 ,  61 );
            this .breaksRendererCountGroupBox.Name  =   " breaksRendererCountGroupBox " ;
            this .breaksRendererCountGroupBox.Size  =   new  System.Drawing.Size( 79 ,  43 );
            this .breaksRendererCountGroupBox.TabIndex  =   11 ;
            this .breaksRendererCountGroupBox.TabStop  =   false ;
            this .breaksRendererCountGroupBox.Text  =   " 分类数量 " ;
            //  
            // breaksCountComboBox
            //  
            this .breaksCountComboBox.DropDownStyle  =  System.Windows.Forms.ComboBoxStyle.DropDownList;
            this .breaksCountComboBox.FormattingEnabled  =   true ;
            this .breaksCountComboBox.Location  =   new  System.Drawing.Point( 6 ,  15 );
            this .breaksCountComboBox.Name  =   " breaksCountComboBox " ;
            this .breaksCountComboBox.Size  =   new  System.Drawing.Size( 67 ,  20 );
            this .breaksCountComboBox.TabIndex  =   1 ;
            this .breaksCountComboBox.SelectedIndexChanged  +=   new  System.EventHandler( this .breaksCountComboBox_SelectedIndexChanged);
            //  
            // breaksRendererCreateColorRampButton
            //  
            this .breaksRendererCreateColorRampButton.Location  =   new  System.Drawing.Point( 404 ,  14 );
            this .breaksRendererCreateColorRampButton.Name  =   " breaksRendererCreateColorRampButton " ;
            this .breaksRendererCreateColorRampButton.Size  =   new  System.Drawing.Size( 60 ,  38 );
            this .breaksRendererCreateColorRampButton.TabIndex  =   10 ;
            this .breaksRendererCreateColorRampButton.Text  =   " 自定义颜色条 " ;
            this .breaksRendererCreateColorRampButton.UseVisualStyleBackColor  =   true ;
            this .breaksRendererCreateColorRampButton.Click  +=   new  System.EventHandler( this .breaksRendererCreateColorRampButton_Click);
            //  
            // breaksRendererFieldGroupBox
            //  
            this .breaksRendererFieldGroupBox.Controls.Add( this .breaksRendererFieldComboBox);
            this .breaksRendererFieldGroupBox.Location  =   new  System.Drawing.Point( 3 ,  8 );
            this .breaksRendererFieldGroupBox.Name  =   " breaksRendererFieldGroupBox " ;
            this .breaksRendererFieldGroupBox.Size  =   new  System.Drawing.Size( 178 ,  44 );
            this .breaksRendererFieldGroupBox.TabIndex  =   8 ;
            this .breaksRendererFieldGroupBox.TabStop  =   false ;
            this .breaksRendererFieldGroupBox.Text  =   " 选择字段 " ;
            //  
            // breaksRendererFieldComboBox
            //  
            this .breaksRendererFieldComboBox.DropDownStyle  =  System.Windows.Forms.ComboBoxStyle.DropDownList;
            this .breaksRendererFieldComboBox.FormattingEnabled  =   true ;
            this .breaksRendererFieldComboBox.Location  =   new  System.Drawing.Point( 6 ,  16 );
            this .breaksRendererFieldComboBox.Name  =   " breaksRendererFieldComboBox " ;
            this .breaksRendererFieldComboBox.Size  =   new  System.Drawing.Size( 166 ,  20 );
            this .breaksRendererFieldComboBox.TabIndex  =   2 ;
            this .breaksRendererFieldComboBox.SelectedIndexChanged  +=   new  System.EventHandler( this .breaksRendererFieldComboBox_SelectedIndexChanged);
            //  
            // rendererPictureBox
            //  
            this .rendererPictureBox.Location  =   new  System.Drawing.Point( 9 ,  239 );
            this .rendererPictureBox.Name  =   " rendererPictureBox " ;
            this .rendererPictureBox.Size  =   new  System.Drawing.Size( 128 ,  90 );
            this .rendererPictureBox.TabIndex  =   15 ;
            this .rendererPictureBox.TabStop  =   false ;
            //  
            // chartRendererPanel
            //  
            this .chartRendererPanel.Controls.Add( this .chartRendererBackFillSymbolGroupBox);
            this .chartRendererPanel.Controls.Add( this .chartRendererSizeButton);
            this .chartRendererPanel.Controls.Add( this .chartRendererPropertiesButton);
            this .chartRendererPanel.Controls.Add( this .chartRenderOverlapCheckBox);
            this .chartRendererPanel.Controls.Add( this .chartRendererColorRampButton);
            this .chartRendererPanel.Controls.Add( this .chartRendererColorRampGroupBox);
            this .chartRendererPanel.Controls.Add( this .chartRendererGroupBox);
            this .chartRendererPanel.Location  =   new  System.Drawing.Point( 144 ,  20 );
            this .chartRendererPanel.Name  =   " chartRendererPanel " ;
            this .chartRendererPanel.Size  =   new  System.Drawing.Size( 479 ,  313 );
            this .chartRendererPanel.TabIndex  =   5 ;
            this .chartRendererPanel.Visible  =   false ;
            //  
            // chartRendererBackFillSymbolGroupBox
            //  
            this .chartRendererBackFillSymbolGroupBox.Controls.Add( this .chartRendererBackFillSymbolButton);
            this .chartRendererBackFillSymbolGroupBox.Location  =   new  System.Drawing.Point( 117 ,  165 );
            this .chartRendererBackFillSymbolGroupBox.Name  =   " chartRendererBackFillSymbolGroupBox " ;
            this .chartRendererBackFillSymbolGroupBox.Size  =   new  System.Drawing.Size( 90 ,  44 );
            this .chartRendererBackFillSymbolGroupBox.TabIndex  =   14 ;
            this .chartRendererBackFillSymbolGroupBox.TabStop  =   false ;
            this .chartRendererBackFillSymbolGroupBox.Text  =   " 背景设置 " ;
            //  
            // chartRendererBackFillSymbolButton
            //  
            this .chartRendererBackFillSymbolButton.Location  =   new  System.Drawing.Point( 6 ,  14 );
            this .chartRendererBackFillSymbolButton.Name  =   " chartRendererBackFillSymbolButton " ;
            this .chartRendererBackFillSymbolButton.Size  =   new  System.Drawing.Size( 75 ,  23 );
            this .chartRendererBackFillSymbolButton.TabIndex  =   9 ;
            this .chartRendererBackFillSymbolButton.UseVisualStyleBackColor  =   true ;
            this .chartRendererBackFillSymbolButton.Click  +=   new  System.EventHandler( this .chartRendererBackFillSymbolButton_Click);
            //  
            // chartRendererSizeButton
            //  
            this .chartRendererSizeButton.Location  =   new  System.Drawing.Point( 124 ,  250 );
            this .chartRendererSizeButton.Name  =   " chartRendererSizeButton " ;
            this .chartRendererSizeButton.Size  =   new  System.Drawing.Size( 75 ,  23 );
            this .chartRendererSizeButton.TabIndex  =   13 ;
            this .chartRendererSizeButton.Text  =   " 尺寸设置 " ;
            this .chartRendererSizeButton.UseVisualStyleBackColor  =   true ;
            this .chartRendererSizeButton.Click  +=   new  System.EventHandler( this .chartRendererSizeButton_Click);
            //  
            // chartRendererPropertiesButton
            //  
            this .chartRendererPropertiesButton.Location  =   new  System.Drawing.Point( 9 ,  250 );
            this .chartRendererPropertiesButton.Name  =   " chartRendererPropertiesButton " ;
            this .chartRendererPropertiesButton.Size  =   new  System.Drawing.Size( 75 ,  23 );
            this .chartRendererPropertiesButton.TabIndex  =   12 ;
            this .chartRendererPropertiesButton.Text  =   " 属性设置 " ;
            this .chartRendererPropertiesButton.UseVisualStyleBackColor  =   true ;
            this .chartRendererPropertiesButton.Click  +=   new  System.EventHandler( this .chartRendererPropertiesButton_Click);
            //  
            // chartRenderOverlapCheckBox
            //  
            this .chartRenderOverlapCheckBox.AutoSize  =   true ;
            this .chartRenderOverlapCheckBox.Location  =   new  System.Drawing.Point( 9 ,  185 );
            this .chartRenderOverlapCheckBox.Name  =   " chartRenderOverlapCheckBox " ;
            this .chartRenderOverlapCheckBox.Size  =   new  System.Drawing.Size( 96 ,  16 );
            this .chartRenderOverlapCheckBox.TabIndex  =   11 ;
            this .chartRenderOverlapCheckBox.Text  =   " 防止符号重叠 " ;
            this .chartRenderOverlapCheckBox.UseVisualStyleBackColor  =   true ;
            //  
            // chartRendererColorRampButton
            //  
            this .chartRendererColorRampButton.Location  =   new  System.Drawing.Point( 409 ,  171 );
            this .chartRendererColorRampButton.Name  =   " chartRendererColorRampButton " ;
            this .chartRendererColorRampButton.Size  =   new  System.Drawing.Size( 60 ,  38 );
            this .chartRendererColorRampButton.TabIndex  =   8 ;
            this .chartRendererColorRampButton.Text  =   " 自定义颜色条 " ;
            this .chartRendererColorRampButton.UseVisualStyleBackColor  =   true ;
            this .chartRendererColorRampButton.Click  +=   new  System.EventHandler( this .chartRendererColorRampButton_Click);
            //  
            // chartRendererColorRampGroupBox
            //  
            this .chartRendererColorRampGroupBox.Controls.Add( this .chartRendererColorRampComboBox);
            this .chartRendererColorRampGroupBox.Location  =   new  System.Drawing.Point( 219 ,  165 );
            this .chartRendererColorRampGroupBox.Name  =   " chartRendererColorRampGroupBox " ;
            this .chartRendererColorRampGroupBox.Size  =   new  System.Drawing.Size( 178 ,  44 );
            this .chartRendererColorRampGroupBox.TabIndex  =   7 ;
            this .chartRendererColorRampGroupBox.TabStop  =   false ;
            this .chartRendererColorRampGroupBox.Text  =   " 选择颜色条 " ;
            //  
            // chartRendererColorRampComboBox
            //  
            this .chartRendererColorRampComboBox.FormattingEnabled  =   true ;
            this .chartRendererColorRampComboBox.Location  =   new  System.Drawing.Point( 5 ,  16 );
            this .chartRendererColorRampComboBox.Name  =   " chartRendererColorRampComboBox " ;
            this .chartRendererColorRampComboBox.Size  =   new  System.Drawing.Size( 167 ,  20 );
            this .chartRendererColorRampComboBox.TabIndex  =   7 ;
            this .chartRendererColorRampComboBox.DrawItem  +=   new  System.Windows.Forms.DrawItemEventHandler( this .colorRampComboBox_DrawItem);
            this .chartRendererColorRampComboBox.SelectedIndexChanged  +=   new  System.EventHandler( this .chartRendererColorRampComboBox_SelectedIndexChanged);
            //  
            // chartRendererGroupBox
            //  
            this .chartRendererGroupBox.Controls.Add( this .chartRendererRemoveAllButton);
            this .chartRendererGroupBox.Controls.Add( this .chartRendererRemoveButton);
            this .chartRendererGroupBox.Controls.Add( this .chartRendererAddButton);
            this .chartRendererGroupBox.Controls.Add( this .chartRendererTable);
            this .chartRendererGroupBox.Controls.Add( this .chartRendererTreeView);
            this .chartRendererGroupBox.Location  =   new  System.Drawing.Point( 3 ,  8 );
            this .chartRendererGroupBox.Name  =   " chartRendererGroupBox " ;
            this .chartRendererGroupBox.Size  =   new  System.Drawing.Size( 473 ,  142 );
            this .chartRendererGroupBox.TabIndex  =   2 ;
            this .chartRendererGroupBox.TabStop  =   false ;
            this .chartRendererGroupBox.Text  =   " 字段及其相应符号的选择与设置 " ;
            //  
            // chartRendererRemoveAllButton
            //  
            this .chartRendererRemoveAllButton.Enabled  =   false ;
            this .chartRendererRemoveAllButton.Location  =   new  System.Drawing.Point( 142 ,  102 );
            this .chartRendererRemoveAllButton.Name  =   " chartRendererRemoveAllButton " ;
            this .chartRendererRemoveAllButton.Size  =   new  System.Drawing.Size( 38 ,  23 );
            this .chartRendererRemoveAllButton.TabIndex  =   4 ;
            this .chartRendererRemoveAllButton.Text  =   " << " ;
            this .chartRendererRemoveAllButton.UseVisualStyleBackColor  =   true ;
            this .chartRendererRemoveAllButton.Click  +=   new  System.EventHandler( this .chartRendererRemoveAllButton_Click);
            //  
            // chartRendererRemoveButton
            //  
            this .chartRendererRemoveButton.Enabled  =   false ;
            this .chartRendererRemoveButton.Location  =   new  System.Drawing.Point( 142 ,  65 );
            this .chartRendererRemoveButton.Name  =   " chartRendererRemoveButton " ;
            this .chartRendererRemoveButton.Size  =   new  System.Drawing.Size( 38 ,  23 );
            this .chartRendererRemoveButton.TabIndex  =   3 ;
            this .chartRendererRemoveButton.Text  =   " < " ;
            this .chartRendererRemoveButton.UseVisualStyleBackColor  =   true ;
            this .chartRendererRemoveButton.Click  +=   new  System.EventHandler( this .chartRendererRemoveButton_Click);
            //  
            // chartRendererAddButton
            //  
            this .chartRendererAddButton.Enabled  =   false ;
            this .chartRendererAddButton.Location  =   new  System.Drawing.Point( 142 ,  28 );
            this .chartRendererAddButton.Name  =   " chartRendererAddButton " ;
            this .chartRendererAddButton.Size  =   new  System.Drawing.Size( 38 ,  23 );
            this .chartRendererAddButton.TabIndex  =   2 ;
            this .chartRendererAddButton.Text  =   " > " ;
            this .chartRendererAddButton.UseVisualStyleBackColor  =   true ;
            this .chartRendererAddButton.Click  +=   new  System.EventHandler( this .chartRendererAddButton_Click);
            //  
            // chartRendererTable
            //  
            this .chartRendererTable.Location  =   new  System.Drawing.Point( 197 ,  20 );
            this .chartRendererTable.Name  =   " chartRendererTable " ;
            this .chartRendererTable.NoItemsText  =   "" ;
            this .chartRendererTable.SelectionStyle  =  XPTable.Models.SelectionStyle.Grid;
            this .chartRendererTable.Size  =   new  System.Drawing.Size( 270 ,  118 );
            this .chartRendererTable.TabIndex  =   1 ;
            this .chartRendererTable.SelectionChanged  +=   new  XPTable.Events.SelectionEventHandler( this .chartRendererTable_SelectionChanged);
            //  
            // chartRendererTreeView
            //  
            this .chartRendererTreeView.HideSelection  =   false ;
            this .chartRendererTreeView.Location  =   new  System.Drawing.Point( 6 ,  20 );
            this .chartRendererTreeView.Name  =   " chartRendererTreeView " ;
            this .chartRendererTreeView.ShowRootLines  =   false ;
            this .chartRendererTreeView.Size  =   new  System.Drawing.Size( 121 ,  118 );
            this .chartRendererTreeView.TabIndex  =   0 ;
            this .chartRendererTreeView.AfterSelect  +=   new  System.Windows.Forms.TreeViewEventHandler( this .chartRendererTreeView_AfterSelect);
            //  
            // RenderTreeView
            //  
            this .RenderTreeView.HideSelection  =   false ;
            this .RenderTreeView.ItemHeight  =   16 ;
            this .RenderTreeView.Location  =   new  System.Drawing.Point( 9 ,  7 );
            this .RenderTreeView.Name  =   " RenderTreeView " ;
            fNode1.Name  =   " simpleRendererNode " ;
            fNode1.Text  =   "单一符号" ;
            fNode1.ToolTipText  =   " 显示选中图层的时候采用单一符号 " ;
            fNode2.Name  =   " uniqueValueRendererNode " ;
            fNode2.Text  =   "唯一值符号" ;
            fNode2.ToolTipText  =   " 为选中图层的选择字段的每一个值指定一个符号 " ;
            fNode3.Name  =   " classBreaksRendererNode " ;
            fNode3.Text  =   "范围值符号" ;
            fNode3.ToolTipText  =   " 根据范围分组 " ;
            fNode4.Name  =   " dotDensityRendererNode " ;
            fNode4.Text  =   "点密度专题图" ;
            fNode4.ToolTipText  =   " 点密度专题图 " ;
            fNode5.Name  =   " chartRenderer " ;
            fNode5.Text  =   "饼状专题图" ;
            fNode5.ToolTipText  =   " 饼状专题图 " ;
            fNode6.Name  =   " chartRenderer2 " ;
            fNode6.Text  =   "柱状专题图" ;
            fNode6.ToolTipText  =   " 柱状专题图 " ;
            fNode7.Name  =   " chartRenderer3 " ;
            fNode7.Text  =   "条状专题图" ;
            fNode7.ToolTipText  =   " 条状专题图 " ;
            this .RenderTreeView.Nodes.AddRange( new  System.Windows.Forms.TreeNode[]  {
            fNode1,
            fNode2,
            fNode3,
            fNode4,
            fNode5,
            fNode6,
            fNode7});
            this .RenderTreeView.ShowNodeToolTips  =   true ;
            this .RenderTreeView.ShowRootLines  =   false ;
            this .RenderTreeView.Size  =   new  System.Drawing.Size( 128 ,  222 );
            this .RenderTreeView.TabIndex  =   2 ;
            this .RenderTreeView.AfterSelect  +=   new  System.Windows.Forms.TreeViewEventHandler( this .RenderTreeView_AfterSelect);
            //  
            // totalLabel
            //  
            this .totalLabel.AutoSize  =   true ;
            this .totalLabel.Location  =   new  System.Drawing.Point( 146 ,  7 );
            this .totalLabel.Name  =   " totalLabel " ;
            this .totalLabel.Size  =   new  System.Drawing.Size( 53 ,  12 );
            this .totalLabel.TabIndex  =   1 ;
            this .totalLabel.Text  =   " 文本设置 " ;
            //  
            // simpleRendererPanel
            //  
            this .simpleRendererPanel.Controls.Add( this .symbolLabelTextBox);
            this .simpleRendererPanel.Controls.Add( this .symbolLabelLabel);
            this .simpleRendererPanel.Controls.Add( this .symbolButton);
            this .simpleRendererPanel.Location  =   new  System.Drawing.Point( 148 ,  22 );
            this .simpleRendererPanel.Name  =   " simpleRendererPanel " ;
            this .simpleRendererPanel.Size  =   new  System.Drawing.Size( 474 ,  313 );
            this .simpleRendererPanel.TabIndex  =   4 ;
            this .simpleRendererPanel.Visible  =   false ;
            //  
            // symbolLabelTextBox
            //  
            this .symbolLabelTextBox.Location  =   new  System.Drawing.Point( 0 ,  136 );
            this .symbolLabelTextBox.Name  =   " symbolLabelTextBox " ;
            this .symbolLabelTextBox.Size  =   new  System.Drawing.Size( 100 ,  21 );
            this .symbolLabelTextBox.TabIndex  =   5 ;
            //  
            // symbolLabelLabel
            //  
            this .symbolLabelLabel.AutoSize  =   true ;
            this .symbolLabelLabel.Location  =   new  System.Drawing.Point( - 2 ,  108 );
            this .symbolLabelLabel.Name  =   " symbolLabelLabel " ;
            this .symbolLabelLabel.Size  =   new  System.Drawing.Size( 365 ,  12 );
            this .symbolLabelLabel.TabIndex  =   4 ;
            this .symbolLabelLabel.Text  =   " 设置对于该符号的描述，该描述将显示在图层控制中该符号的右边： " ;
            //  
            // symbolButton
            //  
            this .symbolButton.Location  =   new  System.Drawing.Point( 0 ,  13 );
            this .symbolButton.Name  =   " symbolButton " ;
            this .symbolButton.Size  =   new  System.Drawing.Size( 90 ,  55 );
            this .symbolButton.TabIndex  =   3 ;
            this .symbolButton.UseVisualStyleBackColor  =   true ;
            this .symbolButton.Click  +=   new  System.EventHandler( this .symbolButton_Click);
            //  
            // OKButton
            //  
            this .OKButton.Anchor  =   System.Windows.Forms.AnchorStyles.Bottom  |  System.Windows.Forms.AnchorStyles.Right;
            this .OKButton.Location  =   new  System.Drawing.Point( 532 ,  418 );
            this .OKButton.Name  =   " OKButton " ;
            this .OKButton.Size  =   new  System.Drawing.Size( 45 ,  23 );
            this .OKButton.TabIndex  =   1 ;
            this .OKButton.Text  =   " 确定 " ;
            this .OKButton.UseVisualStyleBackColor  =   true ;
            this .OKButton.Click  +=   new  System.EventHandler( this .OKButton_Click);
            //  
            // cancelButton
            //  
            this .cancelButton.Anchor  =   System.Windows.Forms.AnchorStyles.Bottom  |  System.Windows.Forms.AnchorStyles.Right;
            this .cancelButton.Location  =   new  System.Drawing.Point( 581 ,  418 );
            this .cancelButton.Name  =   " cancelButton " ;
            this .cancelButton.Size  =   new  System.Drawing.Size( 46 ,  23 );
            this .cancelButton.TabIndex  =   2 ;
            this .cancelButton.Text  =   " 取消 " ;
            this .cancelButton.UseVisualStyleBackColor  =   true ;
            this .cancelButton.Click  +=   new  System.EventHandler( this .cancelButton_Click);
            //  
            // colorRampImageList
            //  
            this .colorRampImageList.ColorDepth  =  System.Windows.Forms.ColorDepth.Depth24Bit;
            this .colorRampImageList.ImageSize  =   new  System.Drawing.Size( 147 ,  16 );
            this .colorRampImageList.TransparentColor  =  System.Drawing.Color.Transparent;
            //  
            // imageColumn1
            //  
            this .imageColumn1.Width  =   30 ;
            //  
            // button1
            //  
            this .button1.Location  =   new  System.Drawing.Point( 124 ,  250 );
            this .button1.Name  =   " button1 " ;
            this .button1.Size  =   new  System.Drawing.Size( 75 ,  23 );
            this .button1.TabIndex  =   13 ;
            this .button1.Text  =   " 尺寸设置 " ;
            this .button1.UseVisualStyleBackColor  =   true ;
            //  
            // button2
            //  
            this .button2.Location  =   new  System.Drawing.Point( 9 ,  250 );
            this .button2.Name  =   " button2 " ;
            this .button2.Size  =   new  System.Drawing.Size( 75 ,  23 );
            this .button2.TabIndex  =   12 ;
            this .button2.Text  =   " 属性设置 " ;
            this .button2.UseVisualStyleBackColor  =   true ;
            //  
            // groupBox1
            //  
            this .groupBox1.Controls.Add( this .button3);
            this .groupBox1.Location  =   new  System.Drawing.Point( 118 ,  165 );
            this .groupBox1.Name  =   " groupBox1 " ;
            this .groupBox1.Size  =   new  System.Drawing.Size( 90 ,  44 );
            this .groupBox1.TabIndex  =   10 ;
            this .groupBox1.TabStop  =   false ;
            this .groupBox1.Text  =   " 背景设置 " ;
            //  
            // button3
            //  
            this .button3.Location  =   new  System.Drawing.Point( 6 ,  14 );
            this .button3.Name  =   " button3 " ;
            this .button3.Size  =   new  System.Drawing.Size( 75 ,  23 );
            this .button3.TabIndex  =   9 ;
            this .button3.UseVisualStyleBackColor  =   true ;
            //  
            // button7
            //  
            this .button7.Location  =   new  System.Drawing.Point( 412 ,  171 );
            this .button7.Name  =   " button7 " ;
            this .button7.Size  =   new  System.Drawing.Size( 60 ,  38 );
            this .button7.TabIndex  =   8 ;
            this .button7.Text  =   " 自定义颜色条 " ;
            this .button7.UseVisualStyleBackColor  =   true ;
            //  
            // groupBox2
            //  
            this .groupBox2.Controls.Add( this .comboBox1);
            this .groupBox2.Location  =   new  System.Drawing.Point( 221 ,  165 );
            this .groupBox2.Name  =   " groupBox2 " ;
            this .groupBox2.Size  =   new  System.Drawing.Size( 178 ,  44 );
            this .groupBox2.TabIndex  =   7 ;
            this .groupBox2.TabStop  =   false ;
            this .groupBox2.Text  =   " 选择颜色条 " ;
            //  
            // comboBox1
            //  
            this .comboBox1.FormattingEnabled  =   true ;
            this .comboBox1.Location  =   new  System.Drawing.Point( 5 ,  16 );
            this .comboBox1.Name  =   " comboBox1 " ;
            this .comboBox1.Size  =   new  System.Drawing.Size( 167 ,  20 );
            this .comboBox1.TabIndex  =   7 ;
            //  
            // groupBox3
            //  
            this .groupBox3.Controls.Add( this .button8);
            this .groupBox3.Controls.Add( this .button9);
            this .groupBox3.Controls.Add( this .button10);
            this .groupBox3.Controls.Add( this .table1);
            this .groupBox3.Controls.Add( this .treeView1);
            this .groupBox3.Location  =   new  System.Drawing.Point( 3 ,  8 );
            this .groupBox3.Name  =   " groupBox3 " ;
            this .groupBox3.Size  =   new  System.Drawing.Size( 473 ,  142 );
            this .groupBox3.TabIndex  =   2 ;
            this .groupBox3.TabStop  =   false ;
            this .groupBox3.Text  =   " 字段及其相应符号的选择与设置 " ;
            //  
            // button8
            //  
            this .button8.Enabled  =   false ;
            this .button8.Location  =   new  System.Drawing.Point( 142 ,  102 );
            this .button8.Name  =   " button8 " ;
            this .button8.Size  =   new  System.Drawing.Size( 38 ,  23 );
            this .button8.TabIndex  =   4 ;
            this .button8.Text  =   " << " ;
            this .button8.UseVisualStyleBackColor  =   true ;
            //  
            // button9
            //  
            this .button9.Enabled  =   false ;
            this .button9.Location  =   new  System.Drawing.Point( 142 ,  65 );
            this .button9.Name  =   " button9 " ;
            this .button9.Size  =   new  System.Drawing.Size( 38 ,  23 );
            this .button9.TabIndex  =   3 ;
            this .button9.Text  =   " < " ;
            this .button9.UseVisualStyleBackColor  =   true ;
            //  
            // button10
            //  
            this .button10.Enabled  =   false ;
            this .button10.Location  =   new  System.Drawing.Point( 142 ,  28 );
            this .button10.Name  =   " button10 " ;
            this .button10.Size  =   new  System.Drawing.Size( 38 ,  23 );
            this .button10.TabIndex  =   2 ;
            this .button10.Text  =   " > " ;
            this .button10.UseVisualStyleBackColor  =   true ;
            //  
            // table1
            //  
            this .table1.Location  =   new  System.Drawing.Point( 197 ,  20 );
            this .table1.Name  =   " table1 " ;
            this .table1.NoItemsText  =   "" ;
            this .table1.SelectionStyle  =  XPTable.Models.SelectionStyle.Grid;
            this .table1.Size  =   new  System.Drawing.Size( 274 ,  118 );
            this .table1.TabIndex  =   1 ;
            //  
            // treeView1
            //  
            this .treeView1.HideSelection  =   false ;
            this .treeView1.Location  =   new  System.Drawing.Point( 6 ,  20 );
            this .treeView1.Name  =   " treeView1 " ;
            this .treeView1.ShowRootLines  =   false ;
            this .treeView1.Size  =   new  System.Drawing.Size( 121 ,  118 );
            this .treeView1.TabIndex  =   0 ;
            //  
            // label4
            //  
            this .label4.AutoSize  =   true ;
            this .label4.Location  =   new  System.Drawing.Point( 128 ,  24 );
            this .label4.Name  =   " label4 " ;
            this .label4.Size  =   new  System.Drawing.Size( 89 ,  12 );
            this .label4.TabIndex  =   3 ;
            this .label4.Text  =   " 当前设置图层： " ;
            //  
            // textBox1
            //  
            this .textBox1.Location  =   new  System.Drawing.Point( 223 ,  20 );
            this .textBox1.Name  =   " textBox1 " ;
            this .textBox1.Size  =   new  System.Drawing.Size( 241 ,  21 );
            this .textBox1.TabIndex  =   4 ;
            //  
            // dotDensityRendererBackColorColorButton
            //  
            this .dotDensityRendererBackColorColorButton.Color  =  System.Drawing.Color.White;
            this .dotDensityRendererBackColorColorButton.ColorButtonStyle  =  RenderLib.EnumColorButtonStyle.FreeColorStyle;
            this .dotDensityRendererBackColorColorButton.ColorPanelStyle  =  RenderLib.EnumColorPanelStyle.SpreadStyle;
            this .dotDensityRendererBackColorColorButton.Location  =   new  System.Drawing.Point( 105 ,  17 );
            this .dotDensityRendererBackColorColorButton.Name  =   " dotDensityRendererBackColorColorButton " ;
            this .dotDensityRendererBackColorColorButton.Size  =   new  System.Drawing.Size( 75 ,  23 );
            this .dotDensityRendererBackColorColorButton.TabIndex  =   5 ;
            this .dotDensityRendererBackColorColorButton.UseVisualStyleBackColor  =   true ;
            this .dotDensityRendererBackColorColorButton.ColorChanged  +=   new  RenderLib.ColorButton.ColorChangedEventHandler( this .dotDensityRendererBackColorColorButton_ColorChanged);
            //  
            // labelLabel
            //  
            this .labelLabel.AutoSize  =   true ;
            this .labelLabel.Location  =   new  System.Drawing.Point( 18 ,  47 );
            this .labelLabel.Name  =   " labelLabel " ;
            this .labelLabel.Size  =   new  System.Drawing.Size( 65 ,  12 );
            this .labelLabel.TabIndex  =   1 ;
            this .labelLabel.Text  =   " 标注字段： " ;
            //  
            // labelStateCheckBox
            //  
            this .labelStateCheckBox.AutoSize  =   true ;
            this .labelStateCheckBox.Location  =   new  System.Drawing.Point( 20 ,  22 );
            this .labelStateCheckBox.Name  =   " labelStateCheckBox " ;
            this .labelStateCheckBox.Size  =   new  System.Drawing.Size( 96 ,  16 );
            this .labelStateCheckBox.TabIndex  =   2 ;
            this .labelStateCheckBox.Text  =   " 标注当前图层 " ;
            this .labelStateCheckBox.UseVisualStyleBackColor  =   true ;
            //  
            // textSymbolGroupBox
            //  
            this .textSymbolGroupBox.Controls.Add( this .textSymbolFontUnderLineCheckBox);
            this .textSymbolGroupBox.Controls.Add( this .textSymbolFontItalicCheckBox);
            this .textSymbolGroupBox.Controls.Add( this .textSymbolButton);
            this .textSymbolGroupBox.Controls.Add( this .textSymbolFontBoldCheckBox);
            this .textSymbolGroupBox.Controls.Add( this .textSymbolColorButton);
            this .textSymbolGroupBox.Controls.Add( this .textSymbolFontSizeComboBox);
            this .textSymbolGroupBox.Controls.Add( this .textSymbolFontComboBox);
            this .textSymbolGroupBox.Controls.Add( this .textSymbolPreViewPictureBox);
            this .textSymbolGroupBox.Location  =   new  System.Drawing.Point( 20 ,  82 );
            this .textSymbolGroupBox.Name  =   " textSymbolGroupBox " ;
            this .textSymbolGroupBox.Size  =   new  System.Drawing.Size( 539 ,  105 );
            this .textSymbolGroupBox.TabIndex  =   3 ;
            this .textSymbolGroupBox.TabStop  =   false ;
            this .textSymbolGroupBox.Text  =   " 文本符号 " ;
            //  
            // textSymbolPreViewPictureBox
            //  
            this .textSymbolPreViewPictureBox.Location  =   new  System.Drawing.Point( 7 ,  21 );
            this .textSymbolPreViewPictureBox.Name  =   " textSymbolPreViewPictureBox " ;
            this .textSymbolPreViewPictureBox.Size  =   new  System.Drawing.Size( 195 ,  73 );
            this .textSymbolPreViewPictureBox.TabIndex  =   0 ;
            this .textSymbolPreViewPictureBox.TabStop  =   false ;
            //  
            // textSymbolFontComboBox
            //  
            this .textSymbolFontComboBox.FormattingEnabled  =   true ;
            this .textSymbolFontComboBox.Location  =   new  System.Drawing.Point( 235 ,  21 );
            this .textSymbolFontComboBox.Name  =   " textSymbolFontComboBox " ;
            this .textSymbolFontComboBox.Size  =   new  System.Drawing.Size( 223 ,  20 );
            this .textSymbolFontComboBox.TabIndex  =   1 ;
            this .textSymbolFontComboBox.SelectedIndexChanged  +=   new  System.EventHandler( this .textSymbolFontComboBox_SelectedIndexChanged);
            //  
            // textSymbolFontSizeComboBox
            //  
            this .textSymbolFontSizeComboBox.FormattingEnabled  =   true ;
            this .textSymbolFontSizeComboBox.Location  =   new  System.Drawing.Point( 483 ,  20 );
            this .textSymbolFontSizeComboBox.Name  =   " textSymbolFontSizeComboBox " ;
            this .textSymbolFontSizeComboBox.Size  =   new  System.Drawing.Size( 46 ,  20 );
            this .textSymbolFontSizeComboBox.TabIndex  =   2 ;
            this .textSymbolFontSizeComboBox.SelectedIndexChanged  +=   new  System.EventHandler( this .textSymbolFontSizeComboBox_SelectedIndexChanged);
            //  
            // textSymbolColorButton
            //  
            this .textSymbolColorButton.Color  =  System.Drawing.Color.Black;
            this .textSymbolColorButton.ColorButtonStyle  =  RenderLib.EnumColorButtonStyle.FreeColorStyle;
            this .textSymbolColorButton.ColorPanelStyle  =  RenderLib.EnumColorPanelStyle.SpreadStyle;
            this .textSymbolColorButton.Location  =   new  System.Drawing.Point( 235 ,  68 );
            this .textSymbolColorButton.Name  =   " textSymbolColorButton " ;
            this .textSymbolColorButton.Size  =   new  System.Drawing.Size( 75 ,  23 );
            this .textSymbolColorButton.TabIndex  =   6 ;
            this .textSymbolColorButton.UseVisualStyleBackColor  =   true ;
            this .textSymbolColorButton.ColorChanged  +=   new  RenderLib.ColorButton.ColorChangedEventHandler( this .textSymbolColorButton_ColorChanged);
            //  
            // textSymbolFontBoldCheckBox
            //  
            this .textSymbolFontBoldCheckBox.Appearance  =  System.Windows.Forms.Appearance.Button;
            this .textSymbolFontBoldCheckBox.AutoSize  =   true ;
            this .textSymbolFontBoldCheckBox.Font  =   new  System.Drawing.Font( " 宋体 " ,  9F , System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,  (( byte) (134)));
            this .textSymbolFontBoldCheckBox.Location  =   new  System.Drawing.Point( 316 ,  68 );
            this .textSymbolFontBoldCheckBox.Name  =   " textSymbolFontBoldCheckBox " ;
            this .textSymbolFontBoldCheckBox.Size  =   new  System.Drawing.Size( 41 ,  22 );
            this .textSymbolFontBoldCheckBox.TabIndex  =   8 ;
            this .textSymbolFontBoldCheckBox.Text  =   " 粗体 " ;
            this .textSymbolFontBoldCheckBox.UseVisualStyleBackColor  =   true ;
            this .textSymbolFontBoldCheckBox.CheckedChanged  +=   new  System.EventHandler( this .textSymbolFontBoldCheckBox_CheckedChanged);
            //  
            // textSymbolButton
            //  
            this .textSymbolButton.Location  =   new  System.Drawing.Point( 483 ,  67 );
            this .textSymbolButton.Name  =   " textSymbolButton " ;
            this .textSymbolButton.Size  =   new  System.Drawing.Size( 46 ,  23 );
            this .textSymbolButton.TabIndex  =   7 ;
            this .textSymbolButton.Text  =   " 符号 " ;
            this .textSymbolButton.UseVisualStyleBackColor  =   true ;
            this .textSymbolButton.Click  +=   new  System.EventHandler( this .textSymbolButton_Click);
            //  
            // textSymbolFontItalicCheckBox
            //  
            this .textSymbolFontItalicCheckBox.Appearance  =  System.Windows.Forms.Appearance.Button;
            this .textSymbolFontItalicCheckBox.AutoSize  =   true ;
            this .textSymbolFontItalicCheckBox.Font  =   new  System.Drawing.Font( " 宋体 " ,  9F , System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point,  (( byte) (134)));
            this .textSymbolFontItalicCheckBox.Location  =   new  System.Drawing.Point( 363 ,  68 );
            this .textSymbolFontItalicCheckBox.Name  =   " textSymbolFontItalicCheckBox " ;
            this .textSymbolFontItalicCheckBox.Size  =   new  System.Drawing.Size( 39 ,  22 );
            this .textSymbolFontItalicCheckBox.TabIndex  =   9 ;
            this .textSymbolFontItalicCheckBox.Text  =   " 斜体 " ;
            this .textSymbolFontItalicCheckBox.UseVisualStyleBackColor  =   true ;
            this .textSymbolFontItalicCheckBox.CheckedChanged  +=   new  System.EventHandler( this .textSymbolFontItalicCheckBox_CheckedChanged);
            //  
            // textSymbolFontUnderLineCheckBox
            //  
            this .textSymbolFontUnderLineCheckBox.Appearance  =  System.Windows.Forms.Appearance.Button;
            this .textSymbolFontUnderLineCheckBox.AutoSize  =   true ;
            this .textSymbolFontUnderLineCheckBox.Font  =   new  System.Drawing.Font( " 宋体 " ,  9F , System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point,  (( byte) (134)));
            this .textSymbolFontUnderLineCheckBox.Location  =   new  System.Drawing.Point( 407 ,  68 );
            this .textSymbolFontUnderLineCheckBox.Name  =   " textSymbolFontUnderLineCheckBox " ;
            this .textSymbolFontUnderLineCheckBox.Size  =   new  System.Drawing.Size( 51 ,  22 );
            this .textSymbolFontUnderLineCheckBox.TabIndex  =   10 ;
            this .textSymbolFontUnderLineCheckBox.Text  =   " 下划线 " ;
            this .textSymbolFontUnderLineCheckBox.UseVisualStyleBackColor  =   true ;
            this .textSymbolFontUnderLineCheckBox.CheckedChanged  +=   new  System.EventHandler( this .textSymbolFontUnderLineCheckBox_CheckedChanged);
            //  
            // optionGroupBox
            //  
            this .optionGroupBox.Controls.Add( this .button6);
            this .optionGroupBox.Controls.Add( this .button5);
            this .optionGroupBox.Location  =   new  System.Drawing.Point( 20 ,  194 );
            this .optionGroupBox.Name  =   " optionGroupBox " ;
            this .optionGroupBox.Size  =   new  System.Drawing.Size( 539 ,  81 );
            this .optionGroupBox.TabIndex  =   4 ;
            this .optionGroupBox.TabStop  =   false ;
            this .optionGroupBox.Text  =   " 其他设置 " ;
            this .optionGroupBox.Visible  =   false ;
            //  
            // button5
            //  
            this .button5.Location  =   new  System.Drawing.Point( 7 ,  33 );
            this .button5.Name  =   " button5 " ;
            this .button5.Size  =   new  System.Drawing.Size( 195 ,  23 );
            this .button5.TabIndex  =   8 ;
            this .button5.Text  =   " button5 " ;
            this .button5.UseVisualStyleBackColor  =   true ;
            //  
            // button6
            //  
            this .button6.Location  =   new  System.Drawing.Point( 235 ,  33 );
            this .button6.Name  =   " button6 " ;
            this .button6.Size  =   new  System.Drawing.Size( 195 ,  23 );
            this .button6.TabIndex  =   9 ;
            this .button6.Text  =   " button6 " ;
            this .button6.UseVisualStyleBackColor  =   true ;
            //  
            // labelExpressionButton
            //  
            this .labelExpressionButton.Location  =   new  System.Drawing.Point( 255 ,  41 );
            this .labelExpressionButton.Name  =   " labelExpressionButton " ;
            this .labelExpressionButton.Size  =   new  System.Drawing.Size( 46 ,  23 );
            this .labelExpressionButton.TabIndex  =   11 ;
            this .labelExpressionButton.Text  =   " 高级 " ;
            this .labelExpressionButton.UseVisualStyleBackColor  =   true ;
            this .labelExpressionButton.Click  +=   new  System.EventHandler( this .labelExpressionButton_Click);
            //  
            // labelExpressiLabel
            //  
            this .labelExpressiLabel.AutoSize  =   true ;
            this .labelExpressiLabel.Location  =   new  System.Drawing.Point( 304 ,  47 );
            this .labelExpressiLabel.Name  =   " labelExpressiLabel " ;
            this .labelExpressiLabel.Size  =   new  System.Drawing.Size( 137 ,  12 );
            this .labelExpressiLabel.TabIndex  =   12 ;
            this .labelExpressiLabel.Text  =   " (采用多个字段进行标注) " ;
            //  
            // labelComboBox
            //  
            this .labelComboBox.DropDownStyle  =  System.Windows.Forms.ComboBoxStyle.DropDownList;
            this .labelComboBox.FormattingEnabled  =   true ;
            this .labelComboBox.Location  =   new  System.Drawing.Point( 89 ,  44 );
            this .labelComboBox.Name  =   " labelComboBox " ;
            this .labelComboBox.Size  =   new  System.Drawing.Size( 121 ,  20 );
            this .labelComboBox.TabIndex  =   13 ;
            this .labelComboBox.SelectedIndexChanged  +=   new  System.EventHandler( this .labelComboBox_SelectedIndexChanged);
            this .labelComboBox.TextChanged  +=   new  System.EventHandler( this .labelComboBox_TextChanged);
            this .labelComboBox.TextUpdate  +=   new  System.EventHandler( this .labelComboBox_TextUpdate);
            //  
            // LabelTabPage
            //  
            this .LabelTabPage.Controls.Add( this .labelComboBox);
            this .LabelTabPage.Controls.Add( this .labelExpressiLabel);
            this .LabelTabPage.Controls.Add( this .labelExpressionButton);
            this .LabelTabPage.Controls.Add( this .optionGroupBox);
            this .LabelTabPage.Controls.Add( this .textSymbolGroupBox);
            this .LabelTabPage.Controls.Add( this .labelStateCheckBox);
            this .LabelTabPage.Controls.Add( this .labelLabel);
            this .LabelTabPage.Location  =   new  System.Drawing.Point( 4 ,  21 );
            this .LabelTabPage.Name  =   " LabelTabPage " ;
            this .LabelTabPage.Padding  =   new  System.Windows.Forms.Padding( 3 );
            this .LabelTabPage.Size  =   new  System.Drawing.Size( 627 ,  335 );
            this .LabelTabPage.TabIndex  =   0 ;
            this .LabelTabPage.Text  =   " 标注 " ;
            this .LabelTabPage.UseVisualStyleBackColor  =   true ;
            this .LabelTabPage.Click  +=   new  System.EventHandler( this .LabelTabPage_Click);
            //  
            // frmPropertySetting
            //  
            this .ClientSize  =   new  System.Drawing.Size( 634 ,  445 );
            this .Controls.Add( this .textBox1);
            this .Controls.Add( this .label4);
            this .Controls.Add( this .cancelButton);
            this .Controls.Add( this .OKButton);
            this .Controls.Add( this .PropertyTabControl);
            this .Name  =   " frmPropertySetting " ;
            this .StartPosition  =  System.Windows.Forms.FormStartPosition.CenterScreen;
            this .Text  =   " 属性设置 " ;
            this .FormClosing  +=   new  System.Windows.Forms.FormClosingEventHandler( this .frmPropertySetting_FormClosing);
            this .Load  +=   new  System.EventHandler( this .frmPropertySetting_Load);
            this .PropertyTabControl.ResumeLayout( false );
            this .GeneralTabPage.ResumeLayout( false );
            this .GeneralTabPage.PerformLayout();
            this .layerScaleGroupBox.ResumeLayout( false );
            this .layerScaleGroupBox.PerformLayout();
            (( System.ComponentModel.ISupportInitialize)( this .layerTranspareNumericUpDown )).EndInit();
            this .SymbolTabPage.ResumeLayout( false );
            this .SymbolTabPage.PerformLayout();
            this .uniqueValueRendererPanel.ResumeLayout( false );
            this .colorRampGroupBox.ResumeLayout( false );
            this .fieldGroupBox.ResumeLayout( false );
            (( System.ComponentModel.ISupportInitialize)( this .colorRampPictureBox )).EndInit();
            (( System.ComponentModel.ISupportInitialize)( this .colorRampTable )).EndInit();
            this .dotDensityRendererPanel.ResumeLayout( false );
            this .dotDensityRendererPanel.PerformLayout();
            this .groupBox5.ResumeLayout( false );
            this .dotDensityRendererBackGroundGroupBox.ResumeLayout( false );
            this .dotDensityRendererDotGroupBox.ResumeLayout( false );
            this .dotDensityRendererDotGroupBox.PerformLayout();
            (( System.ComponentModel.ISupportInitialize)( this .dotDensityRendererMaxPictureBox )).EndInit();
            (( System.ComponentModel.ISupportInitialize)( this .dotDensityRendererMeanPictureBox )).EndInit();
            (( System.ComponentModel.ISupportInitialize)( this .dotDensityRendererMinPictureBox )).EndInit();
            this .dotDensityRendererFieldGroupBox.ResumeLayout( false );
            (( System.ComponentModel.ISupportInitialize)( this .dotDensityRendererTable )).EndInit();
            this .chartRendererBarPanel.ResumeLayout( false );
            this .chartRendererBarPanel.PerformLayout();
            this .chartRendererBarColorRampGroupBox.ResumeLayout( false );
            this .chartRendererBarGroupBox.ResumeLayout( false );
            (( System.ComponentModel.ISupportInitialize)( this .chartRendererBarTable )).EndInit();
            this .chartRendererBarBackgroundGroupBox.ResumeLayout( false );
            this .chartRendererStackedPanel.ResumeLayout( false );
            this .chartRendererStackedPanel.PerformLayout();
            this .chartRendererStackedBackgroundGroupBox.ResumeLayout( false );
            this .groupBox4.ResumeLayout( false );
            this .chartRendererStackedGroupBox.ResumeLayout( false );
            (( System.ComponentModel.ISupportInitialize)( this .chartRendererStackedTable )).EndInit();
            this .breaksRendererPanel.ResumeLayout( false );
            this .breaksRendererColorRampGroupBox.ResumeLayout( false );
            (( System.ComponentModel.ISupportInitialize)( this .breaksRendererTable )).EndInit();
            this .breaksRendererCountGroupBox.ResumeLayout( false );
            this .breaksRendererFieldGroupBox.ResumeLayout( false );
            (( System.ComponentModel.ISupportInitialize)( this .rendererPictureBox )).EndInit();
            this .chartRendererPanel.ResumeLayout( false );
            this .chartRendererPanel.PerformLayout();
            this .chartRendererBackFillSymbolGroupBox.ResumeLayout( false );
            this .chartRendererColorRampGroupBox.ResumeLayout( false );
            this .chartRendererGroupBox.ResumeLayout( false );
            (( System.ComponentModel.ISupportInitialize)( this .chartRendererTable )).EndInit();
            this .simpleRendererPanel.ResumeLayout( false );
            this .simpleRendererPanel.PerformLayout();
            this .groupBox1.ResumeLayout( false );
            this .groupBox2.ResumeLayout( false );
            this .groupBox3.ResumeLayout( false );
            (( System.ComponentModel.ISupportInitialize)( this .table1 )).EndInit();
            this .textSymbolGroupBox.ResumeLayout( false );
            this .textSymbolGroupBox.PerformLayout();
            (( System.ComponentModel.ISupportInitialize)( this .textSymbolPreViewPictureBox )).EndInit();
            this .optionGroupBox.ResumeLayout( false );
            this .LabelTabPage.ResumeLayout( false );
            this .LabelTabPage.PerformLayout();
            this .ResumeLayout( false );
            this .PerformLayout();

        }
    }
}
