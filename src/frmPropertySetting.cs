/*
 * Declares the controls and state of a Windows Forms form that works on an ArcGIS layer, along
 * with its disposal logic. The control fields are grouped by tab page and by renderer panel, and
 * they mix Windows Forms, XPTable and RenderLib types. A small set of ArcGIS references sits
 * alongside them: the map control, TOC control, layer, feature renderer, symbol and colour ramp,
 * which the class's other members can read and replace. Dispose releases the components container
 * only on an explicit dispose, and it always passes control on to the base Form.
 */
using System.Windows.Forms;


using ESRI.ArcGIS.ADF;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.Controls;
using ESRI.ArcGIS.Geometry;

using XPTable.Models;
using XPTable.Editors;
using RenderLib;
namespace LandMgr
{
	/// <summary>
	/// frmPropertySetting 的摘要说明。
	/// </summary>
	public partial class frmPropertySetting : System.Windows.Forms.Form
	{
		#region 控件拖移
		/// <summary>
		/// Three TabPage fields are declared in this region: SymbolTabPage, GeneralTabPage and
		/// LabelTabPage, in that order. Each is followed by the controls whose names match its
		/// topic.
		/// </summary>
		private System.Windows.Forms.TabControl PropertyTabControl;
		private System.Windows.Forms.TabPage SymbolTabPage;
		private System.Windows.Forms.Button OKButton;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Label totalLabel;
		/// <summary>
		/// This TreeView is declared alongside one Panel per renderer kind: simple, unique value,
		/// breaks, dot density and three chart variants (chart, bar and stacked).
		/// </summary>
		private System.Windows.Forms.TreeView RenderTreeView;
		private System.Windows.Forms.Panel simpleRendererPanel;
		private System.Windows.Forms.TextBox symbolLabelTextBox;
		private System.Windows.Forms.Label symbolLabelLabel;
		private System.Windows.Forms.Button symbolButton;
		private System.Windows.Forms.Panel uniqueValueRendererPanel;
		/// <summary>
		/// The colour ramp is shown through a PictureBox, a ComboBox and an ImageList, so ramp
		/// choices can carry preview images.
		/// </summary>
		private System.Windows.Forms.PictureBox colorRampPictureBox;
		private System.Windows.Forms.ComboBox fieldComboBox;
		private System.Windows.Forms.GroupBox colorRampGroupBox;
		private System.Windows.Forms.GroupBox fieldGroupBox;
		private System.Windows.Forms.Button createColorRampButton;
		private System.Windows.Forms.ComboBox colorRampComboBox;
		private System.Windows.Forms.ImageList colorRampImageList;
		/// <summary>
		/// The per-value lists use XPTable Table grids rather than Windows Forms grids. ImageColumn
		/// fields such as symbolImageColumn let a row hold an image, such as a symbol preview, next
		/// to its values.
		/// </summary>
		private XPTable.Models.Table colorRampTable;
		private XPTable.Models.ImageColumn symbolImageColumn;
		private XPTable.Models.ImageColumn imageColumn1;
		private XPTable.Models.ImageColumn imageColumn2;
		private System.Windows.Forms.Button addAllValueButton;
		private System.Windows.Forms.Panel breaksRendererPanel;
		private System.Windows.Forms.ComboBox breaksCountComboBox;
		private System.Windows.Forms.Button breaksRendererCreateColorRampButton;
		private System.Windows.Forms.GroupBox breaksRendererFieldGroupBox;
		private System.Windows.Forms.ComboBox breaksRendererFieldComboBox;
		private System.Windows.Forms.GroupBox breaksRendererColorRampGroupBox;
		private System.Windows.Forms.ComboBox breaksRendererColorRampComboBox;
		private XPTable.Models.Table breaksRendererTable;
		private System.Windows.Forms.GroupBox breaksRendererCountGroupBox;
		/// <summary>
		/// The dot density controls repeat the layout used by the chart panels: a TreeView, add,
		/// remove and remove-all buttons, and a Table. They add min, mean and max preview boxes,
		/// size and value text boxes, and background options.
		/// </summary>
		private System.Windows.Forms.Panel dotDensityRendererPanel;
		private System.Windows.Forms.GroupBox dotDensityRendererFieldGroupBox;
		private System.Windows.Forms.TreeView dotDensityRendererTreeView;
		private System.Windows.Forms.Button dotDensityRendererRemoveAllButton;
		private System.Windows.Forms.Button dotDensityRendererRemoveButton;
		private System.Windows.Forms.Button dotDensityRendererAddButton;
		private XPTable.Models.Table dotDensityRendererTable;
		private System.Windows.Forms.GroupBox dotDensityRendererDotGroupBox;
		private System.Windows.Forms.PictureBox dotDensityRendererMinPictureBox;
		private System.Windows.Forms.PictureBox dotDensityRendererMaxPictureBox;
		private System.Windows.Forms.PictureBox dotDensityRendererMeanPictureBox;
		private System.Windows.Forms.TextBox dotDensityRendererSizeTextBox;
		private System.Windows.Forms.TextBox dotDensityRendererValueTextBox;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label dotDensityRendererSizeLabel;
		private System.Windows.Forms.GroupBox dotDensityRendererBackGroundGroupBox;
		private System.Windows.Forms.Button dotDensityRendererOutLineButton;
		/// <summary>
		/// ColorButton is a RenderLib type, not a Windows Forms one. The same type is used again
		/// for the label text colour further down.
		/// </summary>
		private RenderLib.ColorButton dotDensityRendererBackColorColorButton;
		private System.Windows.Forms.CheckBox dotDensityRendererMDCheckBox;
		private System.Windows.Forms.CheckBox dotDensityRendererFPCheckBox;
		private System.Windows.Forms.Label dotDensityRendererMaxLabel;
		private System.Windows.Forms.Label dotDensityRendererMeanLabel;
		private System.Windows.Forms.Label dotDensityRendererMinLabel;
		private System.Windows.Forms.Button chartRendererBarSizeButton;
		private System.Windows.Forms.Button chartRendererBarPropertiesButton;
		private System.Windows.Forms.GroupBox chartRendererBarBackgroundGroupBox;
		private System.Windows.Forms.Button chartRendererBarBackFillSymbolButton;
		private System.Windows.Forms.Button chartRendererBarColorRampButton;
		private System.Windows.Forms.GroupBox chartRendererBarColorRampGroupBox;
		private System.Windows.Forms.ComboBox chartRendererBarColorRampComboBox;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.CheckBox chartRenderBarOverlapCheckBox;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button button3;
		private System.Windows.Forms.Button button7;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.ComboBox comboBox1;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Button button8;
		private System.Windows.Forms.Button button9;
		private System.Windows.Forms.Button button10;
		private XPTable.Models.Table table1;
		private System.Windows.Forms.TreeView treeView1;
		/// <summary>
		/// The bar and stacked chart panels each have their own copy of the tree, table, add/remove
		/// buttons, colour ramp combo, overlap check box and background fill button. Changing one
		/// panel's behaviour does not change the other.
		/// </summary>
		private System.Windows.Forms.Panel chartRendererBarPanel;
		private System.Windows.Forms.GroupBox chartRendererBarGroupBox;
		private System.Windows.Forms.Button chartRendererBarRemoveAllButton;
		private System.Windows.Forms.Button chartRendererBarRemoveButton;
		private System.Windows.Forms.Button chartRendererBarAddButton;
		private XPTable.Models.Table chartRendererBarTable;
		private System.Windows.Forms.TreeView chartRendererBarTreeView;
		private System.Windows.Forms.Panel chartRendererStackedPanel;
		private System.Windows.Forms.Button chartRendererStackedPropertiesButton;
		private System.Windows.Forms.CheckBox chartRenderStackedOverlapCheckBox;
		private System.Windows.Forms.Button button13;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.ComboBox chartRendererStackedColorRampComboBox;
		private System.Windows.Forms.GroupBox chartRendererStackedGroupBox;
		private System.Windows.Forms.Button chartRendererStackedRemoveAllButton;
		private System.Windows.Forms.Button chartRendererStackedRemoveButton;
		private System.Windows.Forms.Button chartRendererStackedAddButton;
		private XPTable.Models.Table chartRendererStackedTable;
		private System.Windows.Forms.TreeView chartRendererStackedTreeView;
		private System.Windows.Forms.GroupBox chartRendererStackedBackgroundGroupBox;
		private System.Windows.Forms.Button chartRendererStackedBackFillSymbolButton;
		private System.Windows.Forms.Button chartRendererStackedSizeButton;
		private System.Windows.Forms.Panel chartRendererPanel;
		private System.Windows.Forms.Button chartRendererSizeButton;
		private System.Windows.Forms.Button chartRendererPropertiesButton;
		private System.Windows.Forms.CheckBox chartRenderOverlapCheckBox;
		private System.Windows.Forms.Button chartRendererColorRampButton;
		private System.Windows.Forms.GroupBox chartRendererColorRampGroupBox;
		private System.Windows.Forms.ComboBox chartRendererColorRampComboBox;
		private System.Windows.Forms.GroupBox chartRendererGroupBox;
		private System.Windows.Forms.Button chartRendererRemoveAllButton;
		private System.Windows.Forms.Button chartRendererRemoveButton;
		private System.Windows.Forms.Button chartRendererAddButton;
		private XPTable.Models.Table chartRendererTable;
		private System.Windows.Forms.TreeView chartRendererTreeView;
		private System.Windows.Forms.GroupBox chartRendererBackFillSymbolGroupBox;
		private System.Windows.Forms.Button chartRendererBackFillSymbolButton;
		private System.Windows.Forms.Button dotDensityRendererColorRampButton;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.ComboBox dotDensityRendererColorRampComboBox;
		private System.Windows.Forms.TabPage GeneralTabPage;
		private System.Windows.Forms.Label layerTranspareLabel;
		/// <summary>
		/// Transparency is set through a check box paired with a NumericUpDown. The NumericUpDown
		/// keeps the value inside its own Minimum and Maximum.
		/// </summary>
		private System.Windows.Forms.CheckBox layerTransparencyCheckBox;
		private System.Windows.Forms.NumericUpDown layerTranspareNumericUpDown;
		/// <summary>
		/// The scale group pairs two radio buttons with min and max ComboBoxes. Because they are
		/// ComboBoxes, a scale can be picked from a list or typed as text.
		/// </summary>
		private System.Windows.Forms.GroupBox layerScaleGroupBox;
		private System.Windows.Forms.ComboBox layerMaxScaleComboBox;
		private System.Windows.Forms.ComboBox layerMinScaleComboBox;
		private System.Windows.Forms.RadioButton layerScaleDiffRadioButton;
		private System.Windows.Forms.RadioButton layerScaleSameRadioButton;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label layerTranspareLabel2;
		private System.Windows.Forms.Label layerQueryLabel;
		/// <summary>
		/// This text box and the button next to it make up the layer query input on the General
		/// page.
		/// </summary>
		private System.Windows.Forms.TextBox layerQueryTextBox;
		private System.Windows.Forms.Button layerQueryButton;
		private System.Windows.Forms.PictureBox rendererPictureBox;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.TabPage LabelTabPage;
		/// <summary>
		/// The label page starts from a field ComboBox, an expression button and an on/off check
		/// box. labelStateCheckBox is that check box.
		/// </summary>
		private System.Windows.Forms.ComboBox labelComboBox;
		private System.Windows.Forms.Label labelExpressiLabel;
		private System.Windows.Forms.Button labelExpressionButton;
		private System.Windows.Forms.GroupBox optionGroupBox;
		private System.Windows.Forms.Button button6;
		private System.Windows.Forms.Button button5;
		/// <summary>
		/// Text symbol settings are split across several controls: font and size combos, bold,
		/// italic and underline check boxes, a colour button, a symbol button and a preview
		/// PictureBox.
		/// </summary>
		private System.Windows.Forms.GroupBox textSymbolGroupBox;
		private System.Windows.Forms.CheckBox textSymbolFontUnderLineCheckBox;
		private System.Windows.Forms.CheckBox textSymbolFontItalicCheckBox;
		private System.Windows.Forms.Button textSymbolButton;
		private System.Windows.Forms.CheckBox textSymbolFontBoldCheckBox;
		private RenderLib.ColorButton textSymbolColorButton;
		private System.Windows.Forms.ComboBox textSymbolFontSizeComboBox;
		private System.Windows.Forms.ComboBox textSymbolFontComboBox;
		private System.Windows.Forms.PictureBox textSymbolPreViewPictureBox;
		private System.Windows.Forms.CheckBox labelStateCheckBox;
		private System.Windows.Forms.Label labelLabel;

