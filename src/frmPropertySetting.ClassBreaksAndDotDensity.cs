/*
 * Builds and reads the class-breaks and dot-density renderer settings of one feature layer on this
 * form, moving values between ArcObjects renderers and XPTable rows. For class breaks, the three
 * combo-box handlers call UpdateBreaksRendererTable once field, colour ramp and break count are
 * all chosen. That method takes quantile breaks from GetBreaksRenderer and fills the table with
 * default symbols; GetBreaksRendererFromTable later turns the rows back into a renderer. Every
 * path reads the shared pLayer, and the pColorRamps list is indexed in step with the colour-ramp
 * combo boxes and colorRampImageList. The dot-density panel is initialised once, guarded by
 * hasSetDotDensityRendererControl, and then loaded from the layer's current renderer.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.DataSourcesGDB;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.DataSourcesFile;
using LandMgr;
using XPTable.Models;
using XPTable.Renderers;
using RenderLib;
using ESRI.ArcGIS.SystemUI;
using ESRI.ArcGIS.Controls;

namespace LandMgr
{
	public partial class frmPropertySetting : System.Windows.Forms.Form
	{
		/// <summary>
		/// Loads an existing class-breaks renderer into the controls; returns without changing
		/// anything when the layer uses some other renderer. Each row keeps the real ISymbol in the
		/// first cell's Tag, so GetBreaksRendererFromTable can rebuild the same symbols later.
		/// </summary>
		private void GetLayerCurrentClassBreaksRenderer()
		{
			IGeoFeatureLayer pGeoFeatureLayer = pLayer as IGeoFeatureLayer;
			IClassBreaksRenderer pClassBreaksRenderer = pGeoFeatureLayer.Renderer as IClassBreaksRenderer;
			if (pClassBreaksRenderer == null)
			{
				return;
			}

			//图层当前类间渲染器的分类数
			int classCount = pClassBreaksRenderer.BreakCount;
			//选择的用于渲染的字段
			string fieldName = pClassBreaksRenderer.Field;
			// The combo box lists alias names, so the stored field name is mapped to its alias
			// before the lookup.
			string aliasName = LandMgr.HelpFunction.GetFieldAliasNameByFieldName(pLayer, fieldName);
			//设置分类数量下拉框
			if (breaksCountComboBox.Items.Contains(classCount) == true)
			{
				// Contains compares boxed values, so this matches only because the items are ints;
				// GetBreaksRenderer casts SelectedItem back to int.
				breaksCountComboBox.SelectedItem = classCount;
			}
			//设置渲染字段下拉框
			if (breaksRendererFieldComboBox.Items.Contains(aliasName) == true)
			{
				breaksRendererFieldComboBox.SelectedItem = aliasName;
			}

			//设置类间渲染符号和颜色方案
			SymbolToImage pSymbolToImage = new SymbolToImage();
			//开始更新
			breaksRendererTable.BeginUpdate();
			// Row i holds symbol, upper break value and label for class i, the same three-cell
			// layout that UpdateBreaksRendererTable writes.
			for (int i = 0; i < classCount; i++)
			{
				XPTable.Models.Cell cell1 = new XPTable.Models.Cell();
				ISymbol pSymbol = pClassBreaksRenderer.get_Symbol(i);
				Bitmap pImg = pSymbolToImage.SymbolToBitmap(pSymbol, 0, 40, 16);
				cell1.Tag = pSymbol;
				cell1.Image = pImg;
				XPTable.Models.Cell cell2 = new XPTable.Models.Cell();
				cell2.Data = pClassBreaksRenderer.get_Break(i);
				XPTable.Models.Cell cell3 = new XPTable.Models.Cell();
				cell3.Text = pClassBreaksRenderer.get_Label(i);
				XPTable.Models.Cell[] cells = new XPTable.Models.Cell[]{cell1, cell2, cell3};
				XPTable.Models.Row row = new XPTable.Models.Row(cells);
				breaksRendererTable.TableModel.Rows.Add(row);
			}
			//更新结束
			breaksRendererTable.EndUpdate();
		}
		/// <summary>
		/// This guard and the two handlers below share one rule: the table is rebuilt only when
		/// field, ramp and count all have a selection, so setting one box while the others are
		/// still empty does no work.
		/// </summary>
		private void breaksRendererFieldComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (breaksRendererFieldComboBox.SelectedIndex != -1
				&& breaksRendererColorRampComboBox.SelectedIndex != -1
				&& this.breaksCountComboBox.SelectedIndex != -1)
			{
				UpdateBreaksRendererTable();
			}
		}
		private void breaksRendererColorRampComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (breaksRendererFieldComboBox.SelectedIndex != -1
				&& breaksRendererColorRampComboBox.SelectedIndex != -1
				&& this.breaksCountComboBox.SelectedIndex != -1)
			{
				UpdateBreaksRendererTable();
			}
		}
		private void breaksCountComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (breaksRendererFieldComboBox.SelectedIndex != -1
				&& breaksRendererColorRampComboBox.SelectedIndex != -1
				&& this.breaksCountComboBox.SelectedIndex != -1)
			{
				UpdateBreaksRendererTable();
			}
		}
		/// <summary>
		/// Classifies the chosen field into quantile classes using a histogram over the whole
		/// feature class table. Returns null when the classifier yields no classes.
		/// </summary>
		private IFeatureRenderer GetBreaksRenderer()
		{
			//获取分类字段
			string fieldName = HelpFunction.GetFieldNameByAliasName(pLayer, breaksRendererFieldComboBox.Text);
			// Field is resolved from the alias shown in the combo box; the count is a ref argument
			// below because the quantile classifier can lower it.
			int classCount = (int)breaksCountComboBox.SelectedItem;//设置分类数量
			//以下代码使用地物的直方图结果得到一系列的分割点
			//获取数据
			ITable pFeatClassTable = (pLayer as IGeoFeatureLayer).FeatureClass as ITable;
			//使用表的直方图
			IBasicHistogram pBasicHistogram = new BasicTableHistogram(); 
			ITableHistogram pTableHistogram = (ITableHistogram)pBasicHistogram; 
			pTableHistogram.Field = fieldName;
			pTableHistogram.Table = pFeatClassTable;

			object dataValues;
			object dataFrequency;
			// dataValues holds the distinct field values and dataFrequency holds their counts, the
			// input form IClassifyGEN.Classify expects.
			pBasicHistogram.GetHistogram(out dataValues,out dataFrequency);

			//然后使用分类器Classifier
			IClassifyGEN pClassify= new QuantileClass();
			pClassify.Classify(dataValues,dataFrequency, ref classCount);

			// Zero classes, for example from a field with no values, is signalled to
			// UpdateBreaksRendererTable by returning null.
			if (classCount == 0)
			{
				return null;
			}
			//从分类得到的结果中生成渲染
			double[] classBreaks = (double[])pClassify.ClassBreaks;

			// ClassBreaks holds one more entry than the number of classes, because entry 0 is the
			// minimum. Breaks {0, 10, 20, 30} give an upper bound of 3, so 3 classes: 0-10, 10-20
			// and 20-30.
			long usedClassCount = classBreaks.GetUpperBound(0);
			//创建类间渲染器
			IClassBreaksRenderer pClassBreaksRenderer = new ClassBreaksRendererClass();
			pClassBreaksRenderer.Field = fieldName;
			pClassBreaksRenderer.MinimumBreak = classBreaks[0];
			pClassBreaksRenderer.SortClassesAscending = true;
			pClassBreaksRenderer.BreakCount = Convert.ToInt32(usedClassCount);
			//选择的颜色集合
			IColorRamp pColorRamp = pColorRamps[this.breaksRendererColorRampComboBox.SelectedIndex] as IColorRamp;
			IEnumColors pEnumColors = pColorRamp.Colors;
			pEnumColors.Reset();
			IColor pColor = pEnumColors.Next();
			//为渲染器设置值
			IClassBreaksUIProperties pClassBreaksUIProperties =(IClassBreaksUIProperties)pClassBreaksRenderer; 
			pClassBreaksUIProperties.ColorRamp = "Custom";
			ISimpleFillSymbol pSimpleFillSymbol = new SimpleFillSymbolClass();
			// Class i runs from classBreaks[i] to classBreaks[i + 1]; the upper value is the break
			// and both ends form the label, for example "10 - 20".
			for (int i = 0; i < usedClassCount; i++)
			{
				//设置分类的上下限
				pClassBreaksUIProperties.set_LowBreak(i, classBreaks[i]);
				//设置每类的符号
				pSimpleFillSymbol.Color = pColor;
				this.breaksRendererTable.TableModel.Rows.Clear();
				pClassBreaksRenderer.set_Symbol(i, pSimpleFillSymbol);
				//设置每类的分类点
				pClassBreaksRenderer.set_Break(i, classBreaks[i + 1]);
				//设置每类的渲染标签
				pClassBreaksRenderer.set_Label(i, classBreaks[i]+" - "+classBreaks[i + 1]);
				// With a 5-colour ramp and 7 classes, classes 6 and 7 take colours 1 and 2 again
				// after the Reset below.
				pColor = pEnumColors.Next();
				//如果颜色不够，即设置的分类大于当前颜色方案的颜色数量，则从第一个颜色重新开始取
				if (pColor == null)
				{
					pEnumColors.Reset();
					pColor = pEnumColors.Next();
				}
			}
			return pClassBreaksRenderer as IFeatureRenderer;
		}
		
		/// <summary>
		/// Rebuilds a renderer from what the user sees in the table. Cell 0's Tag supplies the
		/// symbol, cell 1's Data the break and cell 2's text the label. Returns null for an empty
		/// table.
		/// </summary>
		private IFeatureRenderer GetBreaksRendererFromTable()
		{
			int classCount = this.breaksRendererTable.TableModel.Rows.Count;
			if (classCount == 0)
			{
				return null;
			}
			IClassBreaksRenderer pClassBreaksRenderer = new ClassBreaksRendererClass();
			pClassBreaksRenderer.Field = HelpFunction.GetFieldNameByAliasName(pLayer, breaksRendererFieldComboBox.Text);
			// The count is the number of table rows, which can be fewer than the combo box asks for.
			pClassBreaksRenderer.BreakCount = classCount;
			for (int i = 0; i < classCount; i++)
			{
				XPTable.Models.Cell cell0 = this.breaksRendererTable.TableModel.Rows[i].Cells[0];
				XPTable.Models.Cell cell1 = this.breaksRendererTable.TableModel.Rows[i].Cells[1];
				XPTable.Models.Cell cell2 = this.breaksRendererTable.TableModel.Rows[i].Cells[2];
				ISymbol pSymbol = cell0.Tag as ISymbol;
				pClassBreaksRenderer.set_Symbol(i, pSymbol);
				// The cast assumes Data holds a boxed double, as stored from get_Break by the two
				// methods that fill this table.
				pClassBreaksRenderer.set_Break(i, (double)cell1.Data);
				pClassBreaksRenderer.set_Label(i, cell2.Text);
			}
			return pClassBreaksRenderer as IFeatureRenderer;
		}
		/// <summary>
		/// Clears the table, or refills it with the breaks and labels of a freshly classified
		/// renderer, giving each row a default symbol in the next ramp colour.
		/// </summary>
		private void UpdateBreaksRendererTable()
		{
			// Choosing the "<無>" field entry only empties the table; no classification is run.
			if (this.breaksRendererFieldComboBox.Text == "<无>")
			{
				this.breaksRendererTable.TableModel.Rows.Clear();
				return ;
			}
			this.breaksRendererTable.BeginUpdate();
			this.breaksRendererTable.TableModel.Rows.Clear();			
			IClassBreaksRenderer pClassBreaksRenderer = 
				GetBreaksRenderer() as IClassBreaksRenderer;
			// EndUpdate must still follow the BeginUpdate above when classification yields
			// nothing, or the table stays in update mode.
			if (pClassBreaksRenderer == null)
			{
				this.breaksRendererTable.EndUpdate();
				return;
			}
			//颜色方案
			IColorRamp pColorRamp = pColorRamps[this.breaksRendererColorRampComboBox.SelectedIndex] as IColorRamp;
			IEnumColors pEnumColors = pColorRamp.Colors;
			pEnumColors.Reset();
			IColor pColor = pEnumColors.Next();
			int classCount = pClassBreaksRenderer.BreakCount;
			for (int i = 0; i < classCount; i++)
			{
				XPTable.Models.Cell cell1 = new XPTable.Models.Cell();
				// The preview image is drawn straight from the colour for the layer's shape type;
				// the matching symbol goes in Tag for later use by GetBreaksRendererFromTable.
				System.Drawing.Image pImg = this.GetImgFromColor(ChangeEsriColorToVsColor(pColor), 40, 16);
				cell1.Image = pImg;
				ISymbol pSymbol1 = this.GetDefaultSymbol(pColor);
				cell1.Tag = pSymbol1;
				XPTable.Models.Cell cell2 = new XPTable.Models.Cell();
				cell2.Data = pClassBreaksRenderer.get_Break(i);
				XPTable.Models.Cell cell3 = new XPTable.Models.Cell();
				cell3.Text = pClassBreaksRenderer.get_Label(i);
				XPTable.Models.Cell[] cells = new XPTable.Models.Cell[]{cell1, cell2, cell3};
				XPTable.Models.Row row = new XPTable.Models.Row(cells);
				this.breaksRendererTable.TableModel.Rows.Add(row);
				pColor = pEnumColors.Next();
				//如果颜色不够，即设置的分类大于当前颜色方案的颜色数量，则从第一个颜色重新开始取
				if (pColor == null)
				{
					pEnumColors.Reset();
					pColor = pEnumColors.Next();
				}
			}
			this.breaksRendererTable.EndUpdate();
		}
		
		//创建默认符号
		private ISymbol GetDefaultSymbol(IColor pcolor)
		{
			IGeoFeatureLayer pGeoFeatureLayer = pLayer as IGeoFeatureLayer;
			if (pGeoFeatureLayer.FeatureClass.ShapeType == esriGeometryType.esriGeometryPoint)// 点类型
			{
				ISimpleMarkerSymbol pMarkerSymbol = new SimpleMarkerSymbolClass();
				pMarkerSymbol.Style = esriSimpleMarkerStyle.esriSMSCircle;
				pMarkerSymbol.Size = 6;
				pMarkerSymbol.Color = pcolor;
				return pMarkerSymbol as ISymbol;
			}
			if (pGeoFeatureLayer.FeatureClass.ShapeType == esriGeometryType.esriGeometryPolyline)// 线类型
			{
				ISimpleLineSymbol pLineSymbol = new SimpleLineSymbolClass();
				pLineSymbol.Style = esriSimpleLineStyle.esriSLSSolid;
				pLineSymbol.Color = pcolor;
				return pLineSymbol as ISymbol;
			}
			if (pGeoFeatureLayer.FeatureClass.ShapeType == esriGeometryType.esriGeometryPolygon)// 多边形类型
			{
				ISimpleFillSymbol pFillSymbol = new SimpleFillSymbolClass();
				pFillSymbol.Style = esriSimpleFillStyle.esriSFSSolid;
				pFillSymbol.Color = pcolor;
				return pFillSymbol as ISymbol;
			}
			return null;
		}
		//根据颜色得到一个椭圆（或线）的截面
		private System.Drawing.Bitmap GetImgFromColor(System.Drawing.Color pMsColor,int width,int height)
		{
			IGeoFeatureLayer pGeoFeatureLayer = pLayer as IGeoFeatureLayer;
			if (pGeoFeatureLayer.FeatureClass.ShapeType == esriGeometryType.esriGeometryPoint)// 点类型
			{
				Bitmap map = new Bitmap(width,height);
				Graphics g = Graphics.FromImage(map);
				SolidBrush pBrush = new SolidBrush(pMsColor);
				// A 12-pixel circle is centred on the bitmap; at 40 by 16 it sits at x 14, y 2.
				g.FillEllipse(pBrush,width/2-6,height/2-6,12,12);
				pBrush.Dispose();
				g.Dispose();
				return map;
			}
			if (pGeoFeatureLayer.FeatureClass.ShapeType == esriGeometryType.esriGeometryPolyline)// 线类型
			{
				Bitmap map = new Bitmap(width,height);
				Graphics g = Graphics.FromImage(map);
				System.Drawing.Pen pPen = new System.Drawing.Pen(pMsColor);
				g.DrawLine(pPen,0,height/2,width,height/2);
				pPen.Dispose();
				g.Dispose();
				return map;
			}
			if (pGeoFeatureLayer.FeatureClass.ShapeType == esriGeometryType.esriGeometryPolygon)// 多边形类型
			{
				Bitmap map = new Bitmap(width,height);
				Graphics g = Graphics.FromImage(map);
				SolidBrush pBrush = new SolidBrush(pMsColor);
				g.FillRectangle(pBrush,0,0,width,height);
				//获得画框线儿的画笔
				System.Drawing.Pen pPen = new System.Drawing.Pen(Color.Black);
				// DrawRectangle covers width + 1 pixels, so width - 1 and height - 1 keep the
				// black border inside the bitmap.
				g.DrawRectangle(pPen,0,0,width-1,height-1);
				pPen.Dispose();
				pBrush.Dispose();
				g.Dispose();
				return map;
			}
			return null;
		}
		//根据当前操作图层获得数据连接
		private void GetDatabaseConnect(ref object pDbConn, ref string selectLayerTableName)
		{
			IGeoFeatureLayer pGeoFeatureLayer = pLayer as IGeoFeatureLayer;
			IDataset pDataSet = pGeoFeatureLayer.FeatureClass as IDataset;
			if (pDataSet == null)
			{
				return;
			}
			if (pDataSet.Workspace.Type == esriWorkspaceType.esriFileSystemWorkspace)
			{
				IWorkspace pWorkSpace = pDataSet.Workspace;
				string pathName = pWorkSpace.PathName;
				string tabName = pDataSet.Name;
				string dbConnString = "Driver={Microsoft Visual FoxPro Driver};SourceType=DBF;SourceDB=" + pathName + ";Exclusive=No;NULL=NO;Collate=Machine;BACKGROUNDFETCH=NO;DELETED=NO";
				System.Data.Odbc.OdbcConnection odbcConn = new System.Data.Odbc.OdbcConnection(dbConnString);
				odbcConn.ConnectionString = dbConnString;
				// The connection is returned open; GetMaxValue closes the OLE DB and ODBC ones
				// after filling.
				odbcConn.Open();
				pDbConn = odbcConn;
				selectLayerTableName = tabName;
			}
			else if (pDataSet.Workspace.Type == esriWorkspaceType.esriLocalDatabaseWorkspace)
			{
				IWorkspace pWorkSpace = pDataSet.Workspace;
				string pathName = pWorkSpace.PathName;
				string tabName = pDataSet.Name;
				string dbConnString = " Provider = Microsoft.Jet.OLEDB.4.0 ; Data Source = " + pathName;
				OleDbConnection oleConn = new OleDbConnection(dbConnString);
				oleConn.Open();
				pDbConn = oleConn;
				selectLayerTableName = tabName;
			}
			else if (pDataSet.Workspace.Type == esriWorkspaceType.esriRemoteDatabaseWorkspace)
			{
				IWorkspace pWorkSpace = pDataSet.Workspace;
				string tabName = pDataSet.Name;
				selectLayerTableName = tabName;
				pDbConn = NsOracleDb.OracleDb.Instance();
			}
		}

		//获取属性数据集
		private System.Data.DataSet GetDataSet(string fieldName)
		{
			IGeoFeatureLayer pGeoFeatureLayer = pLayer as IGeoFeatureLayer;
			IDataset pDataSet = pGeoFeatureLayer.FeatureClass as IDataset;
			if (pDataSet == null)
			{
				return null;
			}
			if (pDataSet.Workspace.Type == esriWorkspaceType.esriFileSystemWorkspace)
			{
				IWorkspace pWorkSpace = pDataSet.Workspace;
				string pathName = pWorkSpace.PathName;
				string tabName = pDataSet.Name;
				string dbConnString = "Driver={Microsoft Visual FoxPro Driver};SourceType=DBF;SourceDB=" + pathName + ";Exclusive=No;NULL=NO;Collate=Machine;BACKGROUNDFETCH=NO;DELETED=NO";
				System.Data.Odbc.OdbcConnection odbcConn = new System.Data.Odbc.OdbcConnection(dbConnString);
				odbcConn.ConnectionString = dbConnString;
				odbcConn.Open();
				string cmd = string.Format("SELECT {1}, count(*) FROM {0} GROUP BY {1} ORDER BY {1}", tabName, fieldName);
				System.Data.Odbc.OdbcDataAdapter dataAdapter = new System.Data.Odbc.OdbcDataAdapter(cmd,odbcConn);
				System.Data.DataSet set = new System.Data.DataSet();
				dataAdapter.Fill(set);
				odbcConn.Close();
				return set;
			}
			else if (pDataSet.Workspace.Type == esriWorkspaceType.esriLocalDatabaseWorkspace)
			{
				IWorkspace pWorkSpace = pDataSet.Workspace;
				string pathName = pWorkSpace.PathName;
				string tabName = pDataSet.Name;
				string dbConnString = " Provider = Microsoft.Jet.OLEDB.4.0 ; Data Source = " + pathName;
				OleDbConnection oleConn = new OleDbConnection(dbConnString);
				oleConn.Open();
				string cmd = string.Format("SELECT {1}, count(*)FROM {0} GROUP BY {1} ORDER BY {1}", tabName, fieldName);
				OleDbDataAdapter dataAdapter = new OleDbDataAdapter(cmd, oleConn);
				System.Data.DataSet set = new System.Data.DataSet();
				dataAdapter.Fill(set);
				oleConn.Close();
				return set;
			}
			else if (pDataSet.Workspace.Type == esriWorkspaceType.esriRemoteDatabaseWorkspace)
			{
				IWorkspace pWorkSpace = pDataSet.Workspace;
				string pathName = pWorkSpace.PathName;
				string tabName = pDataSet.Name;
				string cmd = string.Format("SELECT {1}, count(*)FROM {0} GROUP BY {1} ORDER BY {1}", tabName, fieldName);
				// For the remote case, SHAPE.AREA and SHAPE.LEN are rewritten to the Oracle
				// Spatial SDO_GEOM area and length functions with tolerance 0.001, so geometry
				// measures can be queried like columns.
				cmd = cmd.Replace("SHAPE.AREA","SDO_GEOM.sdo_area(shape,0.001)").Replace("SHAPE.LEN","SDO_GEOM.sdo_length(shape,0.001)");
				System.Data.DataSet set = NsOracleDb.OracleDb.Instance().GetDataSet(cmd);
				return set;
			}
			return null;
		}
		
		//获取属性表中某字段最大和最小值
		private System.Data.DataSet GetMaxValue(string fieldNames)
		{
			object pDbConn = null;
			string selectLayerTableName = null;
			GetDatabaseConnect(ref pDbConn, ref selectLayerTableName);
			if (pDbConn == null)
			{
				return null;
			}
			string cmdText = string.Format("select {0} from {1}", fieldNames, selectLayerTableName);
			if (pDbConn is OleDbConnection)
			{
				OleDbDataAdapter adapter = new OleDbDataAdapter(cmdText, pDbConn as OleDbConnection);
				System.Data.DataSet set = new System.Data.DataSet();
				adapter.Fill(set);
				(pDbConn as OleDbConnection).Close();
				return set;
			}
			else if (pDbConn is System.Data.Odbc.OdbcConnection)
			{
				System.Data.Odbc.OdbcDataAdapter adapter = new System.Data.Odbc.OdbcDataAdapter(cmdText, pDbConn as System.Data.Odbc.OdbcConnection);
				System.Data.DataSet set = new System.Data.DataSet();
				adapter.Fill(set);
				(pDbConn as System.Data.Odbc.OdbcConnection).Close();
				return set;
			}
			else if (pDbConn is NsOracleDb.OracleDb)
			{
				// The same SHAPE.AREA and SHAPE.LEN rewrite as in GetDataSet is applied before the
				// query reaches the Oracle helper.
				cmdText = cmdText.Replace("SHAPE.AREA", "SDO_GEOM.sdo_area(shape,0.001)").Replace("SHAPE.LEN","SDO_GEOM.sdo_length(shape,0.001)");
				System.Data.DataSet set = NsOracleDb.OracleDb.Get_DataSet(cmdText);
				return set;
			}
			return null;
		}
	
		/// <summary>
		/// Appends a user-made ramp to both the image list and pColorRamps, then pads the combo box
		/// with blank items until their counts match. Entries are linked by index alone.
		/// </summary>
		private void breaksRendererCreateColorRampButton_Click(object sender, System.EventArgs e)
		{
			frmCreateColorRamp pFrmCreateColorRamp = new frmCreateColorRamp();
			if (pFrmCreateColorRamp.ShowDialog() == DialogResult.OK)
			{
				this.colorRampImageList.Images.Add(pFrmCreateColorRamp.Image);
				this.pColorRamps.Add(pFrmCreateColorRamp.ColorRamp);
				while (this.breaksRendererColorRampComboBox.Items.Count < this.pColorRamps.Count) this.breaksRendererColorRampComboBox.Items.Add("");
				// Selecting the new last entry fires the ramp handler, which rebuilds the table if
				// a field and count are already chosen.
				this.breaksRendererColorRampComboBox.SelectedIndex = this.breaksRendererColorRampComboBox.Items.Count - 1;
			}
		}
		

		//设置点密度渲染器选项板
		private void SetDotDensityRendererControl()
		{
			totalLabel.Text = RenderTreeView.SelectedNode.ToolTipText;
			simpleRendererPanel.Visible = false;
			uniqueValueRendererPanel.Visible = false;
			breaksRendererPanel.Visible = false;
			chartRendererPanel.Visible = false;
			chartRendererBarPanel.Visible = false;
			chartRendererStackedPanel.Visible = false;
			dotDensityRendererPanel.Visible = true;

			//如果是第一次打开，则需初始化各项，否则仅是从别的选项板切换过来，则不用做初始化工作
			if (hasSetDotDensityRendererControl)
			{
				return;
			}

			InitDotDensityRendererLayerFieldTreeView();
			InitDotDensityRendererTable();
			InitDotDensityRendererOutLineButton();
			InitDotDensityRendererDotSetting();
			InitDotDensityRendererColorRampComboBox();
			GetLayerCurrentDotDensityRenderer();
			hasSetDotDensityRendererControl = true;
		}

		//得到图层当先使用的点密度渲染器
		private void GetLayerCurrentDotDensityRenderer()
		{
			IGeoFeatureLayer pGeoFeatureLayer = pLayer as IGeoFeatureLayer;
			IDotDensityRenderer pDotDensityRenderer = pGeoFeatureLayer.Renderer as IDotDensityRenderer;
			if (pDotDensityRenderer == null)
			{
				return;
			}
			//设置符号转换工具
			SymbolToImage pSymbolToImage = new SymbolToImage();
			//设置点密度渲染符号
			dotDensityRendererMDCheckBox.Checked = pDotDensityRenderer.MaintainSize;
			dotDensityRendererValueTextBox.Text = pDotDensityRenderer.DotValue.ToString();
			IDotDensityFillSymbol pDotDensityFillSymbol = pDotDensityRenderer.DotDensitySymbol;
			dotDensityRendererFPCheckBox.Checked = pDotDensityFillSymbol.FixedPlacement;
			dotDensityRendererBackColorColorButton.Color = ChangeEsriColorToVsColor(pDotDensityFillSymbol.BackgroundColor);
			dotDensityRendererOutLineButton.Tag = pDotDensityFillSymbol.Outline;
			Bitmap pBitmap = pSymbolToImage.SymbolToBitmap(dotDensityRendererOutLineButton.Tag as ISymbol, 0,
				dotDensityRendererOutLineButton.Width, dotDensityRendererOutLineButton.Height);
			dotDensityRendererOutLineButton.Image = pBitmap;
			dotDensityRendererFPCheckBox.Checked = pDotDensityFillSymbol.FixedPlacement;
			dotDensityRendererSizeTextBox.Text = pDotDensityFillSymbol.DotSize.ToString();

			//已经使用的点密度渲染字段,
			IRendererFields pRenderFields = pDotDensityRenderer as IRendererFields;
			// Field i pairs with symbol i of the fill symbol's symbol array, so both are read by
			// the same index.
			int usedFieldCount = pRenderFields.FieldCount;
			//已经使用的密度点
			ISymbolArray pSymbolArray = pDotDensityFillSymbol as ISymbolArray;
			string fieldName = "";
			string fieldAliasName = "";
			//设置已经使用的表格
			dotDensityRendererTable.SelectionChanged -= new XPTable.Events.SelectionEventHandler(this.dotDensityRendererTable_SelectionChanged);
			//开始更新
			dotDensityRendererTable.BeginUpdate();
			for (int i = 0; i < usedFieldCount; i++)
			{
				fieldName = pRenderFields.get_Field(i);
				fieldAliasName = pRenderFields.get_FieldAlias(i);
				ISymbol pSymbol = pSymbolArray.get_Symbol(i);
				Bitmap pImg = pSymbolToImage.SymbolToBitmap(pSymbol, 0, 40, 16);

				XPTable.Models.Cell cell1 = new XPTable.Models.Cell();
				cell1.Image = pImg;
				cell1.Tag = pSymbol;
				XPTable.Models.Cell cell2 = new XPTable.Models.Cell();
				cell2.Text = fieldAliasName;
				cell2.Tag = fieldName;

				XPTable.Models.Cell[] cells = new XPTable.Models.Cell[]{cell1, cell2};
				XPTable.Models.Row row = new XPTable.Models.Row(cells);
				dotDensityRendererTable.TableModel.Rows.Add(row);
				//从树控件中移去已经被选中的字段
				this.dotDensityRendererTreeView.Nodes.RemoveByKey(fieldName);
			}
			//更新结束
			dotDensityRendererTable.EndUpdate();
			dotDensityRendererTable.SelectionChanged += new XPTable.Events.SelectionEventHandler(this.dotDensityRendererTable_SelectionChanged);
			//更新预览缩略图
			UpDateDotDensityRendererPreViewImg();
			//设置按钮为可用状态
			this.dotDensityRendererRemoveAllButton.Enabled = true;
		}

		//初始化图层树形下拉表
		private void InitLayerFieldTreeView(System.Windows.Forms.TreeView pTreeView, int symbolType)
		{
			IFeatureLayer pFeatureLayer = pLayer as IFeatureLayer;
			IFeatureClass pFeatureClass = pFeatureLayer.FeatureClass;
			IFields pFields = pFeatureClass.Fields;
			for (int i = 0; i < pFields.FieldCount; i++)
			{
				IField pField = pFields.get_Field(i);
				if (pField.Type != esriFieldType.esriFieldTypeDouble
					&& pField.Type != esriFieldType.esriFieldTypeInteger
					&& pField.Type != esriFieldType.esriFieldTypeSingle
					&& pField.Type != esriFieldType.esriFieldTypeSmallInteger)
				{
					continue;
				}
				System.Windows.Forms.TreeNode treeNode = new System.Windows.Forms.TreeNode();
				IHsvColor pHsvColor = new HsvColorClass();
				// Hue depends on the field's position among all fields, not just numeric ones:
				// index 1 gives 60 and index 7 gives 420 % 360 = 60, so colours repeat every six
				// fields.
				pHsvColor.Hue = i * 60 % 360;
				pHsvColor.Saturation = 100;
				pHsvColor.Value = 100;

				ISymbol pSymbol = null;
				switch (symbolType)
				{
					case 1:
					{
						ISimpleMarkerSymbol pMarkerSymbol = new SimpleMarkerSymbolClass();
						pMarkerSymbol.Style = esriSimpleMarkerStyle.esriSMSCircle;
						pMarkerSymbol.Size = 2;
						pMarkerSymbol.Color = pHsvColor;
						pSymbol = pMarkerSymbol as ISymbol;
						break;
					}
					case 2:
					{
						break;
					}
					case 3:
					{
						ISimpleFillSymbol pFillSymbol = new SimpleFillSymbolClass();
						pFillSymbol.Style = esriSimpleFillStyle.esriSFSSolid;
						pFillSymbol.Color = pHsvColor;
						pSymbol = pFillSymbol as ISymbol;
						break;
					}
				}

				treeNode.Name = pField.Name;
				treeNode.Text = pField.AliasName;
				treeNode.Tag = pSymbol;
				pTreeView.Nodes.Add(treeNode);
			}
		}

		//初始化图层树形下拉表，只列出指定类型的字段，每个结点带填充符号
		private void InitLayerFieldTreeView(System.Windows.Forms.TreeView pTreeView, esriFieldType fieldType)
		{
			InitLayerFieldTreeView(pTreeView, 3);
			IFields pFields = (pLayer as IFeatureLayer).FeatureClass.Fields;
			// The loop counts down so that RemoveAt does not shift nodes that have not yet been
			// checked.
			for (int i = pTreeView.Nodes.Count - 1; i >= 0; i--)
			{
				if (pFields.get_Field(pFields.FindField(pTreeView.Nodes[i].Name)).Type != fieldType)
				{
					pTreeView.Nodes.RemoveAt(i);
				}
			}
		}

		//初始化点密度渲染器字段树
		private void InitDotDensityRendererLayerFieldTreeView()
		{
			InitLayerFieldTreeView(this.dotDensityRendererTreeView, 1);
		}

		//功能：初始化表格
		private void InitTable(XPTable.Models.Table pTable)
		{
			XPTable.Models.ImageColumn imageColumn = new XPTable.Models.ImageColumn();
			imageColumn.Width = 40;
			imageColumn.Editable = false;
			imageColumn.Text = "符号";
			imageColumn.Selectable = false;

			XPTable.Models.TextColumn textColumn = new XPTable.Models.TextColumn();
			textColumn.Width = 180;
			textColumn.Editable = false;
			textColumn.Text = "字段";
			pTable.ColumnModel = new XPTable.Models.ColumnModel();
			pTable.ColumnModel.Columns.Add(imageColumn);
			pTable.ColumnModel.Columns.Add(textColumn);

			pTable.TableModel = new XPTable.Models.TableModel();
			pTable.TableModel.RowHeight = 18;
		}

		//初始化点密度渲染器使用表格
		private void InitDotDensityRendererTable()
		{
			InitTable(this.dotDensityRendererTable);
		}
		
		//设置点密度渲染面板点轮廓线
		private void InitDotDensityRendererOutLineButton()
		{
			// The default outline is a solid blue line; the button keeps the symbol in Tag and
			// shows its rendered image.
			ISimpleLineSymbol pLineSymbol = new SimpleLineSymbolClass();
			pLineSymbol.Style = esriSimpleLineStyle.esriSLSSolid;
			pLineSymbol.Color = this.ChangeVsColorToEsriColor(System.Drawing.Color.Blue);
			dotDensityRendererOutLineButton.Tag = pLineSymbol;
			SymbolToImage pSymbolToImage = new SymbolToImage();
			Bitmap pBitmap =pSymbolToImage.SymbolToBitmap(dotDensityRendererOutLineButton.Tag as ISymbol, 0,
				dotDensityRendererOutLineButton.Width, dotDensityRendererOutLineButton.Height);
			dotDensityRendererOutLineButton.Image = pBitmap;
		}

		//设置点密渲染面板大小与值
		private void InitDotDensityRendererDotSetting()
		{
			// These defaults stand unless GetLayerCurrentDotDensityRenderer later finds an
			// existing renderer and overwrites them.
			dotDensityRendererSizeTextBox.Text = "2.0";
			dotDensityRendererValueTextBox.Text = "6.0";
		}
		//设置颜色集合
		private void InitDotDensityRendererColorRampComboBox()
		{
			// One blank item per ramp image, matched by index as in the class-breaks ramp box;
			// with no images, setting index 0 throws ArgumentOutOfRangeException.
			for (int i = 0; i < colorRampImageList.Images.Count; i++)
			{
				dotDensityRendererColorRampComboBox.Items.Add("");
			}
			dotDensityRendererColorRampComboBox.SelectedIndex = 0;
		}

	}

}
