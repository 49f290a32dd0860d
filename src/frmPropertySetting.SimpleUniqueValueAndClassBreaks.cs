/*
 * Builds the symbology settings of a feature dialog: the node picked in RenderTreeView selects a
 * panel, the panel is filled once from the layer's current renderer, and SetLayerRenderer later
 * builds a new ESRI renderer from the panel and applies it to pLayer. The form fields act as
 * shared state: pSymbol holds the single symbol, pColorRamps runs index for index with
 * colorRampImageList, and each combo box item index points into both. The hasSet... flags make
 * each panel load only on its first visit, and hasListAllValue records whether the unique value
 * table already holds rows. InitColorRampComboBox must run before a panel sets a ramp combo box to
 * index 0.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.SystemUI;
using ESRI.ArcGIS.Controls;
using RenderLib;

namespace LandMgr
{
	public partial class frmPropertySetting : System.Windows.Forms.Form
	{
		// 设置渲染
		private void SetLayerRenderer()
		{
			// With no node selected there is nothing to apply, so the layer keeps its renderer.
			if (RenderTreeView.SelectedNode == null)
				return;

			// Stays null for a kind whose builder declines, such as an empty unique value table;
			// the null check below then leaves the layer unchanged.
			IFeatureRenderer pRenderer = null;

			// 设置渲染类型
			if (RenderTreeView.SelectedNode.Text=="单一符号")
			{
				pRenderer=GetSimpleRenderer();
			}
			else if(RenderTreeView.SelectedNode.Text=="唯一值符号")
			{
				pRenderer=GetUniqueValueRenderer();
			}
			else if(RenderTreeView.SelectedNode.Text=="范围值符号")
			{
				pRenderer=GetBreaksRendererFromTable();
			}
			else if(RenderTreeView.SelectedNode.Text=="点密度专题图")
			{
				pRenderer=GetDotDensityRenderer();
			}
			else if(RenderTreeView.SelectedNode.Text=="饼状专题图")
			{
                pRenderer=GetChartRenderer(1);
			}
			else if(RenderTreeView.SelectedNode.Text=="柱状专题图")
			{
                pRenderer=GetChartRendererBar(2);
			}
			else if(RenderTreeView.SelectedNode.Text=="条状专题图")
			{
                pRenderer=GetChartRendererStacked(3);
			}
			else
			{
				// Node text that matches none of the seven kinds changes nothing.
				return;
			}

			// 如果未设置渲染
			if (pRenderer==null)
				return;
			

			// 应用渲染
			IGeoFeatureLayer pGeoFeatureLayer=pLayer as IGeoFeatureLayer;
			// The renderer is assigned to pLayer itself, so the change shows at once; only the
			// geography phase is redrawn, and the table of contents is refreshed if one was
			// supplied.
			pGeoFeatureLayer.Renderer=pRenderer;
			axMapControl.ActiveView.PartialRefresh(esriViewDrawPhase.esriViewGeography,null,null);
			if (axToccontrol!=null)
			{
				axToccontrol.Update();
			}

		}

		// 方法
		private void PropertyTabControl_Selected(object sender, System.Windows.Forms.TabControlEventArgs e)
		{
		}
		
		// 方法
		private void InitRendererTabPageSetting()
		{
			// 获得当前视图中要素显示符号
			IGeoFeatureLayer pGeoFeatureLayer=pLayer as IGeoFeatureLayer;
			IFeatureRenderer pFtRender=pGeoFeatureLayer.Renderer;
			System.Type renClass=pFtRender.GetType();

			// 单一符号
			ISimpleRenderer pSimpleRender=pFtRender as ISimpleRenderer;
		}
		
		// 将EsriColor转为颜色
		private Color ChangeEsriColorToVsColor(ESRI.ArcGIS.Display.IColor pColor)
		{
			// A missing or null color becomes Color.Empty, which ChangeVsColorToEsriColor turns
			// back into a NullColor.
			if (pColor == null || pColor.NullColor == true)
				return Color.Empty;

			
			// Copying the packed RGB value into a new RgbColor splits it into red, green and blue;
			// the three-argument FromArgb makes the result fully opaque, so transparency is not
			// carried across.
			IRgbColor pRgbColor = new RgbColorClass();
			pRgbColor.RGB = pColor.RGB;
			return Color.FromArgb(pRgbColor.Red
				, pRgbColor.Green, pRgbColor.Blue);
		}

		// 将颜色转为Esri Color 
		private IRgbColor ChangeVsColorToEsriColor(Color pColor)
		{
			// The Windows alpha is written into Transparency, and the three channels are copied as
			// they are.
			IRgbColor pRgbColor = new RgbColorClass();
			if (pColor == Color.Empty)
			{
				pRgbColor.NullColor = true;
			}
			else
			{
				pRgbColor.Transparency = pColor.A;
				pRgbColor.Red = pColor.R;
				pRgbColor.Green = pColor.G;
				pRgbColor.Blue = pColor.B;
			}
			return pRgbColor;
		}

		#region 渲染符号
		
		// 创建渐变色集合
		private void InitColorRampComboBox()
		{
			// 红色
			int baseRed=60;
			// Each loop below runs for 60, 120, 180, 240, 300 and 360, so it adds six ramps; the
			// ten loops add 60 ramps in all. Each ramp's bitmap and IColorRamp are appended
			// together, so image i in colorRampImageList always pairs with pColorRamps[i].
			while(baseRed <=360)
			{ 
				Bitmap bitmap;
				IColorRamp colorRamp;
				frmCreateColorRamp.CreateColorRamp(out bitmap, out colorRamp, 0, 147, 16, 0, 100, 100, baseRed, 100, 100, 20);
				colorRampImageList.Images.Add(bitmap);
				pColorRamps.Add(colorRamp);
				
				baseRed += 60;
			}

			#region 蓝色
			// 蓝色
			int baseBlue=60;
			while(baseBlue <=360)
			{ 
				Bitmap bitmap;
				IColorRamp colorRamp;
				frmCreateColorRamp.CreateColorRamp(out bitmap, out colorRamp, 0, 147, 16, 0, 0, 100, baseBlue, 100, 100, 20);
				colorRampImageList.Images.Add(bitmap);
				pColorRamps.Add(colorRamp);
				
				baseBlue += 60;
			}
			#endregion

			#region 绿色
			// 绿色
			int baseGreen=60;
			while(baseGreen <=360)
			{ 
				Bitmap bitmap;
				IColorRamp colorRamp;
				frmCreateColorRamp.CreateColorRamp(out bitmap, out colorRamp, 0, 147, 16, 0, 100, 0, baseGreen, 100, 100, 20);
				colorRampImageList.Images.Add(bitmap);
				pColorRamps.Add(colorRamp);
				
				baseGreen += 60;
			}
			#endregion

			#region Red轴
			// Red Axis
			int baseRAxisGB=60;
			while(baseRAxisGB <=360)
			{ 
				Bitmap bitmap;
				IColorRamp colorRamp;
				// The axis loops pass a start and end pair that moves up by 60 each time (0 to 60,
				// then 60 to 120, and so on) instead of a fixed 0.
				frmCreateColorRamp.CreateColorRamp(out bitmap, out colorRamp, 0, 147, 16, baseRAxisGB-60, 100, 100, baseRAxisGB, 100, 100, 20);
				colorRampImageList.Images.Add(bitmap);
				pColorRamps.Add(colorRamp);
				
				baseRAxisGB += 60;
			}
			#endregion

			#region Blue轴
			// Blue Axis
			int baseBAxisGB=60;
			while(baseBAxisGB <=360)
			{ 
				Bitmap bitmap;
				IColorRamp colorRamp;
				frmCreateColorRamp.CreateColorRamp(out bitmap, out colorRamp, 0, 147, 16, baseBAxisGB-60, 0, 100, baseBAxisGB, 100, 100, 20);
				colorRampImageList.Images.Add(bitmap);
				pColorRamps.Add(colorRamp);
				
				baseBAxisGB += 60;
			}
			#endregion

			#region Green轴
			// Green Axis
			int baseGAxisGB=60;
			while(baseGAxisGB <=360)
			{ 
				Bitmap bitmap;
				IColorRamp colorRamp;
				frmCreateColorRamp.CreateColorRamp(out bitmap, out colorRamp, 0, 147, 16, baseGAxisGB-60, 100, 0, baseGAxisGB, 100, 100, 20);
				colorRampImageList.Images.Add(bitmap);
				pColorRamps.Add(colorRamp);
				
				baseGAxisGB += 60;
			}
			#endregion

			#region 圆环
			// Red
			int baseRingRed=60;
			while(baseRingRed <=360)
			{ 
				Bitmap bitmap;
				IColorRamp colorRamp;
				// The first argument changes from 0 to 1 here and to 2 in the loops further down;
				// the other arguments follow the same pattern as the earlier groups.
				frmCreateColorRamp.CreateColorRamp(out bitmap, out colorRamp, 1, 147, 16, 0, 100, 100, baseRingRed, 100, 100, 20);
				colorRampImageList.Images.Add(bitmap);
				pColorRamps.Add(colorRamp);
				
				baseRingRed += 60;
			}

			// Red-Axis
			int baseAxisring=60;
			while(baseAxisring <=360)
			{ 
				Bitmap bitmap;
				IColorRamp colorRamp;
				frmCreateColorRamp.CreateColorRamp(out bitmap, out colorRamp, 1, 147, 16, baseAxisring-60, 100, 100, baseAxisring, 100, 100, 20);
				colorRampImageList.Images.Add(bitmap);
				pColorRamps.Add(colorRamp);
				
				baseAxisring += 60;
			}
			#endregion

			#region 圆
			// Red
			int baseRoundRed=60;
			while(baseRoundRed <=360)
			{ 
				Bitmap bitmap;
				IColorRamp colorRamp;
				frmCreateColorRamp.CreateColorRamp(out bitmap, out colorRamp, 2, 147, 16, 0, 100, 100, baseRoundRed, 100, 100, 20);
				colorRampImageList.Images.Add(bitmap);
				pColorRamps.Add(colorRamp);
				
				baseRoundRed += 60;
			}

			// Red-Axis
			int baseAxisround=60;
			while(baseAxisround <=360)
			{ 
				Bitmap bitmap;
				IColorRamp colorRamp;
				frmCreateColorRamp.CreateColorRamp(out bitmap, out colorRamp, 2, 147, 16, baseAxisround-60, 100, 100, baseAxisround, 100, 100, 20);
				colorRampImageList.Images.Add(bitmap);
				pColorRamps.Add(colorRamp);
				
				baseAxisround += 60;
			}
			#endregion

			// The combo box items are empty placeholders: colorRampComboBox_DrawItem paints the
			// image at the item's index. The number of items follows the image list as it is at
			// this point.
			for(int f=0; f<colorRampImageList.Images.Count; f++)
			{
				colorRampComboBox.Items.Add("");
			}
		}

		#region 单一符号
		/// <summary>
		/// Initialize the symbols tab page
		/// </summary>
		private void SetSimpleSymbolsControls()
		{
			totalLabel.Text = RenderTreeView.SelectedNode.ToolTipText;

			// Exactly one renderer panel is visible at a time; each Set...Control method shows its
			// own panel and hides the other six.
			simpleRendererPanel.Visible = true;
			uniqueValueRendererPanel.Visible = false;
			dotDensityRendererPanel.Visible = false;
			breaksRendererPanel.Visible = false;
			chartRendererPanel.Visible = false;
			chartRendererBarPanel.Visible = false;
			chartRendererStackedPanel.Visible = false;


			// 不必在该次执行中访问该过程
			if (hasSetSimpleSymbolsControls == true)
				return;

			// 获取Layer当前的Renderer
			GetLayerCurrentSimpleRenderer();

			hasSetSimpleSymbolsControls = true;
		}

		private void GetLayerCurrentSimpleRenderer()
		{
			// 初始化
			IGeoFeatureLayer pGeoFeatureLayer=pLayer as IGeoFeatureLayer;
			// pSymbol is shared with symbolButton_Click and GetSimpleRenderer, so it must be set
			// here before either of them can use it.
			IFeatureRenderer pGeoFeatureRenderer=pGeoFeatureLayer.Renderer;

			ISimpleRenderer pSimpleRenderer=pGeoFeatureRenderer as ISimpleRenderer;

			if (pSimpleRenderer==null)
			{
				// A layer drawn by any other renderer kind starts from a default blue symbol and
				// keeps the current label text.
				IRgbColor pRgbColor = ChangeVsColorToEsriColor(Color.Blue);
				pSymbol = GetDefaultSymbol(pRgbColor);
			}
			else
			{
				pSymbol=pSimpleRenderer.Symbol;
				symbolLabelTextBox.Text=pSimpleRenderer.Label;
			}

			// 设置当前符号样式
			SymbolToImage imageConvert = new SymbolToImage();
			// The preview is drawn 10 pixels smaller than the button in each dimension so that it
			// fits inside the button border.
			Bitmap bitmap = imageConvert.SymbolToBitmap(pSymbol,0,symbolButton.Width - 10,symbolButton.Height - 10);
			symbolButton.Image = bitmap;
		}

		// 点击时显示符号选择器，当关闭时取得选择器中的符号，使用该符号覆盖掉缺省符号
		private void symbolButton_Click(object sender, System.EventArgs e)
		{
			// The selector starts from the current symbol; only OK replaces pSymbol, and Cancel
			// keeps the previous symbol and preview.
			SymbolSelector pSymbolSelector = new SymbolSelector(pSymbol);
			// 显示符号选择器
			if (DialogResult.OK == pSymbolSelector.ShowDialog())
			{
				// 取得编辑后的符号
				pSymbol = pSymbolSelector.Symbol;

				// 将新符号转为图像
				SymbolToImage imageConvert = new SymbolToImage();
				Bitmap bitmap = imageConvert.SymbolToBitmap(pSymbol,0,symbolButton.Width - 10,symbolButton.Height - 10);
				symbolButton.Image = bitmap;
			}
		}

		// 初始化渲染样式
		private IFeatureRenderer GetSimpleRenderer()
		{
			// A new renderer is built on each call from pSymbol and the label text box, so it
			// reflects whatever is in the panel when Apply runs.
			ISimpleRenderer pSimpleRenderer = new SimpleRendererClass();

			// 当前符号
			pSimpleRenderer.Symbol=pSymbol;

			// 标签
			string label = symbolLabelTextBox.Text;
			pSimpleRenderer.Label = label;

			return pSimpleRenderer as IFeatureRenderer;
		}
		#endregion

		#region 唯一值符号

		/// <summary>
		/// Symbols tab page的初始化
		/// </summary>
		private void SetUniqueValueRendererControl()
		{
			totalLabel.Text = RenderTreeView.SelectedNode.ToolTipText;

			uniqueValueRendererPanel.Visible = true;
			simpleRendererPanel.Visible = false;
			breaksRendererPanel.Visible = false;
			dotDensityRendererPanel.Visible = false;
			chartRendererPanel.Visible = false;
			chartRendererBarPanel.Visible = false;
			chartRendererStackedPanel.Visible = false;


			if (hasSetUniqueValueRendererControl == true)
				return;

			// The table and field list are set up before the current renderer is read, because
			// reading it adds rows to this table and selects an item in this list.
			InitUniqueValueRendererControl();

			// 获取Layer当前的Renderer
			GetLayerCurrentUniqueValueRenderer();

			hasSetUniqueValueRendererControl=true;
		}

		private void InitUniqueValueRendererControl()
		{
			// The handler is detached while the list is filled; otherwise each selection change
			// would rebuild the table and clear hasListAllValue.
			fieldComboBox.SelectedIndexChanged -= new System.EventHandler(this.fieldComboBox_SelectedIndexChanged);
			InitLayerFieldComboBox(pLayer, fieldComboBox);
			fieldComboBox.SelectedIndexChanged += new System.EventHandler(this.fieldComboBox_SelectedIndexChanged);

			// 设置缺省渐变色选项
			InitUniqueValueRendererTable(0);
			// Requires InitColorRampComboBox to have added items, or index 0 is out of range. The
			// ramp handler fires only if the index actually changes, and it recolours rows only
			// when hasListAllValue is already true.
			colorRampComboBox.SelectedIndex=0;
		}

		// 初始化table的column
		private void InitUniqueValueRendererTable(int fieldType)
		{
			// 设置Table控件样式
			colorRampTable.ColumnModel = new XPTable.Models.ColumnModel();
			XPTable.Models.ImageColumn imageCol = new XPTable.Models.ImageColumn();
			imageCol.Width = 40;
            imageCol.Editable=false;
			imageCol.Text = "符号";
			XPTable.Models.Column dataValueCol = null;
			// Field type 0 gives a text value column and type 1 a number column, so numeric values
			// sort and display as numbers.
			switch(fieldType)
			{
					// 字符型
				case 0:
					XPTable.Models.TextColumn dataValueCol1 = new XPTable.Models.TextColumn();
					dataValueCol1.Width = 180;
					dataValueCol1.Editable=false;
					dataValueCol1.Text = "字段值";
					dataValueCol = dataValueCol1;
					break;

					// 数值型
				case 1:
					XPTable.Models.NumberColumn dataValueCol2 = new XPTable.Models.NumberColumn();
					dataValueCol2.Width = 180;
					dataValueCol2.Editable=false;
					dataValueCol2.Text = "字段值";
					dataValueCol = dataValueCol2;
					break;
			}
			XPTable.Models.TextColumn labelValueCol = new XPTable.Models.TextColumn();
			labelValueCol.Width = 180;
			labelValueCol.Editable=true;
			labelValueCol.Text = "字段标注";

			// The count column is filled only by addAllValueButton_Click; rows read back from an
			// existing renderer leave it blank.
			XPTable.Models.NumberColumn countCol = new XPTable.Models.NumberColumn();
			countCol.Width = 44;
			countCol.Editable=false;
			countCol.Text = "数量";

			// 加入各列
			colorRampTable.ColumnModel.Columns.Add(imageCol);
			colorRampTable.ColumnModel.Columns.Add(dataValueCol);
			colorRampTable.ColumnModel.Columns.Add(labelValueCol);
			colorRampTable.ColumnModel.Columns.Add(countCol);

			colorRampTable.TableModel = new XPTable.Models.TableModel();
			colorRampTable.TableModel.RowHeight = 18;
		}

		// 初始化
		private void GetLayerCurrentUniqueValueRenderer()
		{
			IGeoFeatureLayer pGeoFeatureLayer=pLayer as IGeoFeatureLayer;
			// Any other renderer kind leaves the table empty, and the user lists the values with
			// the add-all button.
			IUniqueValueRenderer pUniqueRenderer=pGeoFeatureLayer.Renderer as IUniqueValueRenderer;

			if (pUniqueRenderer == null)
				return;

			// 设置字段
			string fieldName = pUniqueRenderer.get_Field(0);
			string fieldAliasName = HelpFunction.GetFieldAliasNameByFieldName(pLayer, fieldName);
			int fieldType=HelpFunction.GetFieldTypeByFieldAliasName(pLayer, fieldAliasName);

			if(fieldComboBox.Items.Contains(fieldAliasName)==true)
			{
				// The field list handler is attached again at this point, so a change of selection
				// fires fieldComboBox_SelectedIndexChanged, which rebuilds the table for this
				// field's type before any rows are added.
				fieldComboBox.SelectedItem = fieldAliasName;
			}

			// 多字段组合按字符型显示
			if (pUniqueRenderer.FieldCount != 1)
			{
				// When more than one field is used, the combined values cannot be read as numbers,
				// so the table is rebuilt with a text value column.
				fieldType = 0;
				InitUniqueValueRendererTable(fieldType);
			}

			// 设置渐变色符号
			// 创建符号转图像工具
			SymbolToImage pSymToImg = new SymbolToImage();
			// 设为唯一符号
			int nValueCount = pUniqueRenderer.ValueCount;
			for (int i = 0; i < nValueCount; i++)
			{
				string strValue = pUniqueRenderer.get_Value(i);	
				string strLabel = pUniqueRenderer.get_Label(strValue);
				ISymbol pSymbol =  pUniqueRenderer.get_Symbol(strValue);

				XPTable.Models.Cell symbolCell = new XPTable.Models.Cell();
				// The symbol image is 40 by 16, sized for the 40-wide symbol column and the
				// 18-pixel rows; Tag keeps the real ISymbol for when the renderer is rebuilt.
				symbolCell.Image = pSymToImg.SymbolToBitmap(pSymbol, 0, 40, 16);
				symbolCell.Tag=pSymbol;

				XPTable.Models.Cell dataValueCell = new XPTable.Models.Cell();
				// 若为字符型
				if (fieldType==0)
				{
					dataValueCell.Text = strValue;
				}
				// 若为数值型
				else
				{
					// The literal "<Null>" stays as text even in a number column, because it
					// cannot be converted to double.
					if (strValue == "<Null>")
					{
						dataValueCell.Text = strValue;
					}
					else
					{
						dataValueCell.Data=System.Convert.ToDouble(strValue);
					}
				}
				XPTable.Models.Cell labelCell = new XPTable.Models.Cell();
				labelCell.Text = strLabel;

				XPTable.Models.Cell countCell = new XPTable.Models.Cell();

				XPTable.Models.Cell[] cells = new XPTable.Models.Cell[]{symbolCell, dataValueCell, labelCell, countCell};
				XPTable.Models.Row row = new XPTable.Models.Row(cells);
                colorRampTable.TableModel.Rows.Add(row);

			}
			// Marking the values as listed stops the add-all button from adding the same values
			// again, and lets a ramp change recolour these rows.
			hasListAllValue = true;
		}
		private void fieldComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// A new field makes any listed values stale; the table is emptied and the add-all
			// button is enabled again for this field's type.
			hasListAllValue = false;
			string aliasName = fieldComboBox.Text;
			InitUniqueValueRendererTable(HelpFunction.GetFieldTypeByFieldAliasName(pLayer, aliasName));
		}
		private void colorRampComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// 取得当前选中项中的图像
			if (hasListAllValue)
			{
				colorRampTable.BeginUpdate();
				int rowCount = colorRampTable.TableModel.Rows.Count;

				// 取得当前渐变色对象
				IColorRamp pColorRamp=pColorRamps[colorRampComboBox.SelectedIndex] as IColorRamp;
				IEnumColors pEnumColors = pColorRamp.Colors;
				pEnumColors.Reset();
				IColor pColor = pEnumColors.Next();

				// 将颜色填入
				for (int i = 0; i < rowCount; i++)
				{
					Color pScrColor = ChangeEsriColorToVsColor(pColor);
					Bitmap bitmap = GetImgFromColor(pScrColor, 40, 16);
					colorRampTable.TableModel.Rows[i].Cells[0].Image = bitmap;

					// 更新Tag数据
					ISymbol pSymbol=GetDefaultSymbol(pColor);
					// Every row's symbol is replaced by a default symbol in the new colour, so
					// symbols read from the layer's renderer are discarded; values and labels stay
					// as they are.
					colorRampTable.TableModel.Rows[i].Cells[0].Tag=pSymbol;

					// 一直到结尾
					pColor = pEnumColors.Next();
					// When the ramp runs out of colours, it starts again from the first. For
					// example, a ramp giving 3 colours over 5 rows colours them 1, 2, 3, 1, 2.
					if (pColor == null)
					{
						pEnumColors.Reset();
						pColor = pEnumColors.Next();
					}
				}
				colorRampTable.EndUpdate();
			}
		}
		private void addAllValueButton_Click(object sender, System.EventArgs e)
		{
			// Values are listed only once per field; choosing another field clears the flag.
			if (hasListAllValue)
			{
				return;
			}

			this.Cursor = Cursors.WaitCursor;
			string fieldAliasName = fieldComboBox.Text;
			string fieldName = HelpFunction.GetFieldNameByAliasName(pLayer, fieldAliasName);
			int nCurrentFieldType = HelpFunction.GetFieldTypeByFieldAliasName(pLayer, fieldAliasName);
			// 获取所有的属性值
			DataSet ds = GetDataSet(fieldName);
			object fieldValue = null;

			// Above 500 values the user is asked to confirm; answering No restores the cursor and
			// leaves the table unchanged.
			if (ds.Tables[0].Rows.Count > 500)
			{
				if (DialogResult.No == MessageBox.Show("唯一值记录数超过500条,显示的话速度会比较慢,是否继续?", "列举唯一值",
					MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
				{
					this.Cursor = Cursors.Default;
					return;
				}
			}

			// 设置缺省渐变色符号
			IColorRamp pColorRamp=pColorRamps[colorRampComboBox.SelectedIndex] as IColorRamp;
			IEnumColors pEnumColors = pColorRamp.Colors;
			pEnumColors.Reset();
			IColor pColor = pEnumColors.Next();

			// 开始更新图层
			colorRampTable.BeginUpdate();

			foreach (DataRow dr in ds.Tables[0].Rows)
			{
				// 数据为空
				if (dr[0].Equals(System.DBNull.Value))
				{
					// A database null is shown and stored as the literal "<Null>", and the same
					// text becomes its default label.
					fieldValue = "<Null>";
				}
				else
				{
					fieldValue = dr[0];
				}

				Color pScrColor = ChangeEsriColorToVsColor(pColor);
				Bitmap bitmap = GetImgFromColor(pScrColor, 40, 16);

				XPTable.Models.Cell symbolCell = new XPTable.Models.Cell();
				symbolCell.Image = bitmap;
				ISymbol pSymbol=GetDefaultSymbol(pColor);
				symbolCell.Tag=pSymbol;

				XPTable.Models.Cell dataValueCell = new XPTable.Models.Cell();
				// 若为字符型
				if (nCurrentFieldType == 0)
				{
					dataValueCell.Text = fieldValue.ToString();
				}
				// 若为数值型
				else
				{
					if (dr[0].Equals(System.DBNull.Value))
					{
						dataValueCell.Text = "<Null>";
					}
					else
					{
						// For numeric fields the raw value goes into Data, so the number column
						// sorts numerically; GetUniqueValueRenderer turns it back into text.
						dataValueCell.Data = fieldValue;
					}
				}
				XPTable.Models.Cell labelCell = new XPTable.Models.Cell();
				labelCell.Text = fieldValue.ToString();

				XPTable.Models.Cell countCell = new XPTable.Models.Cell();
				countCell.Data = dr[1];

				XPTable.Models.Cell[] cells = new XPTable.Models.Cell[]{symbolCell, dataValueCell, labelCell, countCell};
				XPTable.Models.Row row = new XPTable.Models.Row(cells);
				colorRampTable.TableModel.Rows.Add(row);

				// Colours are assigned in the same cycling order as in
				// colorRampComboBox_SelectedIndexChanged, so choosing the same ramp again gives
				// the same colours.
				pColor = pEnumColors.Next();
				if (pColor == null)
				{
					pEnumColors.Reset();
					pColor = pEnumColors.Next();
				}
			}
			colorRampTable.EndUpdate();
			hasListAllValue = true;
			this.Cursor = Cursors.Default;
		}

		// 获得新的Renderer
		private IFeatureRenderer GetUniqueValueRenderer()
		{
			int nColorCount = colorRampTable.TableModel.Rows.Count;
			if (nColorCount == 0)
			{
				// An empty table yields null, and SetLayerRenderer then keeps the layer's existing
				// renderer.
				return null;
			}
			// 使用渐变色创建Renderer
			IUniqueValueRenderer pUniqueValueRenderer=new UniqueValueRendererClass();

			// 默认让数据使用第一个字段
			pUniqueValueRenderer.FieldCount = 1;
			string fieldName = HelpFunction.GetFieldNameByAliasName(pLayer, fieldComboBox.Text);
			// Only the field currently chosen in fieldComboBox is used, even if the renderer read
			// from the layer combined several fields.
			pUniqueValueRenderer.set_Field(0, fieldName); //第一个字段

			for (int i = 0; i < nColorCount; i++)
			{
				ISymbol pSymbol = colorRampTable.TableModel.Rows[i].Cells[0].Tag as ISymbol;
				string strValue = colorRampTable.TableModel.Rows[i].Cells[1].Text;
				// Text cells carry the value in Text, while number cells carry it in Data. For
				// example, a number cell holding 3.5 gives the key "3.5", and a "<Null>" row gives
				// the key "<Null>".
				if (strValue == null)
				{
					strValue = (colorRampTable.TableModel.Rows[i].Cells[1].Data).ToString();
				}

				string strLabel = colorRampTable.TableModel.Rows[i].Cells[2].Text;

				pUniqueValueRenderer.AddValue(strValue, fieldName, pSymbol);
				// The label comes from the editable label column, so the user's edits to the label
				// are kept.
				pUniqueValueRenderer.set_Label(strValue, strLabel);
			}

			return pUniqueValueRenderer as IFeatureRenderer;
		}

		#endregion

		#region 范围值符号

		private void uniqueRendererPictureBox_Click(object sender, System.EventArgs e)
		{
            // The ramp editor is shown and disposed, and nothing from it is kept.
            frmCreateColorRamp pfrmCreateColorRamp=new frmCreateColorRamp();
            pfrmCreateColorRamp.ShowDialog();
            pfrmCreateColorRamp.Dispose();
		}

		private void createColorRampButton_Click(object sender, System.EventArgs e)
		{
			frmCreateColorRamp pfrmCreateColorRamp=new frmCreateColorRamp();
			if(pfrmCreateColorRamp.ShowDialog() == DialogResult.OK)
			{
				// The image and the ramp are appended together so that their shared index stays
				// aligned.
				colorRampImageList.Images.Add(pfrmCreateColorRamp.Image);
				pColorRamps.Add(pfrmCreateColorRamp.ColorRamp);
				while (colorRampComboBox.Items.Count < pColorRamps.Count) colorRampComboBox.Items.Add("");
				// The combo box is padded until it has one item per ramp, then the new ramp is
				// selected; this fires the ramp handler, which recolours any listed rows.
				colorRampComboBox.SelectedIndex = colorRampComboBox.Items.Count - 1;
			}
			pfrmCreateColorRamp.Dispose();
		}

		private void colorRampComboBox_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
		{
			System.Drawing.Graphics g = e.Graphics;
			System.Drawing.Rectangle rect = e.Bounds;
			Size imageSize = colorRampImageList.ImageSize;
			if (e.Index >= 0)
			{
				Font font = new Font("Tahoma", 10, FontStyle.Bold);
				// Items are empty placeholders; the drawn content is the ramp image at the same
				// index in colorRampImageList.
				string text = (string)((ComboBox)sender).Items[e.Index];
				StringFormat strFormat = new StringFormat();
				strFormat.Alignment = StringAlignment.Far;
				// Only this exact state combination gets a red background; every other state,
				// including selection with a focus rectangle, is painted white.
				if (e.State == (DrawItemState.NoAccelerator | DrawItemState.NoFocusRect))
				{
					e.Graphics.FillRectangle(Brushes.Red, rect);
					colorRampImageList.Draw(e.Graphics, rect.Left, rect.Top, e.Index);
					e.DrawFocusRectangle();
				}
				else
				{
					e.Graphics.FillRectangle(Brushes.White, rect);
					colorRampImageList.Draw(e.Graphics, rect.Left, rect.Top, e.Index);
					e.DrawFocusRectangle();
				}
				font.Dispose();
				strFormat.Dispose();
			}
		}
		private void SymbolTabPage_Click(object sender, System.EventArgs e)
		{
		}
		#endregion

		#region 范围值值符号

		private void SetBreaksRendererControl()
		{
			totalLabel.Text = RenderTreeView.SelectedNode.ToolTipText;

			breaksRendererPanel.Visible = true;
			uniqueValueRendererPanel.Visible = false;
			simpleRendererPanel.Visible = false;
			dotDensityRendererPanel.Visible = false;
			chartRendererPanel.Visible = false;
			chartRendererBarPanel.Visible = false;
			chartRendererStackedPanel.Visible = false;

			if (hasSetBreaksRendererControl == true)
				return;
			

			// 关闭事件
			breaksRendererFieldComboBox.SelectedIndexChanged -= new System.EventHandler(breaksRendererFieldComboBox_SelectedIndexChanged);
			breaksCountComboBox.SelectedIndexChanged -= new System.EventHandler(breaksCountComboBox_SelectedIndexChanged);
			breaksRendererColorRampComboBox.SelectedIndexChanged -= new System.EventHandler(breaksRendererColorRampComboBox_SelectedIndexChanged);
			
			// 字段
			InitNumberLayerFieldComboBox(pLayer, breaksRendererFieldComboBox);
			
			// 颜色系列
			InitBreaksRendererColorRampComboBox();

			// 分级数
			InitBreaksCountComboBox();

			// 树立分级渲染表
			breaksRendererColorRampComboBox.SelectedIndex = 0;
			InitClassBreaksRendererTable();	

			// 得到图层的渲染
			GetLayerCurrentClassBreaksRenderer();

			// 开启事件
			breaksRendererFieldComboBox.SelectedIndexChanged += new System.EventHandler(breaksRendererFieldComboBox_SelectedIndexChanged);
			breaksCountComboBox.SelectedIndexChanged += new System.EventHandler(breaksCountComboBox_SelectedIndexChanged);
			breaksRendererColorRampComboBox.SelectedIndexChanged += new System.EventHandler(breaksRendererColorRampComboBox_SelectedIndexChanged);

			hasSetBreaksRendererControl=true;
		}

		/// <summary>
		/// 创建table的column
		/// </summary>
		private void InitClassBreaksRendererTable()
		{
			breaksRendererTable.BeginUpdate();
			// Replacing both models leaves the breaks table with no rows.
			breaksRendererTable.ColumnModel = new XPTable.Models.ColumnModel();
			XPTable.Models.ImageColumn imageCol = new XPTable.Models.ImageColumn();
			imageCol.Width = 40;
            imageCol.Editable=false;
			imageCol.Text = "符号";
		
			XPTable.Models.NumberColumn dataValueCol2 = new XPTable.Models.NumberColumn();
			dataValueCol2.Width = 100;
			dataValueCol2.Editable=false;
			dataValueCol2.Text = "范围";
			
			XPTable.Models.TextColumn labelValueCol = new XPTable.Models.TextColumn();
			labelValueCol.Width = 200;
			labelValueCol.Editable=true;
			labelValueCol.Text = "字段标注";

			// 加入前三项
			breaksRendererTable.ColumnModel.Columns.Add(imageCol);
			breaksRendererTable.ColumnModel.Columns.Add(dataValueCol2);
			breaksRendererTable.ColumnModel.Columns.Add(labelValueCol);

			breaksRendererTable.TableModel = new XPTable.Models.TableModel();
			breaksRendererTable.TableModel.RowHeight = 18;

			breaksRendererTable.EndUpdate();
		}

		private void InitNumberLayerFieldComboBox(ILayer pLayer, System.Windows.Forms.ComboBox pComboBox)
		{
			// 添加空值
			pComboBox.Items.Add("<无>");
			
			IFeatureLayer pFeatureLayer;
			pFeatureLayer = pLayer as IFeatureLayer;

			IFeatureClass pFeatureClass;
			pFeatureClass = pFeatureLayer.FeatureClass;

			IFields pFields;
			pFields = pFeatureClass.Fields;

			// 找出pFields中的NumberField的字段，并添加到pComboBox中
			for(int i=0; i<pFields.FieldCount; i++)
			{
				IField pField;
				pField = pFields.get_Field(i);
				// Only small integer, integer, single and double fields are offered; the method
				// appends without clearing the list and relies on the caller's one-time flag.
				if(pField.Type == esriFieldType.esriFieldTypeSmallInteger||pField.Type == esriFieldType.esriFieldTypeInteger
					||pField.Type == esriFieldType.esriFieldTypeSingle||pField.Type == esriFieldType.esriFieldTypeDouble)
				{
					pComboBox.Items.Add(pField.AliasName);
				}
			}

			// 默认
			pComboBox.SelectedIndex=0;
		}

		/// <summary>
		/// 在DropList中显示颜色条
		/// </summary>
		private void InitBreaksRendererColorRampComboBox()
		{
			// The item count is taken from the ramps that exist at this moment.
			for (int i = 0; i < colorRampImageList.Images.Count; i++)
			{
				breaksRendererColorRampComboBox.Items.Add("");
			}
		}

		private void InitBreaksCountComboBox()
		{
			// Index i-1 holds the class count i, so the default index 0 means one class and the
			// last index means 32.
			for (int i = 1; i <= 32; i++)
			{
				breaksCountComboBox.Items.Add(i);
			}
			breaksCountComboBox.SelectedIndex = 0;
		}

		#endregion

		#endregion

	}
}
