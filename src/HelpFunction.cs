/*
 * Static helpers shared by the forms: they convert colours between the ArcGIS and System.Drawing
 * models, map field names to aliases and back, fill combo boxes and tree views with a feature
 * layer's fields, fonts, sizes or scales, and read or build text, marker, line and fill symbols.
 * The field helpers all cast the layer to IFeatureLayer and walk its feature class fields, so they
 * expect a feature layer. The symbol readers turn colours into System.Drawing.Color through
 * ChangeEsriColorToVsColor, and the symbol builders go the other way through
 * ChangeVsColorToEsriColor. The list fillers append to the existing items and do not clear them
 * first.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ESRI.ArcGIS.DataSourcesFile;
using ESRI.ArcGIS.DataSourcesGDB;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Display;
using stdole;
using System.Drawing.Drawing2D;


namespace LandMgr
{
	/// <summary>
	/// Summary description for HelpFunction.
	/// </summary>
	internal class HelpFunction
	{
		/// <summary>
		/// 转换ESRI.ArcGIS.Display.IColor对象为System.Drawing.Color对象
		/// </summary>
		/// <param name="pColor">ESRI.ArcGIS.Display.IColor对象</param>
		/// <returns>System.Drawing.Color对象</returns>
		public static System.Drawing.Color ChangeEsriColorToVsColor(ESRI.ArcGIS.Display.IColor pColor)
		{
			// A null colour maps to Color.Empty, the same value that ChangeVsColorToEsriColor
			// turns back into a null colour.
			if (pColor.NullColor)
				return System.Drawing.Color.Empty;
			// The packed RGB integer is copied into a fresh RGB colour so its Red, Green and Blue
			// parts can be read separately; transparency is dropped, so any colour returned here
			// other than Empty is fully opaque.
			ESRI.ArcGIS.Display.IRgbColor pRgbColor = new ESRI.ArcGIS.Display.RgbColorClass();
			pRgbColor.RGB = pColor.RGB;
			return System.Drawing.Color.FromArgb(pRgbColor.Red, pRgbColor.Green, pRgbColor.Blue);
		}

		/// <summary>
		/// 转换System.Drawing.Color对象为ESRI.ArcGIS.Display.IColor对象
		/// </summary>
		/// <param name="pColor">System.Drawing.Color对象</param>
		/// <returns>ESRI.ArcGIS.Display.IColor对象</returns>
		public static ESRI.ArcGIS.Display.IRgbColor ChangeVsColorToEsriColor(System.Drawing.Color pColor)
		{
			ESRI.ArcGIS.Display.IRgbColor pRgbColor = new ESRI.ArcGIS.Display.RgbColorClass();
			// Only Color.Empty itself becomes a null colour; a colour such as Color.FromArgb(0, 0,
			// 0, 0) is not equal to Empty and is converted channel by channel.
			if (pColor == System.Drawing.Color.Empty)
			{
				pRgbColor.NullColor = true;
			}
			else
			{
				// The alpha byte is written to Transparency, but ChangeEsriColorToVsColor does not
				// read it back, so a round trip loses alpha.
				pRgbColor.Transparency = pColor.A;
				pRgbColor.Red = pColor.R;
				pRgbColor.Green =pColor.G;
				pRgbColor.Blue = pColor.B;
			}
			return pRgbColor;
		}

		/// <summary>
		/// 根据字段别名获取字段名
		/// </summary>
		/// <param name="pLayer">图层</param>
		/// <param name="aliasName">别名</param>
		/// <returns>字段名</returns>
		public static string GetFieldNameByAliasName(ESRI.ArcGIS.Carto.ILayer pLayer, string aliasName)
		{
			// Expects a feature layer whose fields include the given alias; the index from
			// FindFieldByAliasName goes straight into get_Field.
			ESRI.ArcGIS.Carto.IFeatureLayer pFeatureLayer = pLayer as ESRI.ArcGIS.Carto.IFeatureLayer;
			ESRI.ArcGIS.Geodatabase.IFeatureClass pFeatureClass = pFeatureLayer.FeatureClass;
			ESRI.ArcGIS.Geodatabase.IFields pFields = pFeatureClass.Fields;
			int index = pFields.FindFieldByAliasName(aliasName);
			ESRI.ArcGIS.Geodatabase.IField pField = pFields.get_Field(index);
			return pField.Name;
		}

		/// <summary>
		/// 根据字段名获取字段别名
		/// </summary>
		/// <param name="pLayer">图层</param>
		/// <param name="fieldName">字段名</param>
		/// <returns>字段别名</returns>
		public static string GetFieldAliasNameByFieldName(ESRI.ArcGIS.Carto.ILayer pLayer, string fieldName)
		{
			ESRI.ArcGIS.Carto.IFeatureLayer pFeatureLayer = pLayer as ESRI.ArcGIS.Carto.IFeatureLayer;
			ESRI.ArcGIS.Geodatabase.IFeatureClass pFeatureClass = pFeatureLayer.FeatureClass;
			ESRI.ArcGIS.Geodatabase.IFields pFields = pFeatureClass.Fields;
			// The inverse of GetFieldNameByAliasName: it looks the field up by its real name and
			// returns the alias shown to users.
			int index = pFields.FindField(fieldName);
			ESRI.ArcGIS.Geodatabase.IField pField = pFields.get_Field(index);
			return pField.AliasName;
		}

		/// <summary>
		/// 获取字段类型
		/// </summary>
		/// <param name="pLayer">图层</param>
		/// <param name="fieldAliasName">字段别名</param>
		/// <returns>1为数值类型，0为其它类型</returns>
		public static int GetFieldTypeByFieldAliasName(ESRI.ArcGIS.Carto.ILayer pLayer, string fieldAliasName)
		{
			ESRI.ArcGIS.Carto.IFeatureLayer pFeatureLayer = pLayer as ESRI.ArcGIS.Carto.IFeatureLayer;
			ESRI.ArcGIS.Geodatabase.IFeatureClass pFeatureClass = pFeatureLayer.FeatureClass;
			ESRI.ArcGIS.Geodatabase.IFields pFields = pFeatureClass.Fields;
			int index = pFields.FindFieldByAliasName(fieldAliasName);
			ESRI.ArcGIS.Geodatabase.IField pField = pFields.get_Field(index);
			// Accepts the same four numeric types as InitNumberLayerFieldComboBox; every other
			// type, including dates and strings, counts as 0.
			if (pField.Type == esriFieldType.esriFieldTypeDouble
				|| pField.Type == esriFieldType.esriFieldTypeInteger
				|| pField.Type == esriFieldType.esriFieldTypeSingle
				|| pField.Type == esriFieldType.esriFieldTypeSmallInteger)
				return 1;
			return 0;
		}

		/// <summary>
		/// 初始化图层字段选择框
		/// </summary>
		/// <param name="pLayer">图层</param>
		/// <param name="pComboBox">组合框</param>
		public static void InitLayerFieldComboBox(ESRI.ArcGIS.Carto.ILayer pLayer, System.Windows.Forms.ComboBox pComboBox)
		{
			ESRI.ArcGIS.Carto.IFeatureLayer pFeatureLayer = pLayer as ESRI.ArcGIS.Carto.IFeatureLayer;
			ESRI.ArcGIS.Geodatabase.IFeatureClass pFeatureClass = pFeatureLayer.FeatureClass;
			ESRI.ArcGIS.Geodatabase.IFields pFields = pFeatureClass.Fields;
			for (int iLoop = 0; iLoop < pFields.FieldCount; iLoop++)
			{
				ESRI.ArcGIS.Geodatabase.IField pField = pFields.get_Field(iLoop);
				// Binary, GUID, object ID and geometry fields are never listed; every other field
				// appears once, in the layer's field order.
				if (pField.Type == esriFieldType.esriFieldTypeBlob
					|| pField.Type == esriFieldType.esriFieldTypeGUID
					|| pField.Type == esriFieldType.esriFieldTypeOID
					|| pField.Type == esriFieldType.esriFieldTypeGeometry)
					continue;
				// A field with a non-empty alias is shown by its alias and otherwise by its name,
				// so GetFieldNameByAliasName is the way back to the real name for aliased entries.
				if (pField.AliasName != null && pField.AliasName != "")
				{
					pComboBox.Items.Add(pField.AliasName);
					continue;
				}
				pComboBox.Items.Add(pField.Name);
			}
			// Selecting index 0 needs at least one listed field.
			pComboBox.SelectedIndex = 0;
		}

		/// <summary>
		/// 初始化数值类型图层字段选择框
		/// </summary>
		/// <param name="pLayer">图层</param>
		/// <param name="pComboBox">组合框</param>
		public static void InitNumberLayerFieldComboBox(ESRI.ArcGIS.Carto.ILayer pLayer, System.Windows.Forms.ComboBox pComboBox)
		{
			ESRI.ArcGIS.Carto.IFeatureLayer pFeatureLayer = pLayer as ESRI.ArcGIS.Carto.IFeatureLayer;
			ESRI.ArcGIS.Geodatabase.IFeatureClass pFeatureClass = pFeatureLayer.FeatureClass;
			ESRI.ArcGIS.Geodatabase.IFields pFields = pFeatureClass.Fields;
			for (int iLoop = 0; iLoop < pFields.FieldCount; iLoop++)
			{
				ESRI.ArcGIS.Geodatabase.IField pField = pFields.get_Field(iLoop);
				//如果不是数值类型，后面则不执行，直接进入下一次循环
				if (pField.Type != esriFieldType.esriFieldTypeDouble
					&& pField.Type != esriFieldType.esriFieldTypeInteger
					&& pField.Type != esriFieldType.esriFieldTypeSingle
					&& pField.Type != esriFieldType.esriFieldTypeSmallInteger)
					continue;
				// Unlike InitLayerFieldComboBox, this list shows field names, not aliases.
				pComboBox.Items.Add(pField.Name);
			}
			// A layer without a numeric field leaves the list empty and nothing selected.
			if (pComboBox.Items.Count > 0)
				pComboBox.SelectedIndex = 0;
		}

		/// <summary>
		/// 初始化文本符号字型选择框
		/// </summary>
		/// <param name="pComboBox">组合框</param>
		public static void InitTextSymbolFontComboBox(System.Windows.Forms.ComboBox pComboBox)
		{
			// Lists the family names of the fonts installed on this machine, in the order the
			// collection returns them.
			System.Drawing.Text.InstalledFontCollection insFonts = new System.Drawing.Text.InstalledFontCollection();
			System.Drawing.FontFamily[] fontFamilies = insFonts.Families;
			for (int iLoop = 0; iLoop < fontFamilies.Length; iLoop++)
			{
				pComboBox.Items.Add(fontFamilies[iLoop].Name);
			}
			// The named default font is preselected when it is installed; otherwise the first
			// family is.
			if (pComboBox.Items.Contains("宋体"))
			{
					pComboBox.SelectedItem = "宋体";
			}
			else
			{
				pComboBox.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// 初始化文本符号字号选择框
		/// </summary>
		/// <param name="pComboBox">组合框</param>
		public static void InitTextFontSizeComboBox(System.Windows.Forms.ComboBox pComboBox)
		{
			// The counter is advanced before each add, so 5 itself is never listed. Steps of 1
			// give 6 to 14, steps of 2 give 16 to 30, and steps of 8 give 38, 46, 54, 62 and,
			// since 62 still passes the test, 70.
			for (int sel = 5; sel <= 64; )
			{
				sel += (sel <= 13) ? 1 : ((sel <= 28) ? 2 : 8);
				pComboBox.Items.Add(sel);
			}
			// A boxed 9 equals the stored int 9, so the size 9 entry is selected.
			pComboBox.SelectedItem = 9;
		}

		/// <summary>
		/// 初始化比例尺选择框
		/// </summary>
		/// <param name="pComboBox">组合框</param>
		public static void InitScaleComboBox(System.Windows.Forms.ComboBox pComboBox)
		{
			// The scales run from largest to smallest, and the first, 1:500, is preselected.
			string[] items = {"1:500", "1:1,000", "1:2,000", "1:5,000", "1:10,000",
						  "1:50,000", "1:500,000", "1:10,000,000", "1:100,000,000"};
			pComboBox.Items.AddRange(items);
			pComboBox.SelectedIndex = 0;
		}

		/// <summary>
		/// 初始化可见的比例尺选择框
		/// </summary>
		/// <param name="pComboBox">组合框</param>
		public static void InitLayerVisibleScale(System.Windows.Forms.ComboBox pComboBox)
		{
			// The two placeholder entries come first; InitScaleComboBox then appends the scales
			// and sets index 0, so the first placeholder ends up selected.
			string[] items = {"<无>", "<使用当前比例尺>"};
			pComboBox.Items.AddRange(items);
			InitScaleComboBox(pComboBox);
		}

		/// <summary>
		/// 获取文本符号的属性值
		/// </summary>
		/// <param name="pTextSymbol">文本符号</param>
		/// <param name="isBold">是否加粗</param>
		/// <param name="isItalic">是否倾斜</param>
		/// <param name="isUnderLine">是否加下划线</param>
		/// <param name="fontName">字型</param>
		/// <param name="fontSize">字号</param>
		/// <param name="pColor">颜色</param>
		public static void GetTextSymbolValues(ESRI.ArcGIS.Display.ITextSymbol pTextSymbol, out bool isBold, out bool isItalic,
			out bool isUnderLine, out string fontName, out int fontSize, out System.Drawing.Color pColor)
		{
			stdole.IFontDisp pFont = pTextSymbol.Font;
			isBold = pFont.Bold;
			isItalic = pFont.Italic;
			isUnderLine = pFont.Underline;
			fontName = pFont.Name;
			// Convert.ToInt32 rounds to the nearest whole size, with halves going to the even
			// number, so 10.5 becomes 10 and 11.5 becomes 12.
			fontSize = Convert.ToInt32(pFont.Size);
			pColor = ChangeEsriColorToVsColor(pTextSymbol.Color);
		}

		/// <summary>
		/// 获取文本符号
		/// </summary>
		/// <param name="textSymbolText">文本符号中显示的字符串</param>
		/// <param name="isBold">是否加粗</param>
		/// <param name="isItalic">是否倾斜</param>
		/// <param name="isUnderLine">是否加下划线</param>
		/// <param name="fontName">字型</param>
		/// <param name="fontSize">字号</param>
		/// <param name="pColor">颜色</param>
		/// <returns>文本符号</returns>
		public static ESRI.ArcGIS.Display.ITextSymbol GetTextSymbol(string textSymbolText, bool isBold, bool isItalic,
			bool isUnderLine, string fontName, int fontSize, System.Drawing.Color pColor)
		{
			// Each call builds a new font object, so the symbol does not share a font with other
			// symbols built here.
			ESRI.ArcGIS.Display.ITextSymbol pTextSymbol = new ESRI.ArcGIS.Display.TextSymbolClass();
			IFontDisp pFont = new stdole.StdFontClass() as IFontDisp;
			pFont.Bold = isBold;
			pFont.Italic = isItalic;
			pFont.Underline = isUnderLine;
			pFont.Name = fontName;
			pFont.Size = fontSize;
			pTextSymbol.Font = pFont;
			pTextSymbol.Text = textSymbolText;
			pTextSymbol.Color = ChangeVsColorToEsriColor(pColor);
			return pTextSymbol;
		}

		/// <summary>
		/// 更新文本符号
		/// </summary>
		/// <param name="pTextSymbol">文本符号</param>
		/// <param name="textSymbolText">文本符号中显示的字符串</param>
		/// <param name="isBold">是否加粗</param>
		/// <param name="isItalic">是否倾斜</param>
		/// <param name="isUnderLine">是否加下划线</param>
		/// <param name="fontName">字型</param>
		/// <param name="fontSize">字号</param>
		/// <param name="pColor">颜色</param>
		public static void UpdateTextSymbol(ESRI.ArcGIS.Display.ITextSymbol pTextSymbol, string textSymbolText, bool isBold,
			bool isItalic, bool isUnderLine, string fontName, int fontSize, System.Drawing.Color pColor)
		{
			// Follows the same steps as GetTextSymbol but applies them to the passed symbol in
			// place; its font is replaced rather than edited, and every property is overwritten.
			IFontDisp pFont = new stdole.StdFontClass() as IFontDisp;
			pFont.Bold = isBold;
			pFont.Italic = isItalic;
			pFont.Underline = isUnderLine;
			pFont.Name = fontName;
			pFont.Size = fontSize;
			pTextSymbol.Font = pFont;
			pTextSymbol.Text = textSymbolText;
			pTextSymbol.Color = ChangeVsColorToEsriColor(pColor);
		}
		
		/// <summary>
		/// 根据IMarkerSymbol获得颜色、角度和宽度
		/// </summary>
		/// <param name="pMarkerSymbol">ESRI.ArcGIS.Display.IMarkerSymbol对象</param>
		/// <param name="pColor">System.Drawing.Color对象</param>
		/// <param name="width">System.Decimal对象</param>
		/// <param name="angle">System.Decimal对象</param>
		public static void GetMarkerSymbolValues(ESRI.ArcGIS.Display.IMarkerSymbol pMarkerSymbol, out System.Drawing.Color pColor, out decimal width, out decimal angle)
		{
			pColor = ChangeEsriColorToVsColor(pMarkerSymbol.Color);
			// The marker's Size is returned through the width parameter; both values are converted
			// to decimal.
			angle = Convert.ToDecimal(pMarkerSymbol.Angle);
			width = Convert.ToDecimal(pMarkerSymbol.Size);
		}

		/// <summary>
		///获取线符号。
		/// </summary>
		/// <returns></returns>
		public static ESRI.ArcGIS.Display.ILineSymbol GetLineSymbol()
		{
			return null;
		}

		/// <summary>
		/// 根据ILineSymbol获得颜色和宽度。
		/// </summary>
		/// <param name="pLineSymbol">ESRI.ArcGIS.Display.ILineSymbol对象</param>
		/// <param name="pColor">System.Drawing.Color对象</param>
		/// <param name="width">System.Decimal对象</param>
		public static void GetLineSymbolValues(ESRI.ArcGIS.Display.ILineSymbol pLineSymbol, out System.Drawing.Color pColor, out decimal width)
		{
			pColor = ChangeEsriColorToVsColor(pLineSymbol.Color);
			width = Convert.ToDecimal(pLineSymbol.Width);
		}

		/// <summary>
		/// 根据IFillSymbol获取颜色和宽度。
		/// </summary>
		/// <param name="pFillSymbol">ESRI.ArcGIS.Display.IFillSymbol对象</param>
		/// <param name="outlineColor">System.Drawing.Color对象</param>
		/// <param name="width">System.Decimal对象</param>
		/// <param name="fillColor">System.Drawing.Color对象</param>
		public static void GetFillSymbolValues(ESRI.ArcGIS.Display.IFillSymbol pFillSymbol, out System.Drawing.Color outlineColor, out decimal width, out System.Drawing.Color fillColor)
		{
			// Reads the outline first, so the symbol must have an outline; a missing fill colour
			// and a null fill colour both come back as Color.Empty.
			outlineColor = ChangeEsriColorToVsColor(pFillSymbol.Outline.Color);
			width = Convert.ToDecimal(pFillSymbol.Outline.Width);
			if(pFillSymbol.Color!=null)
			    fillColor = ChangeEsriColorToVsColor(pFillSymbol.Color);
			else
				fillColor = System.Drawing.Color.Empty;
		}

		/// <summary>
		/// 初始化字段树
		/// </summary>
		/// <param name="pLayer">图层</param>
		/// <param name="pTreeView">树视图</param>
		public static void InitLayerFieldTreeView(ESRI.ArcGIS.Carto.ILayer pLayer, System.Windows.Forms.TreeView pTreeView)
		{
			ESRI.ArcGIS.Carto.IFeatureLayer pFeatureLayer = pLayer as ESRI.ArcGIS.Carto.IFeatureLayer;
			ESRI.ArcGIS.Geodatabase.IFeatureClass pFeatureClass = pFeatureLayer.FeatureClass;
			ESRI.ArcGIS.Geodatabase.IFields pFields = pFeatureClass.Fields;
			for (int iLoop = 0; iLoop < pFields.FieldCount; iLoop++)
			{
				ESRI.ArcGIS.Geodatabase.IField pField = pFields.get_Field(iLoop);
				if (pField.Type == esriFieldType.esriFieldTypeBlob
					|| pField.Type == esriFieldType.esriFieldTypeGUID
					|| pField.Type == esriFieldType.esriFieldTypeOID
					|| pField.Type == esriFieldType.esriFieldTypeGeometry)
					continue;
				System.Windows.Forms.TreeNode pTreeNode = new System.Windows.Forms.TreeNode();
				// The node's Name keeps the real field name and its Text shows the alias, so a
				// selected node can be mapped back to its field without an alias lookup.
				pTreeNode.Name = pField.Name;
				pTreeNode.Text = pField.AliasName;
				pTreeView.Nodes.Add(pTreeNode);
			}
		}
	}
}