		#endregion

		#region 变量
		/// <summary>
		/// This is the ArcGIS state shared by the form's members. None of these fields has an
		/// initializer, so each one is null until a member assigns it.
		/// </summary>
		private ESRI.ArcGIS.Controls.AxMapControl axMapControl;
		private ESRI.ArcGIS.Carto.ILayer pLayer;
		/// <summary>
		/// The field is typed as the IFeatureRenderer interface, so any renderer kind that
		/// implements it can be kept here.
		/// </summary>
		private ESRI.ArcGIS.Carto.IFeatureRenderer pFeatureRenderer;
		private AxTOCControl axToccontrol;
		/// <summary>
		/// The current symbol and colour ramp are held as fields. This lets a value chosen in one
		/// control be read by a later step, such as a button handler.
		/// </summary>
		private ESRI.ArcGIS.Display.ISymbol pSymbol;
		private ESRI.ArcGIS.Display.IColorRamp pColorRamp;

		#endregion
	
		#region 初始化和释放资源
		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// disposing is true only when Dispose is called explicitly. When it runs from a
			// finalizer, managed objects such as the components container must not be touched, so
			// this branch is skipped.
			if( disposing )
			{
				// components may be null, and checking it first avoids a NullReferenceException
				// when nothing was ever added to it.
				if(components != null)
					components.Dispose();
			}
			// This call runs on both paths, so the Form base class does its own cleanup whatever
			// the value of disposing.
			base.Dispose( disposing );
		}
		#endregion
	}
}
