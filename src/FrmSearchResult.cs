/*
 * Shows query results in a table that fills a fixed-size dialog, and links each row back to the
 * map. The caller supplies the map control, the feature layer and ready-built column and table
 * models through write-only properties. Double-clicking a row reads the row's Tag as a feature,
 * makes it the layer's only selection and moves the map to it. Double-clicks do nothing until both
 * the map control and the layer have been supplied.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using XPTable.Editors;
using XPTable.Events;
using XPTable.Models;
using XPTable.Sorting;
using ESRI.ArcGIS.Controls;
using ESRI.ArcGIS.DataSourcesFile;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.Carto;



namespace LandMgr
{
	/// <summary>
	/// FrmSearchResult 的摘要说明。
	/// </summary>
	public class FrmSearchResult : System.Windows.Forms.Form
	{

		/// <summary>
		/// 地图控件
		/// </summary>
		private AxMapControl axMapControl;

		/// <summary>
		/// 要素图层
		/// </summary>
		private IGeoFeatureLayer pGeoLayer;

		/// <summary>
		/// These are designer-created models; the Columns and Rows setters replace them on the
		/// table without updating these fields.
		/// </summary>
		private XPTable.Models.Table searchResultTable;
		private XPTable.Models.ColumnModel columnModel;
		private XPTable.Models.TableModel tableModel;

		/// <summary>
		/// 要素图层
		/// </summary>
		public IGeoFeatureLayer GeoLayer
		{
			set
			{
				pGeoLayer = value;
			}
		}

		/// <summary>
		/// 地图控件
		/// </summary>
		public AxMapControl MapControl
		{
			set
			{
				axMapControl = value;
			}
		}		private System.ComponentModel.IContainer components = null;

		public FrmSearchResult()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}


		/// <summary>
		/// 表头
		/// </summary>
		public XPTable.Models.ColumnModel Columns
		{
			set
			{			
				//列模型
				this.searchResultTable.ColumnModel = value;
			}
		}

		/// <summary>
		/// 表体
		/// </summary>
		public XPTable.Models.TableModel Rows
		{
			set
			{
				//表格模型
			    this.searchResultTable.TableModel = value;
			}
		}

		/// <summary>
		/// 初始化表格
		/// </summary>
		public void   InitTable()
		{
		}

		/// <summary>
		///  缩小至一个要素
		/// </summary>
		/// <param name="pFeatureLayer"></param>
		/// <param name="pFeature"></param>
		private void ZoomToSelectedFeature(IGeoFeatureLayer pFeatureLayer,IFeature pFeature)
		{
			// Returns quietly when the form was never given a map control or layer, so a
			// double-click before setup has no effect.
			if(axMapControl == null || pFeatureLayer == null) 
				return;

			// Redrawing the selection phase both before and after the change clears the old
			// highlight and paints the new one.
			axMapControl.ActiveView.PartialRefresh(esriViewDrawPhase.esriViewGeoSelection, null, null);

			IFeatureSelection pFeatureSelection = pFeatureLayer as IFeatureSelection;
			// Clearing first leaves this feature as the layer's only selected one.
			pFeatureSelection.Clear();

			ISelectionSet pSelectionSet = pFeatureSelection.SelectionSet;
			pSelectionSet.Add(pFeature.OID);

			IEnvelope zoomedExtent = new EnvelopeClass();
			// Point shapes have no area to zoom to, so the map is only re-centred and keeps its
			// scale; any other shape sets the map extent to the feature's envelope.
			if ( pFeature.Shape.GeometryType == esriGeometryType.esriGeometryPoint || pFeature.Shape.GeometryType == esriGeometryType.esriGeometryMultipoint )
			{
				IPoint pPoint = pFeature.ShapeCopy as IPoint;
				// A multipoint is centred on the middle of its envelope.
				if (pPoint == null)
				{
					pPoint = new PointClass();
					pPoint.PutCoords((pFeature.Extent.XMin + pFeature.Extent.XMax) / 2, (pFeature.Extent.YMin + pFeature.Extent.YMax) / 2);
				}
				axMapControl.CenterAt(pPoint);
			}
			else
			{
				zoomedExtent = pFeature.Extent;
				axMapControl.Extent = zoomedExtent;
			}

			axMapControl.ActiveView.PartialRefresh(esriViewDrawPhase.esriViewGeoSelection, null, null);

		}

		#region "xpTable 双击事件--2005-2-20"
		//双击事件
		private void searchResultTable_DoubleClick(object sender, System.EventArgs e)
		{
			// With nothing selected there is nothing to zoom to.
			if( searchResultTable.TableModel.Selections.SelectedItems.Length ==0)
			{
				return;
			}

			// Expects whoever built the Rows model to store the IFeature in each row's Tag; only
			// the first selected row is used.
			IFeature pFeature = searchResultTable.TableModel.Selections.SelectedItems[0].Tag as IFeature;
			ZoomToSelectedFeature(pGeoLayer,pFeature);
		}
		#endregion 

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}



		#region Windows 窗体设计器生成的代码
		#region 代码图
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器 
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.searchResultTable = new XPTable.Models.Table();
			this.columnModel = new XPTable.Models.ColumnModel();
			this.tableModel = new XPTable.Models.TableModel();
			((System.ComponentModel.ISupportInitialize)(this.searchResultTable)).BeginInit();
			this.SuspendLayout();
			// 
			// searchResultTable
			// 
			this.searchResultTable.ColumnModel = this.columnModel;
			this.searchResultTable.Dock = System.Windows.Forms.DockStyle.Fill;
			this.searchResultTable.FullRowSelect = true;
			this.searchResultTable.Location = new System.Drawing.Point(0, 0);
			this.searchResultTable.Name = "searchResultTable";
			this.searchResultTable.NoItemsText = "";
			this.searchResultTable.Size = new System.Drawing.Size(639, 245);
			this.searchResultTable.TabIndex = 0;
			this.searchResultTable.TableModel = this.tableModel;
			this.searchResultTable.DoubleClick += new System.EventHandler(this.searchResultTable_DoubleClick);
			// 
			// searchResultForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6, 12);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(639, 245);
			this.Controls.Add(this.searchResultTable);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "searchResultForm";
			this.Text = "查询结果";
			((System.ComponentModel.ISupportInitialize)(this.searchResultTable)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
	}
}
