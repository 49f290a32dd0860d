/*
 * Hosts an ArcGIS map in a WinForms user control. Around the map sit a table of contents, a
 * navigation and selection toolbar, an editable scale box, a status bar showing the cursor
 * coordinates, and side tabs for quick location and attribute search. On Load the user picks an
 * .mxd, and its first map is shown; the location trees are then filled from layers looked up by
 * name through a query config read from the startup folder. The search tab is built from
 * search.xml the first time it is selected. Much state travels in Tag properties: trees hold their
 * layer, nodes hold features, search panels hold a layer list and input controls hold a
 * SearchInfo, and the search reads all of these back to build its where clause.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.DataSourcesGDB;
using ESRI.ArcGIS.DataSourcesFile;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Controls;
using System.Xml;
using System.Collections;
using ESRI.ArcGIS.Geometry;
using QueryXMLConfig;
using ESRI.ArcGIS.SystemUI;
using ESRI.ArcGIS.Display;
using XPTable.Models;
using XPExplorerBar;

namespace LandMgr
{
    /// <summary>
    /// The control is a UserControl rather than a Form, so the ResizeBegin and ResizeEnd handlers
    /// further down get no events from the control itself.
    /// </summary>
    public class frmMapCtrl : UserControl
    {
        #region 控件定义
        private System.Windows.Forms.Label xYLocationLabel;
        private System.Windows.Forms.TextBox xYLocationYTextBox;
        private System.Windows.Forms.Label xYLocationXLabel;
        private System.Windows.Forms.TreeView extentIndexLocationTreeView;
        private XPExplorerBar.Expando extentIndexLocationExpando;
        private System.Windows.Forms.Label xYLocationYLabel;
        private System.Windows.Forms.TextBox xYLocationXTextBox;
        private System.Windows.Forms.TextBox pointLocationTextBox;
        private XPExplorerBar.Expando pointLocationExpando;
        private System.Windows.Forms.TreeView pointLocationTreeView;
        private System.Windows.Forms.Label pointLocationLabel;
        private System.Windows.Forms.Label roadLocationLabel;
        private XPExplorerBar.Expando xYLocationExpando;
        private System.Windows.Forms.ToolStripButton clearSelectToolStripButton;
        private System.Windows.Forms.ToolStripButton selectFeatToolStripButton;
        private System.Windows.Forms.ToolStripButton nextExtentToolStripButton;
        private System.Windows.Forms.ToolStripButton flashFeatToolStripButton;
        private System.Windows.Forms.ToolStripButton zoomToSelectToolStripButton;
        private System.Windows.Forms.ToolStripButton selectAllFeatToolStripButton;
        private System.Windows.Forms.ToolStripButton PreviousExtentToolStripButton;
        private System.Windows.Forms.ToolStripButton fixedZoomInToolStripButton;
        private System.Windows.Forms.ToolStripButton zoomOutToolStripButton;
        private System.Windows.Forms.ToolStripButton zoomInToolStripButton;
        private System.Windows.Forms.ToolStripButton FullExtentToolStripButton;
        private System.Windows.Forms.ToolStripButton panToolStripButton;
        private System.Windows.Forms.ToolStripButton fixZoomOutToolStripButton;
        private System.Windows.Forms.TreeView roadLocationTreeView;
        private XPExplorerBar.TaskPane searchTaskPane;
        private System.Windows.Forms.TabPage searchTabPage;
        private XPExplorerBar.TaskPane locationTaskPane;
        private XPExplorerBar.Expando townLocationExpando;
        private System.Windows.Forms.TreeView townLocationTreeView;
        private XPExplorerBar.Expando roadLocationExpando;
        private System.Windows.Forms.TextBox roadLocationTextBox;
        private System.Windows.Forms.ToolStrip toolToolStrip;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel scaleToolStripLabel;
        private System.Windows.Forms.ToolStripComboBox scaleToolStripComboBox;
        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage layerControlTabPage;
        private ESRI.ArcGIS.Controls.AxTOCControl axTOCControl;
        private ESRI.ArcGIS.Controls.AxLicenseControl axLicenseControl1;
        private System.Windows.Forms.TabPage locationTabPage;
        private System.Windows.Forms.Button LocatedButton;
        private ESRI.ArcGIS.Controls.AxMapControl axMapControl;
        private System.Windows.Forms.ToolStripContainer toolStripContainer;
        private System.Windows.Forms.ToolStripMenuItem tempToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem PropertyToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip TOCCContextMenuStrip;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ContextMenuStrip TOCGroupLayerContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem addshpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addCadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addRasterToolStripMenuItem;
        #endregion

        #region 变量定义
        /// <summary>
        /// Holds the workspace opened by ConnectToSde; GetSdeLayerByLayerName reads it and needs
        /// ConnectToSde to have run first.
        /// </summary>
        private IWorkspace pWorkSpace;

        //用于控制图层的数组
        private string[] layerNames;
        /// <summary>
        /// Together with layerNames above, this is filled by GetLayerNames and read by
        /// ManagerLayer. A top-level layer whose name is missing from layerNames is deleted, and a
        /// kept layer whose name is also in hideLayerNames is made invisible.
        /// </summary>
        private string[] hideLayerNames;
        /// <summary>
        /// Declared with new, so inside this class this.Name resolves here and not to Control.Name.
        /// The assignment in InitializeComponent therefore lands in pName, while code holding the
        /// control as a Control still sees the base Name.
        /// </summary>
        public new string Name
        {
            get
            {
                return pName;
            }
            set
            {
                pName = value;
            }
        }
        /// <summary>
        /// Backing store for the hiding Name property; it starts empty and InitializeComponent
        /// overwrites it.
        /// </summary>
        private string pName = "";
        /// <summary>
        /// Designer container that owns the two context menus; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Paths of the layers to keep, such as "Group&amp;Layer", built by ReadXml and matched by
        /// RemoveLayer with ArrayList.IndexOf, so the match is exact and case-sensitive.
        /// </summary>
        private ArrayList layerFullNames = new ArrayList();
        /// <summary>
        /// A subset of layerFullNames: these layers are kept in the map but made invisible by
        /// RemoveLayer.
        /// </summary>
        private ArrayList hideLayerFullNames = new ArrayList();
        /// <summary>
        /// Guards SetLocationTabPageControls so the location trees are filled only once per control
        /// instance.
        /// </summary>
        private bool hasSetLocationTabPageControls = false;
        /// <summary>
        /// Guards the TabPage overload of ReadSearchXmlCreateSeachControls so its controls are
        /// added only once.
        /// </summary>
        private bool hasReadSearchXmlCreateSeachControls = false;
        /// <summary>
        /// Set by GetQueryConfig. The location code indexes Definitions by position: 0 for the
        /// district tree, 1 for roads, 2 for places and 3 for the map-sheet tree.
        /// </summary>
        private QueryConfig queryConfig = null;
        /// <summary>
        /// Guards SetSearchTabPageControls, so the search tab is built on its first selection only.
        /// </summary>
        private bool hasSetSearchTabPageControls = false;
        /// <summary>
        /// The layer last right-clicked in the TOC. The Property and data-update menu items act on
        /// it, so it stays null until such a click has happened.
        /// </summary>
        private ILayer pLayer;
        /// <summary>
        /// Cleared by Escape in ProcessDialogKey and checked between features in the flash loop;
        /// the flash button resets it to true before each run.
        /// </summary>
        private bool keepFlashing = true;
        #endregion

        #region 构造函数
        public frmMapCtrl()
        {
            InitializeComponent();
        }
        #endregion

        /// <summary>
        /// Disposes the designer components and, in the same branch, calls the ADF's ArcObjects
        /// shutdown. That shutdown therefore runs only when disposing is true and the container
        /// exists.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
                // AOUninitialize.Shutdown is the ADF call that ends ArcObjects use in the process,
                // so nothing should touch ArcObjects after this control has been disposed.
                ESRI.ArcGIS.ADF.COMSupport.AOUninitialize.Shutdown();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The order matters: the location trees find their layers in axMapControl.Map, so the
        /// document has to be loaded before SetLocationTabPageControls runs. If the file dialog is
        /// cancelled, the map stays empty and each tree returns early without nodes.
        /// </summary>
        private void MapManager_Load(object sender, EventArgs e)
        {
            LoadMxd();
            SetLocationTabPageControls();
        }


        public void ShowMap(string mapName)
        {
        }

        /// <summary>
        /// The presets use the same "1:" prefix and comma grouping that the scale handler strips,
        /// so a picked item parses back to a number: "1:5,000" becomes 5000.
        /// </summary>
        private void InitScaleToolStripComboBox()
        {

            string[] comboBoxItems = new string[]{   "1:500", 
                "1:1,000", 
                "1:2,000", 
                "1:5,000", 
                "1:10,000", 
                "1:50,000", 
                "1:500,000", 
                "1:10,000,000", 
                "1:100,000,000"};
            // AddRange appends, so each call adds the nine presets again after any that are
            // already present.
            this.scaleToolStripComboBox.Items.AddRange(comboBoxItems);

        }

        /// <summary>
        /// 连接指定的SDE数据库
        /// </summary>
        /// <param name="directConnect">是否为直接连接（server为本机）</param>
        /// <param name="strServerName">SDE服务器名称</param>
        /// <param name="strInstance">实例名称</param>
        /// <param name="strUser">用户名</param>
        /// <param name="strPassword">口令</param>
        private void ConnectToSde(bool directConnect, string strServerName, string strInstance, string strUser, string strPassword)
        {
            //create a propertyset and set the connection properties 

            IPropertySet pPropertySet = new PropertySetClass();

            // A direct connection passes a null Server, an empty password and no VERSION property;
            // only the server branch below sets a password and the "SDE.DEFAULT" version.
            if (directConnect)
            {
                pPropertySet.SetProperty("Server", null);
                pPropertySet.SetProperty("Instance", strInstance);
                pPropertySet.SetProperty("User", strUser);
                pPropertySet.SetProperty("Password", "");
            }
            else
            {
                // With a named server, all four properties come from the arguments and the version
                // is fixed to the default one.
                pPropertySet.SetProperty("Server", strServerName);
                pPropertySet.SetProperty("Instance", strInstance);
                pPropertySet.SetProperty("User", strUser);
                pPropertySet.SetProperty("Password", strPassword);
                pPropertySet.SetProperty("VERSION", "SDE.DEFAULT");
            }

            //Create the workspace using the property set and cast 
            //the workspace to IWorkspace and store it in m_ipWorkspace. 
            IWorkspaceFactory workspaceFactory = new SdeWorkspaceFactoryClass();
            // The property set is handed to the SDE workspace factory; 0 is passed as the window
            // handle for any prompt. The opened workspace replaces whatever pWorkSpace held
            // before.
            this.pWorkSpace = workspaceFactory.Open(pPropertySet, 0);
        }

        #region 用于设置图层控制部分

        /// <summary>
        /// 用于设置当前图层控制部分
        /// </summary>
        public void LoadMxd()
        {
            // Nothing happens unless the user confirms an .mxd file in this dialog, so cancelling
            // leaves the map control as it was.
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Title = "请选择要打开的地图文档";
            openFileDialog.Filter = "mxd Files (*.mxd)|*.mxd";
            openFileDialog.RestoreDirectory = true;
            openFileDialog.Multiselect = false;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                string mapFullName = openFileDialog.FileName;

                IMapDocument mapDocument = new MapDocumentClass();
                // Opens the document with an empty password argument; only get_Map(0) is used
                // afterwards, so any further data frames in the document are ignored.
                mapDocument.Open(mapFullName, "");
                int i = mapDocument.MapCount;
                IMap myMap = mapDocument.get_Map(0);
                axMapControl.Map = myMap;
                // Buddying makes the TOC list and control the layers of this map control; it has
                // to follow the Map assignment so that the TOC shows the new map.
                axTOCControl.SetBuddyControl(axMapControl);
                //刷新当前窗口中的地图
                axMapControl.Refresh();

                //设定地图单位
                if (axMapControl.MapUnits == esriUnits.esriUnknownUnits)
                {
                    // Unknown units are replaced by metres so that GetMapUnit has a unit to show
                    // in the coordinate status text.
                    axMapControl.MapUnits = esriUnits.esriMeters;
                }
                // A scale of 0 means the map has no usable scale, so the scale box is disabled
                // instead of showing "1:0".
                if (axMapControl.MapScale == 0)
                {
                    scaleToolStripComboBox.Enabled = false;
                }
                else
                {
                    // "#,#" with the invariant culture groups thousands with commas and drops
                    // decimals: a scale of 12345.6 is shown as "1:12,346".
                    this.scaleToolStripComboBox.Text = "1:" + string.Format(axMapControl.MapScale.ToString("#,#", System.Globalization.CultureInfo.InvariantCulture));
                    InitScaleToolStripComboBox();
                }
            }
        }
        /// <summary>
        /// 得到图层名称和要影藏的图层的名称
        /// </summary>
        private void GetLayerNames()
        {
            // A fixed list of layer names that ManagerLayer compares against ILayer.Name exactly;
            // any top-level layer whose name is not listed here gets deleted.
            layerNames = new string[]{
                "三旧改造",
                "土地利用上报",
                "F49 G 017083.tif",
                "F49 G 017082.tif",
                "GD10K_DLG_BOU_PY_p",
                "GD10K_DLG_BOU_LN_l",
                "Roadcszl",
                "GD10K_DLG_HYD_PT_p",
                "GD10K_DLG_HYD_PY_l"
            };
            hideLayerNames = new string[] { "土地利用上报", "F49 G 017082.tif" };
        }

        /// <summary>
        /// 得到需处理的图层的完整路径集合
        /// </summary>
        /// <param name="mapSettingXmlFile"></param>
        private void GetLayerFullNames(string mapSettingXmlFile)
        {
            // Only fills layerFullNames and hideLayerFullNames; ManagerLayers then applies them to
            // a map.
            ReadLayerXml(mapSettingXmlFile);
        }

        /// <summary>
        /// 读配置文件
        /// </summary>
        /// <param name="layerXmlPath"></param>
        private void ReadLayerXml(string layerXmlPath)
        {
            XmlDocument xmlDoc = new XmlDocument();
            // XmlDocument.Load throws if the file is missing or is not well-formed XML; nothing
            // here catches it.
            xmlDoc.Load(layerXmlPath);
            //得到根节点
            XmlElement xmlElem = xmlDoc.DocumentElement;
            // Starts from the root with an empty path, so top-level layers end up keyed by their
            // Text alone.
            ReadXml(xmlElem, "");
        }

        /// <summary>
        /// 遍历节点，并得到全路径
        /// </summary>
        /// <param name="pXmlElement"></param>
        /// <param name="fullPath"></param>
        private void ReadXml(XmlElement pXmlElement, string fullPath)
        {

            // First pass: records the layername children of this element before the second pass
            // descends into its groups.
            foreach (XmlNode pXmlNode in pXmlElement.ChildNodes)
            {
                // The as cast gives null for child nodes that are not elements, such as comments
                // or text.
                XmlElement pXmlElem = pXmlNode as XmlElement;

                //得到图层
                if (pXmlElem.Name == "layername")
                {

                    // The key is built from the Text attribute, which has to equal the layer name
                    // shown in the map; the Name attribute feeds only the unused layerFullName
                    // string.
                    string layerName = pXmlElem.GetAttribute("Text");
                    string layerVisible = pXmlElem.GetAttribute("Visible");
                    // Visible and Check are compared to the lowercase strings "true" and "false".
                    // A layer whose Visible is not "true" is never listed, so RemoveLayer deletes
                    // it from the map.
                    string layerCheck = pXmlElem.GetAttribute("Check");
                    //默认非影藏图层
                    if (layerVisible == "true" && layerCheck == "true")
                    {
                        // With fullPath "&Roads" and Text "Main", layerFullText is "&Roads&Main".
                        // TrimStart then removes the leading separator and leaves "Roads&Main",
                        // the same form that ListGroupLayer and RemoveLayer build from the map.
                        string layerFullName = fullPath + "&" + pXmlElem.GetAttribute("Name");
                        string layerFullText = fullPath + "&" + pXmlElem.GetAttribute("Text");
                        layerFullNames.Add(layerFullText.TrimStart('&'));
                    }
                    //默认影藏图层
                    if (layerVisible == "true" && layerCheck == "false")
                    {
                        // Check="false" keeps the layer but adds it to the hidden list too, so
                        // RemoveLayer sets it invisible rather than deleting it.
                        string layerFullName = fullPath + "&" + pXmlElem.GetAttribute("Name");
                        string layerFullText = fullPath + "&" + pXmlElem.GetAttribute("Text");
                        layerFullNames.Add(layerFullText.TrimStart('&'));
                        hideLayerFullNames.Add(layerFullText.TrimStart('&'));
                    }

                }
            }

            //得到图层组
            foreach (XmlNode pXmlNode in pXmlElement.ChildNodes)
            {
                // Second pass: groups extend the path, and any other element is descended into
                // with the path unchanged, so wrapper elements add nothing to the keys.
                XmlElement pXmlElem = pXmlNode as XmlElement;
                if (pXmlElem.Name == "GroupLayer")
                {
                    // A GroupLayer adds its Text as the next path segment, so the group's Text
                    // must equal the group layer's name in the map for its children to match.
                    string currFullPath = fullPath + "&" + pXmlElem.GetAttribute("Text");
                    ReadXml(pXmlElem, currFullPath);
                }
                else if (pXmlElem.Name != "layername")
                {
                    // Elements that are neither groups nor layers are transparent containers:
                    // their children are read with the current path.
                    ReadXml(pXmlElem, fullPath);
                }
            }
        }


        /// <summary>
        /// 根据数组管理图层控制部分
        /// </summary>
        /// <param name="p_map"></param>
        private void ManagerLayer(IMap p_map)
        {
            // Walks only the top-level layers. After a delete, i is stepped back because the next
            // layer has moved into the current index.
            for (int i = 0; i < p_map.LayerCount; i++)
            {
                ILayer pLayer = p_map.get_Layer(i);
                int index = System.Array.IndexOf(this.layerNames, pLayer.Name);
                if (index == -1)
                {
                    p_map.DeleteLayer(pLayer);
                    i--;
                }
                else
                {
                    if (System.Array.IndexOf(this.hideLayerNames, pLayer.Name) >= 0)
                    {
                        // A kept layer is hidden only when it is also named in hideLayerNames;
                        // every other kept layer is forced visible.
                        pLayer.Visible = false;
                    }
                    else
                    {
                        pLayer.Visible = true;
                    }
                }
            }
        }

        /// <summary>
        /// 管理图层文件
        /// </summary>
        /// <param name="pMap"></param>
        private void ManagerLayers(IMap pMap)
        {
            // Applies layerFullNames and hideLayerFullNames to the whole layer tree; both helpers
            // return true when they deleted the layer at index i.
            for (int i = 0; i < pMap.LayerCount; i++)
            {
                ILayer pLayer = pMap.get_Layer(i);
                // Each top-level layer starts with an empty path, so its key is its own name, or
                // the group name as the first segment.
                string fullPath = "";
                //图层组
                if (pLayer is IGroupLayer)
                {
                    if (this.ListGroupLayer(pMap, pLayer, fullPath))
                    {
                        // The group was removed because it became empty, so the same index is
                        // examined again.
                        i--;
                    }

                }
                else
                {
                    if (this.RemoveLayer(pMap, pLayer, fullPath))
                    {
                        i--;
                    }
                }
            }
        }
        /// <summary>
        /// 从根开始遍历图层
        /// </summary>
        /// <param name="pMap"></param>
        /// <param name="pLayer"></param>
        /// <param name="fullPath"></param>
        /// <returns></returns>
        private bool ListGroupLayer(IMap pMap, ILayer pLayer, string fullPath)
        {
            // Recursively filters a group's children by path and deletes the group itself if
            // nothing is left in it. The return value tells the caller whether to step its index
            // back.
            bool hasDeleteLayer = false;
            IGroupLayer pGroupLayer = pLayer as IGroupLayer;
            // Every group reached here is made visible regardless of the XML, so the visibility of
            // the kept child layers decides what is drawn.
            pGroupLayer.Visible = true;
            if (fullPath == "")
            {
                // The first group level starts the path without a separator; deeper levels append
                // "&Name", so the group "A" holding "B" gives "A&B".
                fullPath = pGroupLayer.Name;
            }
            else
            {
                fullPath = fullPath + "&" + pGroupLayer.Name;
            }


            ICompositeLayer pCompositeLayer = pLayer as ICompositeLayer;
            // Count is re-read on every iteration, so after a child is deleted and i is stepped
            // back, the loop still ends at the new count.
            for (int i = 0; i < pCompositeLayer.Count; i++)
            {
                ILayer pLayer2 = pCompositeLayer.get_Layer(i);
                //图层组
                if (pLayer2 is IGroupLayer)
                {
                    if (this.ListGroupLayer(pMap, pLayer2, fullPath))
                    {
                        i--;
                    }
                }
                else
                {
                    if (this.RemoveLayer(pMap, pLayer2, fullPath))
                    {
                        i--;
                    }
                }

            }

            // A group left with no children is deleted from the map and reported to the caller,
            // which then re-examines that index.
            if (pCompositeLayer.Count == 0)
            {
                pMap.DeleteLayer(pLayer);
                hasDeleteLayer = true;
            }

            return hasDeleteLayer;
        }

        /// <summary>
        /// 移除某个图层
        /// </summary>
        /// <param name="pMap"></param>
        /// <param name="pLayer"></param>
        /// <param name="fullPath"></param>
        /// <returns></returns>
        private bool RemoveLayer(IMap pMap, ILayer pLayer, string fullPath)
        {
            // Decides one non-group layer: delete it when its path is not listed, otherwise set
            // its visibility from the hidden list. It returns true only after a delete.
            bool hasDeleteLayer = false;

            string layerFullName = fullPath + "&" + pLayer.Name;
            // For a top-level layer fullPath is empty, so "&Name" is trimmed to "Name"; inside
            // group "A" it becomes "A&Name". TrimStart removes every leading '&', not just one.
            layerFullName = layerFullName.TrimStart('&');
            int index = layerFullNames.IndexOf(layerFullName);

            if (index == -1)
            {
                // The layer is deleted through the map, and the true result makes the caller step
                // its index back.
                pMap.DeleteLayer(pLayer);
                hasDeleteLayer = true;
            }
            else
            {
                if (hideLayerFullNames.IndexOf(layerFullName) >= 0)
                {
                    // Listed and hidden means it stays in the map but is not drawn.
                    pLayer.Visible = false;
                }
                else
                {
                    pLayer.Visible = true;
                }
            }
            return hasDeleteLayer;
        }


        #endregion


        #region 用于设置当前工具工具栏部分

        /// <summary>
        /// 放大
        /// </summary>
        /// <param name="axMapControl"></param>
        private void ZoomIn(AxMapControl axMapControl)
        {
            // Tools such as this one become the control's CurrentTool and act on later mouse input
            // on the map; commands such as the fixed zooms run once through OnClick. OnCreate must
            // come first in both cases so the command is bound to this control.
            ICommand zoomIn = new ControlsMapZoomInToolClass();
            zoomIn.OnCreate(axMapControl.Object);
            axMapControl.CurrentTool = zoomIn as ITool;
        }

        /// <summary>
        /// 缩小
        /// </summary>
        /// <param name="axMapControl"></param>
        private void ZoomOut(AxMapControl axMapControl)
        {
            ICommand zoomOut = new ControlsMapZoomOutToolClass();
            zoomOut.OnCreate(axMapControl.Object);
            axMapControl.CurrentTool = zoomOut as ITool;
        }
        /// <summary>
        /// 等比放大
        /// </summary>
        /// <param name="axMapControl"></param>
        private void FixedZoomIn(AxMapControl axMapControl)
        {
            // A command rather than a tool: the zoom happens immediately around the current
            // centre, and the current tool is left unchanged.
            ICommand fixedZoomIn = new ControlsMapZoomInFixedCommandClass();
            fixedZoomIn.OnCreate(axMapControl.Object);
            fixedZoomIn.OnClick();
        }
        /// <summary>
        /// 等比缩小
        /// </summary>
        /// <param name="axMapControl"></param>
        private void FixedZoomOut(AxMapControl axMapControl)
        {
            ICommand fixedZoomOut = new ControlsMapZoomOutFixedCommandClass();
            fixedZoomOut.OnCreate(axMapControl.Object);
            fixedZoomOut.OnClick();
        }
        /// <summary>
        /// 拖动
        /// </summary>
        /// <param name="axMapControl"></param>
        private void Pan(AxMapControl axMapControl)
        {
            ICommand pan = new ControlsMapPanToolClass();
            pan.OnCreate(axMapControl.Object);
            axMapControl.CurrentTool = pan as ITool;
        }
        /// <summary>
        /// 全图
        /// </summary>
        /// <param name="axMapControl"></param>
        private void FullExtent(AxMapControl axMapControl)
        {
            // The next three commands act at once on the control's extent: full extent, then one
            // step back or forward through the extents the control has already shown.
            ICommand fullExtent = new ControlsMapFullExtentCommandClass();
            fullExtent.OnCreate(axMapControl.Object);
            fullExtent.OnClick();
        }
        /// <summary>
        /// 前一视图
        /// </summary>
        /// <param name="axMapControl"></param>
        private void PreviousExtent(AxMapControl axMapControl)
        {
            ICommand previousExtent = new ControlsMapZoomToLastExtentBackCommandClass();
            previousExtent.OnCreate(axMapControl.Object);
            previousExtent.OnClick();
        }
        /// <summary>
        /// 下一视图
        /// </summary>
        /// <param name="axMapControl"></param>
        private void NextExtent(AxMapControl axMapControl)
        {
            ICommand nextExtent = new ControlsMapZoomToLastExtentForwardCommandClass();
            nextExtent.OnCreate(axMapControl.Object);
            nextExtent.OnClick();
        }

        /// <summary>
        /// 选择要素工具
        /// </summary>
        /// <param name="axMapControl"></param>
        private void SelectFeat(AxMapControl axMapControl)
        {
            // Sets the interactive selection tool; selections made with it are what the clear,
            // zoom-to and flash buttons work on.
            ICommand mySelectFeatures = new ControlsSelectFeaturesToolClass();
            mySelectFeatures.OnCreate(axMapControl.Object);
            axMapControl.CurrentTool = mySelectFeatures as ITool;
        }


        /// <summary>
        /// 清除选择
        /// </summary>
        /// <param name="axMapControl"></param>
        private void ClearSelection(AxMapControl axMapControl)
        {
            // The clear, select-all and zoom-to-selection commands act on the map's selection as
            // soon as they are clicked.
            ICommand clearSelection = new ControlsClearSelectionCommandClass();
            clearSelection.OnCreate(axMapControl.Object);
            clearSelection.OnClick();
        }

        /// <summary>
        /// 选择全部要素
        /// </summary>
        /// <param name="axMapControl"></param>
        private void SelectAllFeats(AxMapControl axMapControl)
        {
            ICommand selectAll = new ControlsSelectAllCommandClass();
            selectAll.OnCreate(axMapControl.Object);
            selectAll.OnClick();
        }

        /// <summary>
        /// 全屏显示所选的要素
        /// </summary>
        /// <param name="axMapControl"></param>
        private void ZoomToSelectedFeats(AxMapControl axMapControl)
        {
            ICommand zoomToSelected = new ControlsZoomToSelectedCommandClass();
            zoomToSelected.OnCreate(axMapControl.Object);
            zoomToSelected.OnClick();
        }

        /// <summary>
        /// 闪烁要素
        /// </summary>
        /// <param name="mapControl"></param>
        /// <param name="iFeature"></param>
        /// <param name="iMap"></param>
        public static void FlashFeature(AxMapControl mapControl, IFeature iFeature, IMap iMap)
        {
            // Flashes one feature with a symbol chosen by its geometry type. The screen drawing
            // bracket of StartDrawing and FinishDrawing is opened only when the map can be cast to
            // IActiveView.
            IActiveView iActiveView = iMap as IActiveView;
            if (iActiveView != null)
            {
                // StartDrawing is given a null device context and cache id -1, and FinishDrawing
                // below closes the bracket after the flash.
                iActiveView.ScreenDisplay.StartDrawing(0, -1);
                // Only polyline, polygon and point shapes have a flash routine; a multipoint or
                // any other type falls through, and nothing is drawn for it.
                switch (iFeature.Shape.GeometryType)
                {
                    case esriGeometryType.esriGeometryPolyline:
                        FlashLine(mapControl, iActiveView.ScreenDisplay, iFeature.Shape);
                        break;
                    case esriGeometryType.esriGeometryPolygon:
                        FlashPolygon(mapControl, iActiveView.ScreenDisplay, iFeature.Shape);
                        break;
                    case esriGeometryType.esriGeometryPoint:
                        FlashPoint(mapControl, iActiveView.ScreenDisplay, iFeature.Shape);
                        break;
                }
                iActiveView.ScreenDisplay.FinishDrawing();
            }
        }

        private static void FlashPoint(AxMapControl mapControl, IScreenDisplay iScreenDisplay, IGeometry iGeometry)
        {
            // Black circle marker. The screen display argument is accepted but not used; the flash
            // goes through the map control.
            ISimpleMarkerSymbol simpleMarkerSymbol = new SimpleMarkerSymbol() as ISimpleMarkerSymbol;

            simpleMarkerSymbol.Style = esriSimpleMarkerStyle.esriSMSCircle;
            IRgbColor rgb = new RgbColor();
            rgb.RGB = System.Drawing.Color.FromArgb(0, 0, 0).ToArgb();
            simpleMarkerSymbol.Color = rgb;
            ISymbol symbol = simpleMarkerSymbol as ISymbol;
            // NotXOrPen drawing inverts the pixels it covers, so each redraw of the same shape
            // undoes the previous one and leaves the map as it was.
            symbol.ROP2 = esriRasterOpCode.esriROPNotXOrPen;
            // Flashes the shape 3 times with 200 ms intervals, so a single feature blocks the UI
            // thread for roughly that long.
            mapControl.FlashShape(iGeometry, 3, 200, symbol);
        }

        private static void FlashLine(AxMapControl mapControl, IScreenDisplay iScreenDisplay, IGeometry iGeometry)
        {
            ISimpleLineSymbol simpleLineSymbol = new SimpleLineSymbol() as ISimpleLineSymbol;
            // Width 4 with only Red set to 255, so the other two channels keep the values the new
            // RgbColor starts with.
            simpleLineSymbol.Width = 4;
            IRgbColor rgb = new RgbColor();
            rgb.Red = 255;
            simpleLineSymbol.Color = rgb;
            ISymbol symbol = simpleLineSymbol as ISymbol;
            symbol.ROP2 = esriRasterOpCode.esriROPNotXOrPen;
            mapControl.FlashShape(iGeometry, 3, 200, symbol);
        }

        private static void FlashPolygon(AxMapControl mapControl, IScreenDisplay iScreenDisplay, IGeometry iGeometry)
        {
            ISimpleFillSymbol simpleFillSymbol = new SimpleFillSymbol() as ISimpleFillSymbol;
            simpleFillSymbol.Style = esriSimpleFillStyle.esriSFSSolid;
            // The outline width is set on the fill symbol's default outline object, and the fill
            // itself is solid.
            simpleFillSymbol.Outline.Width = 12;
            IRgbColor rgb = new RgbColor();
            rgb.RGB = System.Drawing.Color.FromArgb(100, 180, 180).ToArgb();
            simpleFillSymbol.Color = rgb;
            ISymbol symbol = simpleFillSymbol as ISymbol;
            symbol.ROP2 = esriRasterOpCode.esriROPNotXOrPen;
            mapControl.FlashShape(iGeometry, 3, 200, symbol);
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Escape is consumed here so it can stop a running flash loop; every other key goes on
            // to the base handling.
            if (keyData == Keys.Escape)
            {
                keepFlashing = false;
                return true;
            }
            else
                return base.ProcessDialogKey(keyData);
        }

        private void UpdateToolToolStripButtonsStatus()
        {

        }
        private void zoomInToolStripButton_Click(object sender, EventArgs e)
        {
            ZoomIn(axMapControl);
        }

        private void zoomOutToolStripButton_Click(object sender, EventArgs e)
        {
            ZoomOut(axMapControl);
        }

        private void fixedZoomInToolStripButton_Click(object sender, EventArgs e)
        {
            this.FixedZoomIn(axMapControl);
        }

        private void fixZoomOutToolStripButton_Click(object sender, EventArgs e)
        {
            this.FixedZoomOut(axMapControl);
        }

        private void panToolStripButton_Click(object sender, EventArgs e)
        {
            Pan(axMapControl);
        }

        private void FullExtentToolStripButton_Click(object sender, EventArgs e)
        {
            this.FullExtent(axMapControl);
        }

        private void PreviousExtentToolStripButton_Click(object sender, EventArgs e)
        {
            this.PreviousExtent(axMapControl);
        }

        private void nextExtentToolStripButton_Click(object sender, EventArgs e)
        {
            this.NextExtent(axMapControl);
        }

        private void selectFeatToolStripButton_Click(object sender, EventArgs e)
        {
            this.SelectFeat(axMapControl);
        }

        private void clearSelectToolStripButton_Click(object sender, EventArgs e)
        {
            this.ClearSelection(axMapControl);
        }

        private void selectAllFeatToolStripButton_Click(object sender, EventArgs e)
        {
            this.SelectAllFeats(axMapControl);
        }

        private void zoomToSelectToolStripButton_Click(object sender, EventArgs e)
        {
            this.ZoomToSelectedFeats(axMapControl);
        }

        private void flashFeatToolStripButton_Click(object sender, EventArgs e)
        {
            IActiveView activeView = this.axMapControl.ActiveView;
            // Selection holds the map's selected features; the cast gives null when it is not a
            // feature enumerator, and the handler then does nothing.
            IEnumFeature enumFeature = activeView.Selection as IEnumFeature;
            if (enumFeature == null)
            {
                return;
            }
            // Reset puts the enumerator at its start, so the first Next returns the first selected
            // feature even if the enumerator was read before.
            enumFeature.Reset();

            IFeature pFeature = enumFeature.Next();
            // keepFlashing is reset before each run so that an Escape pressed during an earlier run does
            // not stop this one.
            keepFlashing = true;


            while (pFeature != null)
            {

                // DoEvents lets keystrokes through between flashes. Escape reaches
                // ProcessDialogKey, which clears keepFlashing and ends the loop.
                System.Windows.Forms.Application.DoEvents();

                if (!keepFlashing)
                    return;
                // Features are flashed one after another in enumeration order; each flash blocks
                // for its duration, so Escape is seen only between features.
                FlashFeature(this.axMapControl, pFeature, this.axMapControl.Map);
                pFeature = enumFeature.Next();

            }

        }
        #endregion

        #region 用于设置比例尺部分的工具按钮

        /// <summary>
        /// 用于响应比例尺文本框的点击触发的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void scaleToolStripComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Handles both picking a preset and pressing Enter in the box. The text is parsed back
            // into a scale number, applied to the map and written back in canonical form.
            string inputScale = this.scaleToolStripComboBox.Text.Trim();
            double inputScaleValue = 0.0;
            if (inputScale.StartsWith("1:"))
            {
                // Only a leading "1:" is removed; input such as "5000" without the prefix also
                // works.
                inputScale = inputScale.Remove(0, 2);
            }

            try
            {
                inputScaleValue = System.Convert.ToDouble(inputScale.Replace(",", ""));
                this.axMapControl.MapScale = inputScaleValue;
                // Setting MapScale alone does not redraw the view, so the active view is refreshed
                // explicitly.
                this.axMapControl.ActiveView.Refresh();
                // Writing the text back normalises input: typing "2500" shows "1:2,500"
                // afterwards.
                scaleToolStripComboBox.Text = "1:" + string.Format(inputScaleValue.ToString("#,#", System.Globalization.CultureInfo.InvariantCulture));


            }
            catch
            {
                // Any failure, including a rejected MapScale value, shows the same format message
                // and returns focus to the box for another try.
                MessageBox.Show("输入错误的数据格式", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.scaleToolStripComboBox.Focus();
            }

        }
        /// <summary>
        /// 输入比例尺后再回车进行自定义定位
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void scaleToolStripComboBox_KeyUp(object sender, KeyEventArgs e)
        {
            // Only Enter applies typed input, so a partly typed scale is not applied on every
            // keystroke.
            if (e.KeyCode != Keys.Enter)
                return;
            // Reuses the selection handler, which reads the box text and ignores its arguments.
            this.scaleToolStripComboBox_SelectedIndexChanged(sender, e);
        }
        #endregion

        #region 屏蔽AXTOCControl部分事件


        private void axTOCControl_OnMouseUp(object sender, ITOCControlEvents_OnMouseUpEvent e)
        {

        }

        private void axTOCControl_OnMouseDown(object sender, ITOCControlEvents_OnMouseDownEvent e)
        {
            esriTOCControlItem item = new esriTOCControlItem();
            ILayer pLayer = null;
            IBasicMap basicmap = null;
            object othere = null;
            object index = null;
            // HitTest fills in what lies under the cursor: the item kind, the map, the layer, a
            // legend group in othere, and the legend class position in index.
            axTOCControl.HitTest(e.x, e.y, ref item, ref basicmap, ref pLayer, ref othere, ref index);

            // Clicks on raster layers are ignored completely, so they get neither a symbol dialog
            // nor a context menu.
            if (pLayer is IRasterLayer)
                return;
            //右键群组图层或者地图，弹出加载数据菜单
            if (e.button == 2 && (pLayer is IGroupLayer || item == esriTOCControlItem.esriTOCControlItemMap))
            {

                // Event coordinates are relative to the TOC control, so they are converted to
                // screen coordinates for ContextMenuStrip.Show.
                System.Drawing.Point pMenuPoint = (sender as Control).PointToScreen(new System.Drawing.Point(e.x, e.y));
                TOCGroupLayerContextMenuStrip.Show(pMenuPoint);
            }
            //左键选择符号
            else if (item == esriTOCControlItem.esriTOCControlItemLegendClass && e.button == 1)
            {
                // For a legend class hit, othere carries the legend group and index the position
                // of the clicked class inside it.
                ILegendGroup legendGroup = othere as ILegendGroup;
                int nIndex = (int)index;
                ILegendClass pLegendClass = legendGroup.get_Class(nIndex);

                // Opens the symbol dialog modally for that class, with the map control and layer
                // passed in.
                SymbolSelector frmsymbolSelect = new SymbolSelector(axMapControl, pLayer, pLegendClass);
                frmsymbolSelect.ShowDialog();
            }
            else if (item == esriTOCControlItem.esriTOCControlItemLayer && e.button == 2)
            {
                // Stores the hit layer in the field so the Property and data-update menu items can
                // use it after the menu closes.
                this.pLayer = pLayer;
                System.Drawing.Point pMenuPoint = (sender as Control).PointToScreen(new System.Drawing.Point(e.x, e.y));
                TOCCContextMenuStrip.Show(pMenuPoint);
            }
        }

        private void PropertyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Uses the layer stored by the last right-click on a TOC layer item.
            frmPropertySetting frmPropertySet = new frmPropertySetting(axMapControl, axTOCControl, pLayer);
            frmPropertySet.ShowDialog();
        }

        private void axTOCControl_OnBeginLabelEdit(object sender, ITOCControlEvents_OnBeginLabelEditEvent e)
        {
            // Blocks in-place renaming in the TOC, which keeps layer names matching the names used
            // for lookups in this control.
            e.canEdit = false;
        }
        #endregion

        #region 用于状态栏显示坐标等信息
        private void MapManager_Resize(object sender, EventArgs e)
        {
            // Under Mono, reading Handle before the control is shown creates it and raises Load.
            if (!this.IsHandleCreated)
                return;
            // Passes the screen display's current SuppressResize setting to SuppressResizeDrawing
            // together with this control's window handle.
            axMapControl.SuppressResizeDrawing(this.axMapControl.ActiveView.ScreenDisplay.SuppressResize, (int)this.Handle);
        }

        public void MapManager_ResizeBegin(object sender, EventArgs e)
        {
            // These handlers match a Form's ResizeBegin/ResizeEnd signature. Drawing is suppressed
            // while a resize is under way and enabled again at its end.
            axMapControl.SuppressResizeDrawing(true, 0);
        }

        public void MapManager_ResizeEnd(object sender, EventArgs e)
        {
            axMapControl.SuppressResizeDrawing(false, 0);
        }
        private void axMapControl_OnExtentUpdated(object sender, IMapControlEvents2_OnExtentUpdatedEvent e)
        {
            // The same formatting as LoadMxd, skipped when the scale is 0 so that the box is not
            // overwritten with an empty number.
            if (axMapControl.MapScale != 0)
            {
                this.scaleToolStripComboBox.Text = "1:" + string.Format(axMapControl.MapScale.ToString("#,#", System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        private void axMapControl_OnMouseMove(object sender, IMapControlEvents2_OnMouseMoveEvent e)
        {
            // Map coordinates are rounded to three decimals: 123.45678 is shown as 123.457,
            // followed by the unit text from GetMapUnit.
            this.toolStripStatusLabel.Text = "当前坐标：X:" + Math.Round(e.mapX, 3) + "  Y:" + Math.Round(e.mapY, 3) + "  " + GetMapUnit();
        }

        /// <summary>
        /// 显示地图单位
        /// </summary>
        /// <returns></returns>
        private string GetMapUnit()
        {
            // Maps the control's unit enumeration to display text; later checks do not undo
            // earlier ones because the units are distinct values.
            esriUnits unit = axMapControl.MapUnits;

            string stringUnit = "";
            if (unit == esriUnits.esriCentimeters)
            {
                stringUnit = "厘米";
            }


            if (unit == esriUnits.esriDecimalDegrees)
            {
                stringUnit = "经度/纬度";
            }
            if (unit == esriUnits.esriDecimeters)
            {
                stringUnit = "分米";
            }
            if (unit == esriUnits.esriFeet)
            {
                stringUnit = "尺";
            }
            if (unit == esriUnits.esriInches)
            {
                stringUnit = "英寸";
            }
            if (unit == esriUnits.esriKilometers)
            {
                stringUnit = "千米";
            }
            if (unit == esriUnits.esriMeters)
            {
                stringUnit = "米";
            }
            if (unit == esriUnits.esriMiles)
            {
                stringUnit = "英里";
            }
            if (unit == esriUnits.esriMillimeters)
            {
                stringUnit = "毫米";
            }
            if (unit == esriUnits.esriNauticalMiles)
            {
                stringUnit = "NauticalMiles";
            }
            if (unit == esriUnits.esriPoints)
            {
                stringUnit = "Points";
            }
            if (unit == esriUnits.esriUnknownUnits)
            {
                stringUnit = "未知单位";
            }
            if (unit == esriUnits.esriYards)
            {
                stringUnit = "Yards";
            }
            // A unit not listed above returns an empty string, so the status text then ends
            // without a unit.
            return stringUnit;

        }


        private void tabControl_Selected(object sender, TabControlEventArgs e)
        {
            // Index 2 is searchTabPage, the third page added to tabControl in InitializeComponent;
            // reordering the pages changes which tab builds the search controls.
            if (tabControl.SelectedIndex == 2)
            {
                SetSearchTabPageControls();
            }
        }

        #endregion

        #region 设置快速定位部分

        
        /// <summary>
        /// 根据配置文件设定快速定位的文本框和树控件等
        /// </summary>
        private void SetLocationTabPageControls()
        {
            // Runs only once, even if the trees came out empty because the layers were not found.
            if (hasSetLocationTabPageControls)
                return;
            // The config file has to sit in the application's startup folder under exactly this
            // name.
            string queryConfigXmlPath = Application.StartupPath + "\\QueryXMLConfig.QueryConfig.xml";
            // GetQueryConfig also stores the config in the queryConfig field, which the road and
            // place searches read later; the local copy itself is not used further.
            QueryConfig pQueryConfig = GetQueryConfig(queryConfigXmlPath);

            //设置地图名称下的所有图层
            InitTownLocationTree(this.townLocationTreeView);
            // Both trees are filled from layers in the currently loaded map, so an empty map
            // leaves them without nodes.
            InitExtentIndexLocationTreeView(this.extentIndexLocationTreeView);

            // Set after the fill, so an exception during filling lets a later call try again.
            this.hasSetLocationTabPageControls = true;
        }

        private QueryConfig GetQueryConfig(string queryConfigPath)
        {
            QueryConfig pQueryConfig = new QueryConfig();
            // The object is created through the library's CreateObject from the file path, and the
            // result is stored in the field.
            this.queryConfig = pQueryConfig.CreateObject(queryConfigPath) as QueryConfig;
            return this.queryConfig;
        }

        /// <summary>
        /// 初始化行政区划树
        /// </summary>
        /// <param name="pTreeView"></param>
        private void InitTownLocationTree(TreeView pTreeView)
        {
            // Uses the first layer definition of Definitions[0]: its layer name finds the map
            // layer and its field name supplies the hierarchical code.
            QueryDefinition qDef = this.queryConfig.Definitions[0];
            QueryLayerDefinition qLayerDef = qDef.Defitions[0];
            string fieldName = qLayerDef.LayerFieldName;
            string layerName = qLayerDef.LayerName;
            // The layer is found by exact name anywhere in the layer tree; if it is missing, the
            // tree stays empty.
            ILayer pLayer = GetLayerByLayerName(layerName);

            if (pLayer == null)
                return;
            IGeoFeatureLayer pGeoFeatureLayer = pLayer as IGeoFeatureLayer;
            if (pGeoFeatureLayer == null)
            {
                return;
            }
            // The tree's Tag keeps the layer so that TownLocation can select features on it later.
            pTreeView.Tag = pGeoFeatureLayer;
            IFeatureClass pFeatureClass = pGeoFeatureLayer.FeatureClass;
            // A field literally named "name" supplies the node text; without it the tree stays
            // empty.
            int indexName = pFeatureClass.FindField("name");
            if (indexName == -1)
            {
                return;
            }
            int index = pFeatureClass.FindField(fieldName);
            if (index == -1)
            {
                return;
            }
            IQueryFilter pQueryFilter = new QueryFilter();
            // Passing false means a non-recycling cursor, so each feature stored in a node's Tag
            // is its own object and stays valid after the cursor moves on.
            IFeatureCursor pFeatureCursor = pFeatureClass.Search(pQueryFilter, false);
            IFeature pFeature = pFeatureCursor.NextFeature();
            while (pFeature != null)
            {
                string pText = pFeature.get_Value(indexName).ToString();
                pText = pText.Trim();
                string pValue = pFeature.get_Value(index).ToString();
                pValue = pValue.Trim();
                TreeNode pTreeNode = new TreeNode();
                // Node Name holds the trimmed code so that Nodes.ContainsKey and Nodes.Find can
                // look it up; Text holds the display name.
                pTreeNode.Name = pValue;
                pTreeNode.Text = pText;
                pTreeNode.Tag = pFeature;
                // The code length sets the level: 2 characters form a root, 4 a child of the root
                // with the first 2, and 6 a grandchild under the first 4. Codes of any other
                // length are skipped.
                if (pValue.Length == 2)
                {

                    // A root may already exist as a placeholder created by a longer code that
                    // arrived first; it is then given this feature's name and feature instead of
                    // being added twice.
                    if (pTreeView.Nodes.ContainsKey(pValue))
                    {
                        TreeNode pRootTreeNode = pTreeView.Nodes.Find(pValue, false)[0];
                        pRootTreeNode.Text = pText;
                        pRootTreeNode.Tag = pFeature;
                    }
                    else
                    {
                        pTreeView.Nodes.Add(pTreeNode);
                    }
                }
                else if (pValue.Length == 4)
                {
                    string rootCode = pValue.Substring(0, 2);
                    // Find with searchAllChildren true looks at every level, so a placeholder made
                    // earlier by a 6-character code is found and filled in here.
                    if (pTreeView.Nodes.Find(pValue, true).Length > 0)
                    {
                        TreeNode pRootTreeNode = pTreeView.Nodes.Find(pValue, true)[0];
                        pRootTreeNode.Text = pText;
                        pRootTreeNode.Tag = pFeature;
                    }
                    else
                    {
                        // ContainsKey checks only the top level, which is where roots live.
                        if (pTreeView.Nodes.ContainsKey(rootCode))
                        {
                            TreeNode pRootTreeNode = pTreeView.Nodes.Find(rootCode, true)[0];
                            pRootTreeNode.Nodes.Add(pTreeNode);
                        }

                        else
                        {
                            // A placeholder root keeps its code as its text and has no Tag, until
                            // a 2-character row with the same code fills it in.
                            TreeNode pRootTreeNode = new TreeNode();
                            pRootTreeNode.Name = pValue.Substring(0, 2);
                            pRootTreeNode.Text = pRootTreeNode.Name;
                            pTreeView.Nodes.Add(pRootTreeNode);
                            pRootTreeNode.Nodes.Add(pTreeNode);

                        }
                    }
                }
                else if (pValue.Length == 6)
                {
                    // Example: "120305" goes under "1203", which goes under "12". Missing levels
                    // are created as placeholders that show their code.
                    string rootCode = pValue.Substring(0, 2);
                    string rootCode2 = pValue.Substring(0, 4);
                    // Neither the root nor the middle level exists yet, so both placeholders are
                    // created and chained before the root is added.
                    if (!pTreeView.Nodes.ContainsKey(rootCode))
                    {
                        TreeNode pRootTreeNode = new TreeNode();
                        pRootTreeNode.Name = rootCode;
                        pRootTreeNode.Text = rootCode;
                        TreeNode pRootTreeNode2 = new TreeNode();
                        pRootTreeNode2.Name = rootCode2;
                        pRootTreeNode2.Text = rootCode2;
                        pRootTreeNode2.Nodes.Add(pTreeNode);
                        pRootTreeNode.Nodes.Add(pRootTreeNode2);
                        pTreeView.Nodes.Add(pRootTreeNode);
                    }
                    else
                    {
                        // The root exists; a middle node is created under it only when no node
                        // with the 4-character code is found anywhere in the tree.
                        if (pTreeView.Nodes.Find(rootCode2, true).Length == 0)
                        {
                            TreeNode pRootTreeNode = pTreeView.Nodes.Find(rootCode, true)[0];
                            TreeNode pRootTreeNode2 = new TreeNode();
                            pRootTreeNode2.Name = rootCode2;
                            pRootTreeNode2.Text = rootCode2;
                            pRootTreeNode2.Nodes.Add(pTreeNode);
                            pRootTreeNode.Nodes.Add(pRootTreeNode2);
                        }
                        else
                        {
                            // The middle node already exists, either real or placeholder, so the
                            // feature's node is appended under it.
                            TreeNode pRootTreeNode2 = pTreeView.Nodes.Find(rootCode2, true)[0];
                            pRootTreeNode2.Nodes.Add(pTreeNode);
                        }
                    }
                }
                // Rows can come in any order, which is why every branch can create or fill
                // placeholders.
                pFeature = pFeatureCursor.NextFeature();
            }
            //释放资源
            ESRI.ArcGIS.ADF.ComReleaser.ReleaseCOMObject(pFeatureCursor);

        }

        /// <summary>
        /// 初始化图幅定位树控件
        /// </summary>
        /// <param name="pTreeView"></param>
        private void InitExtentIndexLocationTreeView(TreeView pTreeView)
        {
            // Uses the first layer definition of Definitions[3]; its field value becomes the text
            // of a flat list of nodes.
            QueryDefinition qDef = this.queryConfig.Definitions[3];
            QueryLayerDefinition qLayerDef = qDef.Defitions[0];
            string fieldName = qLayerDef.LayerFieldName;
            string layerName = qLayerDef.LayerName;
            ILayer pLayer = GetLayerByLayerName(layerName);
            if (pLayer == null)
                return;
            IGeoFeatureLayer pGeoFeatureLayer = pLayer as IGeoFeatureLayer;
            if (pGeoFeatureLayer == null)
            {
                return;
            }
            pTreeView.Tag = pGeoFeatureLayer;
            IFeatureClass pFeatureClass = pGeoFeatureLayer.FeatureClass;
            int index = pFeatureClass.FindField(fieldName);
            if (index == -1)
            {
                return;
            }

            IQueryFilter pQueryFilter = new QueryFilter();
            IFeatureCursor pFeatureCursor = pFeatureClass.Search(pQueryFilter, false);
            IFeature pFeature = pFeatureCursor.NextFeature();
            while (pFeature != null)
            {
                // Each feature becomes one top-level node with the trimmed field value as its text
                // and the feature as its Tag; equal values give separate nodes.
                string pValue = pFeature.get_Value(index).ToString();
                pValue = pValue.Trim();
                TreeNode pTreeNode = new TreeNode();
                pTreeNode.Text = pValue;
                pTreeNode.Tag = pFeature;
                pTreeView.Nodes.Add(pTreeNode);
                pFeature = pFeatureCursor.NextFeature();
            }
            //释放资源
            ESRI.ArcGIS.ADF.ComReleaser.ReleaseCOMObject(pFeatureCursor);

        }


        /// <summary>
        /// 用于测试
        /// </summary>
        private void TestFunction()
        {
            //得到当前地图的图层数目
            int pLayerCount = axMapControl.LayerCount;
            IFeatureLayer p = axMapControl.get_Layer(4) as IFeatureLayer;
        }

        /// <summary>
        /// 根据图层名称得到图层，层次可以不一样，但图层名称不能重复
        /// </summary>
        /// <param name="layerName"></param>
        /// <returns></returns>
        private ILayer GetLayerByLayerName(string layerName)
        {
            // Searches the map shown in the control; the first layer in drawing order whose name
            // matches exactly is returned, or null if none does.
            ILayer pLayer = null;
            IMap pMap = axMapControl.Map;
            pLayer = FindLayer(pMap, layerName);
            return pLayer;
        }

        private ILayer GetSdeLayerByLayerName(string layerName)
        {
            ILayer pPLayer = new FeatureLayerClass();
            IFeatureWorkspace pPFeatureWorkSpace = this.pWorkSpace as IFeatureWorkspace;

            IFeatureClass pFeatureClass = pPFeatureWorkSpace.OpenFeatureClass(layerName);
            return pFeatureClass as ILayer;

        }

        /// <summary>
        /// Depth-first over the top-level layers and into groups; it returns as soon as a match is
        /// found, so with duplicate names the earliest one wins.
        /// </summary>
        private ILayer FindLayer(IMap pMap, string layerName)
        {
            ILayer pLayer = null;



            for (int i = 0; i < pMap.LayerCount; i++)
            {
                ILayer pLayer2 = pMap.get_Layer(i);
                //图层组
                if (pLayer2 is IGroupLayer)
                {
                    // Group layers are searched recursively; a null result moves on to the next
                    // top-level layer.
                    pLayer = ListGroupLayer(pLayer2, layerName);
                    if (pLayer != null)
                    {
                        return pLayer;
                    }
                }
                else
                {
                    pLayer = CheckLayer(pLayer2, layerName);
                    if (pLayer != null)
                    {
                        return pLayer;
                    }
                }
            }
            return pLayer;
        }

        /// <summary>
        /// The lookup counterpart of the three-argument ListGroupLayer: it returns the first
        /// matching descendant or null, and deletes nothing.
        /// </summary>
        private ILayer ListGroupLayer(ILayer pLayer, string layerName)
        {
            ILayer tempLayer = null;
            IGroupLayer pGroupLayer = pLayer as IGroupLayer;
            // Every group searched is made visible as a side effect, including groups that hold no
            // match.
            pGroupLayer.Visible = true;

            ICompositeLayer pCompositeLayer = pLayer as ICompositeLayer;
            for (int i = 0; i < pCompositeLayer.Count; i++)
            {
                ILayer pLayer2 = pCompositeLayer.get_Layer(i);
                //图层组
                if (pLayer2 is IGroupLayer)
                {
                    tempLayer = ListGroupLayer(pLayer2, layerName);
                }
                else
                {
                    tempLayer = CheckLayer(pLayer2, layerName);
                }
                // The first match at any depth stops the scan of this group and is passed back up.
                if (tempLayer != null)
                {
                    return tempLayer;
                }
            }
            return tempLayer;
        }


        private ILayer CheckLayer(ILayer pLayer, string layerName)
        {
            // Plain string equality, so the comparison is case-sensitive and includes spaces.
            if (layerName == pLayer.Name)
            {
                return pLayer;
            }
            else
            {
                return null;
            }
        }

        //执行行政区划定位
        private void TownLocation()
        {
            // A placeholder node made for a code without a row of its own holds no feature.
            if (this.townLocationTreeView.SelectedNode != null && this.townLocationTreeView.SelectedNode.Tag != null)
            {
                // The tree's Tag was set to the layer by InitTownLocationTree; the selected node's
                // Tag is the feature to select and zoom to.
                IFeatureLayer pFeatureLayer = this.townLocationTreeView.Tag as IFeatureLayer;
                ZoomToSelectedFeature(pFeatureLayer, townLocationTreeView.SelectedNode.Tag as IFeature);
            }
        }

        //道路定位
        private void RoadLocation()
        {
            // Searches every layer in Definitions[1] for the text box value with a fuzzy match and
            // lists the results in the road tree.
            DoLocation(queryConfig.Definitions[1], this.roadLocationTextBox.Text, this.roadLocationTreeView);
        }
        //地点定位
        private void PointLocation()
        {
            // The same search over Definitions[2], using the place text box and tree.
            DoLocation(this.queryConfig.Definitions[2], this.pointLocationTextBox.Text, this.pointLocationTreeView);
        }
        //坐标定位
        private void XYLocation()
        {
            double x, y;
            // Both boxes must parse as doubles in the current culture; otherwise nothing happens
            // and no message is shown.
            if (double.TryParse(this.xYLocationXTextBox.Text, out x) && double.TryParse(this.xYLocationYTextBox.Text, out y))
            {
                IMarkerElement markerElement = new MarkerElementClass();

                ISimpleMarkerSymbol sms = new SimpleMarkerSymbolClass();
                sms.Style = esriSimpleMarkerStyle.esriSMSCircle; sms.Size = 12;
                sms.Color = HelpFunction.ChangeVsColorToEsriColor(System.Drawing.Color.Blue);

                markerElement.Symbol = sms;

                IPoint pPoint = new PointClass();
                pPoint.PutCoords(x, y);
                // Centring keeps the current scale and moves the view so that the point is in the
                // middle.
                this.axMapControl.CenterAt(pPoint);
                IElement pEle = markerElement as IElement;
                pEle.Geometry = pPoint;

                //绘制图形
                IGraphicsContainer pGraphicsContainer = axMapControl.Map as IGraphicsContainer;
                // The marker is added to the map's graphics container only for the time of the
                // blink below.
                pGraphicsContainer.AddElement(pEle, 0);

                //闪烁要素
                axMapControl.ActiveView.PartialRefresh(esriViewDrawPhase.esriViewGraphics, null, null);
                // PartialRefresh only invalidates the graphics phase; UpdateWindow forces the
                // paint to happen now, before the thread sleeps.
                axMapControl.ActiveView.ScreenDisplay.UpdateWindow();
                // Blocks the UI thread for 600 ms so the marker stays visible, then the element is
                // removed and the view is repainted the same way.
                System.Threading.Thread.Sleep(600);
                //删除元素
                pGraphicsContainer.DeleteElement(pEle);
                axMapControl.ActiveView.PartialRefresh(esriViewDrawPhase.esriViewGraphics, null, null);
                axMapControl.ActiveView.ScreenDisplay.UpdateWindow();
            }
        }
        //图幅定位
        private void ExtentIndexLocation()
        {
            // Unlike TownLocation, the selected node's Tag is not checked here; every node in this
            // tree is created with a feature.
            if (this.extentIndexLocationTreeView.SelectedNode != null)
            {
                IFeatureLayer pFeatureLayer = this.extentIndexLocationTreeView.Tag as IFeatureLayer;
                ZoomToSelectedFeature(pFeatureLayer, this.extentIndexLocationTreeView.SelectedNode.Tag as IFeature);
            }
        }
        private void DoLocation(QueryDefinition qDef, string fieldValue, TreeView pTreeView)
        {
            // An empty keyword shows a prompt and leaves the previous results in the tree.
            if (fieldValue == "")
            {
                MessageBox.Show("请输入所要查找的关键字！");
                return;
            }
            // Old results are cleared before the search, so the tree holds only the hits of this
            // query across all configured layers.
            pTreeView.Nodes.Clear();
            string pDefinitionName = qDef.Name;
            // Each layer definition is searched in turn, and layers that are missing or are not
            // feature layers are skipped silently.
            foreach (QueryLayerDefinition qLayerDef in qDef.Defitions)
            {

                string fieldName = qLayerDef.LayerFieldName;
                string layerName = qLayerDef.LayerName;
                ILayer pLayer = GetLayerByLayerName(layerName);
                if (pLayer == null)
                    continue;
                IGeoFeatureLayer pGeoFeatureLayer = pLayer as IGeoFeatureLayer;
                if (pGeoFeatureLayer == null)
                {
                    continue;
                }
                // Always a fuzzy search, so a value is matched anywhere within the field's text.
                LocatedByFieldValue(pGeoFeatureLayer, fieldName, fieldValue, true, pTreeView);
            }

        }

        /// <summary>
        /// 按字段的值进行查找 pTreeView 用于保存要查找的节点，用于树控件的定位
        /// </summary>
        /// <param name="pGeoLayer"></param>
        /// <param name="fieldName"></param>
        /// <param name="fieldValue"></param>
        /// <param name="isFuzzyQuery">是否为模糊查找</param>
        private bool LocatedByFieldValue(IGeoFeatureLayer pGeoLayer, string fieldName, string fieldValue, bool isFuzzyQuery, TreeView pTreeView)
        {
            // Builds a where clause on fieldName, adds one node per matching feature to pTreeView,
            // and returns false only for an empty value.
            IFeatureClass pFeatureClass = pGeoLayer.FeatureClass;
            IDataset pDataset = pFeatureClass as IDataset;
            IQueryFilter pQueryFilter = new QueryFilter();


            if (fieldValue == "")
            {
                MessageBox.Show("请输入所要查找的关键字！");
                return false;

            }
            // Single quotes are doubled so the value stays inside the SQL string literal: a'b
            // becomes a''b.
            string safeValue = fieldValue.Replace("'", "''");
            string where = "";
            //模糊查询
            if (isFuzzyQuery)
            {
                // Shapefile and remote database workspaces take % as the wildcard, while every
                // other workspace type gets *. Searching "main" on a shapefile gives: NAME like
                // '%main%'.
                if (pDataset.Workspace.Type == esriWorkspaceType.esriFileSystemWorkspace || pDataset.Workspace.Type == esriWorkspaceType.esriRemoteDatabaseWorkspace)
                {
                    where = fieldName + " like '%" + safeValue + "%'";
                }
                else
                {
                    where = fieldName + " like '*" + safeValue + "*'";
                }
            }
            else
            {
                where = fieldName + "='" + safeValue + "'";
            }
            pQueryFilter.WhereClause = where;
            IFeatureCursor pFeatureCursor = pFeatureClass.Search(pQueryFilter, false);
            IFeature pFeature = pFeatureCursor.NextFeature();


            // The same field supplies the node text; FindField returns -1 when the field is
            // missing, which get_Value does not accept.
            int index = pFeatureClass.Fields.FindField(fieldName);
            while (pFeature != null)
            {
                object o = pFeature.get_Value(index);
                //在树形结构中增加该结点的名称
                TreeNode pTreeNode = new TreeNode();
                pTreeNode.Text = o.ToString();
                pTreeNode.Tag = pFeature;
                // The node Name is "layerName&OID", which LocationTreeViewDoubleClick splits on
                // '&' to find the layer again, so layer names must not contain '&'.
                pTreeNode.Name = pGeoLayer.Name + "&" + pFeature.OID.ToString();
                pTreeView.Nodes.Add(pTreeNode);
                pFeature = pFeatureCursor.NextFeature();

            }
            //释放资源
            ESRI.ArcGIS.ADF.ComReleaser.ReleaseCOMObject(pFeatureCursor);
            return true;
        }

        /// <summary>
        /// 定位到所选要素
        /// </summary>
        /// <param name="pFeatureLayer"></param>
        /// <param name="pFeature"></param>
        private void ZoomToSelectedFeature(IFeatureLayer pFeatureLayer, IFeature pFeature)
        {
            // The selection phase is refreshed before and after the change, so the old selection
            // is erased and the new one drawn.
            this.axMapControl.ActiveView.PartialRefresh(esriViewDrawPhase.esriViewGeoSelection, null, null);

            //选择要素
            IFeatureSelection pFeatureSelection = pFeatureLayer as IFeatureSelection;
            // The layer's previous selection is cleared first, so exactly one feature ends up
            // selected on this layer.
            pFeatureSelection.Clear();
            ISelectionSet pSelectionSet = pFeatureSelection.SelectionSet;
            // Selection is by object id; the feature has to belong to this layer's feature class
            // for the id to mean the right feature.
            pSelectionSet.Add(pFeature.OID);


            IEnvelope pEnvlope = new Envelope() as IEnvelope;



            //如果是选中的要素是点要素，则视图中心移动到点所在的位置
            if (pFeature.Shape.GeometryType == esriGeometryType.esriGeometryMultipoint || pFeature.Shape.GeometryType == esriGeometryType.esriGeometryPoint)
            {
                // ShapeCopy leaves the feature's own geometry untouched; for a multipoint the cast
                // gives null and the fallback below is used.
                IPoint pPoint = pFeature.ShapeCopy as IPoint;
                // A multipoint is centred on the middle of its envelope.
                if (pPoint == null)
                {
                    pPoint = new PointClass();
                    // The centre of the extent: XMin 10, XMax 30, YMin 20, YMax 40 gives the point
                    // (20, 30).
                    pPoint.PutCoords((pFeature.Extent.XMin + pFeature.Extent.XMax) / 2, (pFeature.Extent.YMin + pFeature.Extent.YMax) / 2);
                }
                // Points are centred without zooming because a point has no area to zoom to.
                axMapControl.CenterAt(pPoint); ;

            }
            else //选中的要素是线或者面要素,把视图窗口定位到所选要素上即可
            {
                // Lines and polygons are zoomed to their envelope, so the scale changes to fit the
                // feature.
                pEnvlope = pFeature.Extent;
                this.axMapControl.Extent = pEnvlope;
            }
            this.axMapControl.ActiveView.PartialRefresh(esriViewDrawPhase.esriViewGeoSelection, null, null);
        }
        private void LocatedButton_Click(object sender, EventArgs e)
        {
            string tabName = "";
            // The first expanded panel decides the location mode; SetExpandoCollapse keeps at most
            // one open, so that is the open one.
            foreach (Expando pExpando in this.locationTaskPane.Expandos)
            {
                if (!pExpando.Collapsed)
                {
                    tabName = pExpando.Text;
                    break;
                }
            }

            // With every panel collapsed there is nothing to run.
            if (tabName == "")
                return;
            // These titles must equal the Text values set on the panels in InitializeComponent, or
            // no branch runs.
            if (tabName == "行政区划定位")
            {
                TownLocation();
            }
            else if (tabName == "道路定位")
            {
                RoadLocation();
            }
            else if (tabName == "地点定位")
            {
                PointLocation();
            }
            else if (tabName == "坐标点定位")
            {
                XYLocation();
            }
            else if (tabName == "图幅定位")
            {
                ExtentIndexLocation();
            }
        }

        private void roadLocationTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter)
                return;
            // Enter in either search box runs the action of the open panel, just like pressing the
            // Locate button.
            LocatedButton_Click(sender, e);
        }

        private void pointLocationTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter)
                return;
            LocatedButton_Click(sender, e);
        }
        #endregion

        #region 任务面板只能折叠一个面板的事件

        private void townLocationExpando_StateChanged(object sender, ExpandoEventArgs e)
        {
            // Each location panel's state change goes through SetExpandoCollapse, so opening one
            // closes the others.
            SetExpandoCollapse(this.locationTaskPane, this.townLocationExpando);
        }

        private void roadLocationExpando_StateChanged(object sender, ExpandoEventArgs e)
        {
            SetExpandoCollapse(this.locationTaskPane, this.roadLocationExpando);
        }

        private void pointLocationExpando_StateChanged(object sender, ExpandoEventArgs e)
        {
            SetExpandoCollapse(this.locationTaskPane, this.pointLocationExpando);
        }

        private void xYLocationExpando_StateChanged(object sender, ExpandoEventArgs e)
        {
            SetExpandoCollapse(this.locationTaskPane, this.xYLocationExpando);
        }

        private void extentIndexLocationExpando_StateChanged(object sender, ExpandoEventArgs e)
        {
            SetExpandoCollapse(this.locationTaskPane, this.extentIndexLocationExpando);
        }



        private void SetExpandoCollapse(TaskPane pTaskPane, Expando pExpando)
        {
            // Acts only when the panel has just been opened; collapsing a panel changes nothing
            // else.
            if (!pExpando.Collapsed)
            {
                pTaskPane.CollapseAllButOne(pExpando);
            }
        }


        //双击定位到空间位置

        private void LocationTreeViewDoubleClick(TreeView pTreeView)
        {
            if (pTreeView.SelectedNode != null)
            {
                // The node name is "layerName&OID" as built in LocatedByFieldValue, so the part
                // before the first '&' is the layer name.
                string pOid = pTreeView.SelectedNode.Name;
                string layerName = pOid.Split('&')[0];
                IFeatureLayer pFeatureLayer = GetLayerByLayerName(layerName) as IFeatureLayer;
                this.ZoomToSelectedFeature(pFeatureLayer, pTreeView.SelectedNode.Tag as IFeature);
            }
        }

        private void roadLocationTreeView_DoubleClick(object sender, EventArgs e)
        {
            LocationTreeViewDoubleClick(this.roadLocationTreeView);

        }


        private void pointLocationTreeView_DoubleClick(object sender, EventArgs e)
        {
            LocationTreeViewDoubleClick(this.pointLocationTreeView);
        }

        private void townLocationTreeView_DoubleClick(object sender, EventArgs e)
        {
            // Double-click uses the same path as the Locate button, including its check for
            // placeholder nodes without a feature.
            TownLocation();
        }

        private void extentIndexLocationTreeView_DoubleClick(object sender, EventArgs e)
        {
            ExtentIndexLocation();
        }
        #endregion

        #region 设置农转用属性查询部分

        /// <summary>
        /// 设置查询页面
        /// </summary>
        private void SetSearchTabPageControls()
        {
            // Built lazily on the first selection of the search tab, and only once.
            if (this.hasSetSearchTabPageControls)
                return;
            InitSearchTabPageControls();
            this.hasSetSearchTabPageControls = true;
        }

        /// <summary>
        /// 添加面板控件
        /// </summary>
        private void InitSearchTabPageControls()
        {
            // search.xml is read from the application's startup folder.
            string searchXmlPath = Application.StartupPath + "\\search.xml";

            // Creates six panels, stacked 30 px apart from y = 3, and each one reads the same
            // search.xml into its own inner panel.
            for (int i = 0; i < 6; i++)
            {
                Expando pExpando = new Expando();
                this.searchTaskPane.Controls.Add(pExpando);
                pExpando.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
                pExpando.Location = new System.Drawing.Point(3, i * 30 + 3);
                pExpando.Width = this.searchTaskPane.Width - 6;
                pExpando.Collapsed = true;
                // The panels start collapsed and open to 300 px; their state changes go through
                // searchExpando_StateChanged so only one stays open.
                pExpando.ExpandedHeight = 300;
                pExpando.StateChanged += new ExpandoEventHandler(searchExpando_StateChanged);
                Panel pPanel = new Panel();
                pPanel.Dock = DockStyle.Fill;
                pPanel.AutoScroll = true;
                pPanel.Font = new System.Drawing.Font("宋体", 9);
                // The inner panel is the panel's first control, which searchButton_Click reads
                // back as Controls[0] to find the layers and inputs.
                pExpando.Controls.Add(pPanel);
                string pSearchName;
                // Fills the inner panel with the labels and inputs, stores the layer list in its
                // Tag, and returns the title used for the panel.
                ReadSearchXmlCreateSeachControls(searchXmlPath, pPanel, out pSearchName);
                pExpando.Text = pSearchName;
            }

            Button btn = new Button();
            // One search button is placed 30 px above the bottom of the tab page and anchored to
            // the bottom, so it stays there when the page grows.
            btn.Location = new System.Drawing.Point(70, this.searchTabPage.Height - 30);
            btn.Width = 100;
            btn.Text = "查询";

            btn.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
            // The button runs the search of whichever panel is open.
            btn.Click += new EventHandler(searchButton_Click);

            this.searchTabPage.Controls.Add(btn);
            

        }

        /// <summary>
        /// 根据searchXml文件初始化查询界面
        /// </summary>
        /// <param name="searchXmlPath">searchXml文件的路径</param>
        /// <param name="searchForm">与该xml绑定的form，实际在该form上放置控件</param>
        private void ReadSearchXmlCreateSeachControls(string searchXmlPath, Form searchForm)
        {
            // Builds a fixed-size dialog from search.xml, with the root Name as the title and one
            // control group per field element.
            searchForm.FormBorderStyle = FormBorderStyle.FixedDialog;
            searchForm.MinimizeBox = false;
            searchForm.MaximizeBox = false;
            //读取xml文档
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(searchXmlPath);
            //得到根节点
            XmlElement xmlElem = xmlDoc.DocumentElement;
            //获得form的Text
            string title = xmlElem.GetAttribute("Name");
            //设置form标题
            searchForm.Text = title;
            //获得数据源的节点
            XmlNode xmlNodeDataSource = xmlElem.SelectSingleNode("/Template/DataSource/Layers");

            // Every field of every layer under /Template/DataSource/Layers gets controls; the
            // layer attributes are read but not used for layout.
            foreach (XmlNode xmlNodeLayer in xmlNodeDataSource.ChildNodes)
            {
                XmlElement xmlElemLayer = (XmlElement)xmlNodeLayer;
                string layerAlias = xmlElemLayer.GetAttribute("AliasName");
                string layerName = xmlElemLayer.GetAttribute("Name");
                foreach (XmlNode xmlNodeField in xmlElemLayer.ChildNodes)
                {
                    XmlElement xmlElemField = (XmlElement)xmlNodeField;
                    string aliasName = xmlElemField.GetAttribute("AliasName");
                    string fieldName = xmlElemField.GetAttribute("Name");
                    string fieldType = xmlElemField.GetAttribute("FieldType");
                    string controlLength = xmlElemField.GetAttribute("ControlLength");
                    string operation = xmlElemField.GetAttribute("Operation");
                    string controlType = xmlElemField.GetAttribute("ControlType");
                    // ControlLength must be an integer string, because Convert.ToInt32 throws on
                    // anything else, including an empty attribute.
                    CreateSeachControl(searchForm, aliasName, controlType, Convert.ToInt32(controlLength), operation);
                }
            }

            //为form增加查询和关闭按钮

            int height = (searchForm.Controls.Count / 4 + 1) * 42 + 21 + 42;
            // The buttons go 42 px below the top of the last control added. The height is (count/4
            // + 1) * 42 + 63; with 8 controls that is 3 * 42 + 63 = 189.
            int lastControlTop = searchForm.Controls[searchForm.Controls.Count - 1].Location.Y + 42;
            Button searchBtn = new Button(); searchBtn.Location = new System.Drawing.Point(300, lastControlTop); searchBtn.Width = 49; searchBtn.Text = "查询";
            Button cancleBtn = new Button(); cancleBtn.Width = 49; cancleBtn.Location = new System.Drawing.Point(351, lastControlTop); cancleBtn.Text = "退出";
            searchForm.Controls.Add(searchBtn);
            searchForm.Controls.Add(cancleBtn);
            searchForm.StartPosition = FormStartPosition.CenterScreen;
            searchForm.Width = 450;
            searchForm.Height = height;

        }


        /// <summary>
        /// 创建查询控件
        /// </summary>
        /// <param name="searchForm">放置控件的form</param>
        /// <param name="labelText">控件前的文本</param>
        /// <param name="controlType">用什么控件</param>
        /// <param name="controlLength">控件的长度</param>
        /// <param name="operation">查询方式，Between为区间查询</param>
        private void CreateSeachControl(Form searchForm, string labelText, string controlType, int controlLength, string operation)
        {
            // Four controls per 42 px row: rowIndex = (count/4 + 1) * 42 - 21, so a form holding 0
            // controls puts the next row at y = 21, and one holding 4 at y = 63.
            int controlCount = searchForm.Controls.Count;
            int rowCount = controlCount / 4;

            int remainder = controlCount % 4;
            int rowIndex = (rowCount + 1) * 42 - 21;
            int controlLeftPos = 0;
            // The column follows count % 4: remainder 2 places the control at x = 300, and every
            // other remainder at x = 100.
            switch (remainder)
            {
                case 0:
                    controlLeftPos = 100;
                    break;
                case 1:
                    controlLeftPos = 100;
                    break;
                case 2:
                    controlLeftPos = 300;
                    break;
                case 3:
                    controlLeftPos = 100;
                    break;
            }

            switch (controlType)
            {
                case "DatePick":
                    if (operation == "Between")
                    {
                        // A date range in the right column moves down a row, because it needs both
                        // columns for its start and end pickers.
                        if (remainder == 2)
                        {
                            rowIndex += 42;
                        }
                        Label labelStart = new Label();
                        labelStart.AutoSize = true;
                        labelStart.Text = labelText;
                        labelStart.Size = labelStart.PreferredSize;
                        // The label is right-aligned 10 px left of the x = 100 column and sits 6
                        // px lower to line up with the picker text.
                        labelStart.Location = new System.Drawing.Point(100 - labelStart.Size.Width - 10, (rowIndex + 6));
                        Label labelEnd = new Label();
                        labelEnd.AutoSize = true;
                        labelEnd.Text = "至";
                        labelEnd.Size = labelEnd.PreferredSize;
                        // "至" labels the end picker in the x = 300 column.
                        labelEnd.Location = new System.Drawing.Point(300 - labelEnd.Size.Width - 10, (rowIndex + 6));
                        DateTimePicker dateTimePickerStart = new DateTimePicker();
                        dateTimePickerStart.Width = controlLength;
                        dateTimePickerStart.Location = new System.Drawing.Point(100, rowIndex);
                        DateTimePicker dateTimePickerEnd = new DateTimePicker();
                        dateTimePickerEnd.Width = controlLength;
                        dateTimePickerEnd.Location = new System.Drawing.Point(300, rowIndex);
                        searchForm.Controls.Add(labelStart);
                        searchForm.Controls.Add(labelEnd);
                        searchForm.Controls.Add(dateTimePickerStart);
                        searchForm.Controls.Add(dateTimePickerEnd);
                    }
                    else
                    {

                    }
                    break;
                // The text box is placed in the column chosen above, with its label right-aligned
                // 10 px to its left.
                case "TextBox":
                    if (operation == "Between")
                    {
                        Label label = new Label();
                        label.AutoSize = true;
                        label.Text = labelText;
                        label.Size = label.PreferredSize;
                        label.Location = new System.Drawing.Point(controlLeftPos - label.Size.Width - 10, (rowIndex + 6));
                        TextBox textBox = new TextBox();
                        textBox.Location = new System.Drawing.Point();
                        textBox.Width = controlLength;
                        textBox.Location = new System.Drawing.Point(controlLeftPos, rowIndex);
                        searchForm.Controls.Add(label);
                        searchForm.Controls.Add(textBox);

                        Label label2 = new Label();
                        label2.AutoSize = true;
                        label2.Text = labelText;
                        label2.Size = label2.PreferredSize;
                        label2.Location = new System.Drawing.Point(controlLeftPos - label2.Size.Width - 10, (rowIndex + 6));
                        TextBox textBox2 = new TextBox();
                        textBox2.Location = new System.Drawing.Point();
                        textBox2.Width = controlLength;
                        textBox2.Location = new System.Drawing.Point(controlLeftPos, rowIndex);
                        searchForm.Controls.Add(label2);
                        searchForm.Controls.Add(textBox2);
                    }
                    else
                    {
                        Label label = new Label();
                        label.AutoSize = true;
                        label.Text = labelText;
                        label.Size = label.PreferredSize;
                        label.Location = new System.Drawing.Point(controlLeftPos - label.Size.Width - 10, (rowIndex + 6));
                        TextBox textBox = new TextBox();
                        textBox.Location = new System.Drawing.Point();
                        textBox.Width = controlLength;
                        textBox.Location = new System.Drawing.Point(controlLeftPos, rowIndex);
                        searchForm.Controls.Add(label);
                        searchForm.Controls.Add(textBox);
                    }
                    break;
                default:
                    break;
            }
        }




        /// <summary>
        /// 根据searchXml文件初始化查询界面
        /// </summary>
        /// <param name="searchXmlPath">searchXml文件的路径</param>
        /// <param name="pTabPage">与该xml绑定的页面，实际在该页面上放置控件</param>
        private void ReadSearchXmlCreateSeachControls(string searchXmlPath, TabPage pTabPage)
        {
            // Runs only once per control instance; later calls return at once, even with a
            // different page.
            if (this.hasReadSearchXmlCreateSeachControls)
                return;
            //读取xml文档
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(searchXmlPath);
            //得到根节点
            XmlElement xmlElem = xmlDoc.DocumentElement;
            //获得页面的Text
            string title = xmlElem.GetAttribute("Name");
            //设置页面标题
            pTabPage.Text = title;
            //获得数据源的节点
            XmlNode xmlNodeDataSource = xmlElem.SelectSingleNode("/Template/DataSource/Layers");

            foreach (XmlNode xmlNodeLayer in xmlNodeDataSource.ChildNodes)
            {
                XmlElement xmlElemLayer = (XmlElement)xmlNodeLayer;
                string layerAlias = xmlElemLayer.GetAttribute("AliasName");
                string layerName = xmlElemLayer.GetAttribute("Name");
                foreach (XmlNode xmlNodeField in xmlElemLayer.ChildNodes)
                {
                    XmlElement xmlElemField = (XmlElement)xmlNodeField;
                    string aliasName = xmlElemField.GetAttribute("AliasName");
                    string fieldName = xmlElemField.GetAttribute("Name");
                    string fieldType = xmlElemField.GetAttribute("FieldType");
                    string controlLength = xmlElemField.GetAttribute("ControlLength");
                    string operation = xmlElemField.GetAttribute("Operation");
                    string controlType = xmlElemField.GetAttribute("ControlType");
                    // The TabPage layout below places two controls per 30 px row.
                    CreateSeachControl(pTabPage, aliasName, controlType, Convert.ToInt32(controlLength), operation);
                }
            }

            //为页面增加查询按钮

            Button searchBtn = new Button();
            // The search button sits 30 px above the page bottom, anchored to the bottom.
            searchBtn.Location = new System.Drawing.Point(100, pTabPage.Height - 30);
            searchBtn.Width = 100;
            searchBtn.Text = "查询";
            searchBtn.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
            pTabPage.Controls.Add(searchBtn);
            this.hasReadSearchXmlCreateSeachControls = true;
        }


        /// <summary>
        /// 创建查询控件
        /// </summary>
        /// <param name="pTabPage">放置控件的页面</param>
        /// <param name="labelText">控件前的文本</param>
        /// <param name="controlType">用什么控件</param>
        /// <param name="controlLength">控件的长度</param>
        /// <param name="operation">查询方式，Between为区间查询</param>
        private void CreateSeachControl(TabPage pTabPage, string labelText, string controlType, int controlLength, string operation)
        {
            // Two controls per 30 px row: rowIndex = (count/2 + 1) * 30 - 21, so an empty page
            // puts the first row at y = 9.
            int controlCount = pTabPage.Controls.Count;
            int rowCount = controlCount / 2;

            int remainder = controlCount % 2;
            int rowIndex = (rowCount + 1) * 30 - 21;
            int controlLeftPos = 100;

            switch (controlType)
            {
                case "DatePick":
                    if (operation == "Between")
                    {

                        Label labelStart = new Label();
                        labelStart.AutoSize = true;
                        labelStart.Text = labelText;
                        labelStart.Size = labelStart.PreferredSize;
                        labelStart.Location = new System.Drawing.Point(controlLeftPos - labelStart.Size.Width - 10, (rowIndex + 6));
                        Label labelEnd = new Label();
                        labelEnd.AutoSize = true;
                        labelEnd.Text = "至";
                        labelEnd.Size = labelEnd.PreferredSize;
                        // For a range, the "至" label and the end picker go one row (30 px) below
                        // the start.
                        labelEnd.Location = new System.Drawing.Point(controlLeftPos - labelEnd.Size.Width - 10, (rowIndex + 6 + 30));
                        DateTimePicker dateTimePickerStart = new DateTimePicker();
                        dateTimePickerStart.Width = controlLength;
                        dateTimePickerStart.Location = new System.Drawing.Point(controlLeftPos, rowIndex);
                        DateTimePicker dateTimePickerEnd = new DateTimePicker();
                        dateTimePickerEnd.Width = controlLength;
                        dateTimePickerEnd.Location = new System.Drawing.Point(controlLeftPos, rowIndex + 30);
                        pTabPage.Controls.Add(labelStart);
                        pTabPage.Controls.Add(labelEnd);
                        pTabPage.Controls.Add(dateTimePickerStart);
                        pTabPage.Controls.Add(dateTimePickerEnd);
                    }
                    else
                    {
                        Label label = new Label();
                        label.AutoSize = true;
                        label.Text = labelText;
                        label.Size = label.PreferredSize;
                        label.Location = new System.Drawing.Point(controlLeftPos - label.Size.Width - 10, (rowIndex + 6));
                        DateTimePicker dateTimePicker = new DateTimePicker();
                        dateTimePicker.Width = controlLength;
                        dateTimePicker.Location = new System.Drawing.Point(controlLeftPos, rowIndex);
                        pTabPage.Controls.Add(label);
                        pTabPage.Controls.Add(dateTimePicker);
                    }
                    break;
                case "TextBox":
                    if (operation == "Between")
                    {
                        Label label = new Label();
                        label.AutoSize = true;
                        label.Text = labelText;
                        label.Size = label.PreferredSize;
                        label.Location = new System.Drawing.Point(controlLeftPos - label.Size.Width - 10, (rowIndex + 6));
                        TextBox textBox = new TextBox();
                        textBox.Location = new System.Drawing.Point();
                        textBox.Width = controlLength;
                        textBox.Location = new System.Drawing.Point(controlLeftPos, rowIndex);
                        pTabPage.Controls.Add(label);
                        pTabPage.Controls.Add(textBox);

                        Label label2 = new Label();
                        label2.AutoSize = true;
                        label2.Text = "至";
                        label2.Size = label2.PreferredSize;
                        label2.Location = new System.Drawing.Point(controlLeftPos - label2.Size.Width - 10, (rowIndex + 6 + 30));
                        TextBox textBox2 = new TextBox();
                        textBox2.Location = new System.Drawing.Point();
                        textBox2.Width = controlLength;
                        textBox2.Location = new System.Drawing.Point(controlLeftPos, rowIndex + 30);
                        pTabPage.Controls.Add(label2);
                        pTabPage.Controls.Add(textBox2);

                    }
                    else
                    {
                        Label label = new Label();
                        label.AutoSize = true;
                        label.Text = labelText;
                        label.Size = label.PreferredSize;
                        label.Location = new System.Drawing.Point(controlLeftPos - label.Size.Width - 10, (rowIndex + 6));
                        TextBox textBox = new TextBox();
                        textBox.Location = new System.Drawing.Point();
                        textBox.Width = controlLength;
                        textBox.Location = new System.Drawing.Point(controlLeftPos, rowIndex);
                        pTabPage.Controls.Add(label);
                        pTabPage.Controls.Add(textBox);

                    }
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// 根据searchXml文件在指定的容器控件中创建查询控件，并把查询图层保存到容器控件的Tag中
        /// </summary>
        /// <param name="searchXmlPath">searchXml文件的路径</param>
        /// <param name="pControl">放置控件的容器</param>
        /// <param name="searchName">查询的名称</param>
        private void ReadSearchXmlCreateSeachControls(string searchXmlPath, Control pControl, out string searchName)
        {

            //读取xml文档
            XmlDocument xmlDoc = new XmlDocument();
            // Reads the same file for each call; the root Name attribute becomes the panel title
            // returned through searchName.
            xmlDoc.Load(searchXmlPath);
            //得到根节点
            XmlElement xmlElem = xmlDoc.DocumentElement;
            //获得查询的名称
            searchName = xmlElem.GetAttribute("Name");

            //获得数据源的节点
            XmlNode xmlNodeDataSource = xmlElem.SelectSingleNode("/Template/DataSource/Layers");
            // Collects the map layer of each layer element in document order; DoSearch uses only
            // the first entry.
            List<ILayer> pLayers = new List<ILayer>();
            foreach (XmlNode xmlNodeLayer in xmlNodeDataSource.ChildNodes)
            {
                XmlElement xmlElemLayer = (XmlElement)xmlNodeLayer;
                string layerAlias = xmlElemLayer.GetAttribute("AliasName");
                string layerName = xmlElemLayer.GetAttribute("Name");
                // The map layer is looked up by the element's AliasName, not its Name, so
                // AliasName must equal the layer name in the map.
                ILayer pLayer = GetLayerByLayerName(layerAlias);
                // A layer that is not found is still added as null; DoSearch then fails its cast
                // and returns without searching.
                pLayers.Add(pLayer);
                foreach (XmlNode xmlNodeField in xmlElemLayer.ChildNodes)
                {
                    XmlElement xmlElemField = (XmlElement)xmlNodeField;
                    string aliasName = xmlElemField.GetAttribute("AliasName");
                    // This overload reads the field from the FieldName attribute, while the Form
                    // and TabPage overloads read Name.
                    string fieldName = xmlElemField.GetAttribute("FieldName");
                    string fieldType = xmlElemField.GetAttribute("FieldType");
                    string controlLength = xmlElemField.GetAttribute("ControlLength");
                    string operation = xmlElemField.GetAttribute("Operation");
                    string controlType = xmlElemField.GetAttribute("ControlType");
                    string controlID = xmlElemField.GetAttribute("ControlID");
                    // Only FieldName, Operation and FieldType are filled; GetSearchFeatureCursor
                    // reads exactly these three.
                    SearchInfo pSearchInfo = new SearchInfo();

                    pSearchInfo.FieldName = fieldName;
                    pSearchInfo.Operation = operation;
                    pSearchInfo.FieldType = fieldType;
                    CreateSeachControl(pControl, aliasName, controlType, controlID, Convert.ToInt32(controlLength), operation, pSearchInfo);
                }
            }

            // Stored on the container so searchButton_Click can tell a built panel from an empty
            // one and DoSearch can find the layer.
            pControl.Tag = pLayers;

        }

        /// <summary>
        /// 创建查询控件，并把查询信息保存到控件的Tag中
        /// </summary>
        /// <param name="pControl">放置控件的容器</param>
        /// <param name="labelText">控件前的文本</param>
        /// <param name="controlType">用什么控件</param>
        /// <param name="controlID">控件名称，区间查询时以逗号分隔两个名称</param>
        /// <param name="controlLength">控件的长度</param>
        /// <param name="operation">查询方式，Between为区间查询</param>
        /// <param name="pSearchInfo">查询信息</param>
        private void CreateSeachControl(Control pControl, string labelText, string controlType, string controlID, int controlLength, string operation, object pSearchInfo)
        {
            // Two controls per 30 px row: with 0 controls the next row is y = 9, with 2 it is y =
            // 39, and a range of 4 controls starting at 9 ends with its second input at 39.
            int controlCount = pControl.Controls.Count;
            int rowCount = controlCount / 2;

            int remainder = controlCount % 2;
            int rowIndex = (rowCount + 1) * 30 - 21;
            int controlLeftPos = 70;

            switch (controlType)
            {
                case "DatePick":
                    if (operation == "Between")
                    {
                        // For a range, ControlID holds two names separated by a comma, such as
                        // "a,b". Without a comma, index [1] does not exist and an exception is
                        // thrown.
                        string startName = controlID.Split(',')[0];
                        string endName = controlID.Split(',')[1];
                        Label labelStart = new Label();
                        labelStart.AutoSize = true;
                        labelStart.Text = labelText;
                        labelStart.Size = labelStart.PreferredSize;
                        labelStart.Location = new System.Drawing.Point(controlLeftPos - labelStart.Size.Width - 10, (rowIndex + 6));
                        Label labelEnd = new Label();
                        labelEnd.AutoSize = true;
                        labelEnd.Text = "至";
                        labelEnd.Size = labelEnd.PreferredSize;
                        labelEnd.Location = new System.Drawing.Point(controlLeftPos - labelEnd.Size.Width - 10, (rowIndex + 6 + 30));
                        DateTimePicker dateTimePickerStart = new DateTimePicker();
                        dateTimePickerStart.Name = startName;
                        dateTimePickerStart.Width = controlLength;
                        dateTimePickerStart.Location = new System.Drawing.Point(controlLeftPos, rowIndex);
                        // Both inputs of a range share one SearchInfo, and GetSearchFeatureCursor
                        // reads it from the start control.
                        dateTimePickerStart.Tag = pSearchInfo;
                        DateTimePicker dateTimePickerEnd = new DateTimePicker();
                        dateTimePickerEnd.Name = endName;
                        dateTimePickerEnd.Width = controlLength;
                        dateTimePickerEnd.Location = new System.Drawing.Point(controlLeftPos, rowIndex + 30);
                        dateTimePickerEnd.Tag = pSearchInfo;
                        // The add order is label, start, label, end; GetSearchFeatureCursor relies
                        // on the end input sitting two positions after the start.
                        pControl.Controls.Add(labelStart);
                        pControl.Controls.Add(dateTimePickerStart);
                        pControl.Controls.Add(labelEnd);
                        pControl.Controls.Add(dateTimePickerEnd);
                    }
                    else
                    {
                        Label label = new Label();
                        label.AutoSize = true;
                        label.Text = labelText;
                        label.Size = label.PreferredSize;
                        label.Location = new System.Drawing.Point(controlLeftPos - label.Size.Width - 10, (rowIndex + 6));
                        DateTimePicker dateTimePicker = new DateTimePicker();
                        dateTimePicker.Name = controlID;
                        dateTimePicker.Width = controlLength;
                        dateTimePicker.Location = new System.Drawing.Point(controlLeftPos, rowIndex);
                        dateTimePicker.Tag = pSearchInfo;
                        pControl.Controls.Add(label);
                        pControl.Controls.Add(dateTimePicker);
                    }
                    break;
                case "TextBox":
                    if (operation == "Between")
                    {
                        string startName = controlID.Split(',')[0];
                        string endName = controlID.Split(',')[1];
                        Label label = new Label();
                        label.AutoSize = true;
                        label.Text = labelText;
                        label.Size = label.PreferredSize;
                        label.Location = new System.Drawing.Point(controlLeftPos - label.Size.Width - 10, (rowIndex + 6));
                        TextBox textBox = new TextBox();
                        textBox.Name = startName;
                        textBox.Location = new System.Drawing.Point();
                        textBox.Width = controlLength;
                        textBox.Location = new System.Drawing.Point(controlLeftPos, rowIndex);
                        textBox.Tag = pSearchInfo;
                        // The same label, input, label, input order as the date range, which keeps
                        // the +2 step in GetSearchFeatureCursor correct for text ranges.
                        pControl.Controls.Add(label);
                        pControl.Controls.Add(textBox);

                        Label label2 = new Label();
                        label2.AutoSize = true;
                        label2.Text = "至";
                        label2.Size = label2.PreferredSize;
                        label2.Location = new System.Drawing.Point(controlLeftPos - label2.Size.Width - 10, (rowIndex + 6 + 30));
                        TextBox textBox2 = new TextBox();
                        textBox2.Name = endName;
                        textBox2.Location = new System.Drawing.Point();
                        textBox2.Width = controlLength;
                        textBox2.Location = new System.Drawing.Point(controlLeftPos, rowIndex + 30);
                        textBox2.Tag = pSearchInfo;
                        pControl.Controls.Add(label2);
                        pControl.Controls.Add(textBox2);
                    }
                    else
                    {
                        Label label = new Label();
                        label.AutoSize = true;
                        label.Text = labelText;
                        label.Size = label.PreferredSize;
                        label.Location = new System.Drawing.Point(controlLeftPos - label.Size.Width - 10, (rowIndex + 6));
                        TextBox textBox = new TextBox();
                        textBox.Name = controlID;
                        textBox.Location = new System.Drawing.Point();
                        textBox.Width = controlLength;
                        textBox.Location = new System.Drawing.Point(controlLeftPos, rowIndex);
                        textBox.Tag = pSearchInfo;
                        pControl.Controls.Add(label);
                        pControl.Controls.Add(textBox);
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Per-field search settings, carried in the Tag of each input control. Every value is kept
        /// as the raw attribute string.
        /// </summary>
        private class SearchInfo
        {

            // <field AliasName="地类图斑编号" Name="TBBH" ID="FIELD_079" Type="AttributeField" FieldType="TEXT" IsGroup="false" IsOrder="false" IsShowReport="true" StatType="COUNT" IsSearch="true" ControlLength="100" DataSource="" Operation="Between" ControlType="TextBox" ControlID="TextBox_008" IsResult="true" ColumnWidth="115" IsColumnVisible="true" />
            private string aliasName;
            private string fieldName;
            private string iD;
            private string type;
            private string fieldType;
            private string isGroup;
            private string isOrder;
            private string isShowReport;
            private string statType;
            private string isSearch;
            private string controlLength;
            private string dataSource;
            private string operation;
            private string controlType;
            private string controlID;
            private string isResult;
            private string columnWidth;
            private string clientSideTemplateID;
            private string isColumnVisible;

            //名称
            public string AliasName
            {
                get
                {
                    return aliasName;
                }
                set
                {
                    aliasName = value;
                }
            }
            public string FieldName
            {
                get
                {
                    return fieldName;
                }
                set
                {
                    fieldName = value;
                }
            }
            public string ID
            {
                get
                {
                    return iD;
                }
                set
                {
                    iD = value;
                }
            }
            public string Type
            {
                get
                {
                    return type;
                }
                set
                {
                    type = value;
                }
            }
            public string FieldType
            {
                get
                {
                    return fieldType;
                }
                set
                {
                    fieldType = value;
                }
            }
            public string IsGroup
            {
                get
                {
                    return isGroup;
                }
                set
                {
                    isGroup = value;
                }
            }
            public string IsOrder
            {
                get
                {
                    return isOrder;
                }
                set
                {
                    isOrder = value;
                }
            }
            public string IsShowReport
            {
                get
                {
                    return isShowReport;
                }
                set
                {
                    isShowReport = value;
                }
            }
            public string StatType
            {
                get
                {
                    return statType;
                }
                set
                {
                    statType = value;
                }
            }
            public string IsSearch
            {
                get
                {
                    return isSearch;
                }
                set
                {
                    isSearch = value;
                }
            }
            public string ControlLength
            {
                get
                {
                    return controlLength;
                }
                set
                {
                    controlLength = value;
                }
            }
            public string DataSource
            {
                get
                {
                    return dataSource;
                }
                set
                {
                    dataSource = value;
                }
            }
            public string Operation
            {
                get
                {
                    return operation;
                }
                set
                {
                    operation = value;
                }
            }
            public string ControlType
            {
                get
                {
                    return controlType;
                }
                set
                {
                    controlType = value;
                }
            }
            public string ControlID
            {
                get
                {
                    return controlID;
                }
                set
                {
                    controlID = value;
                }
            }
            public string IsResult
            {
                get
                {
                    return isResult;
                }
                set
                {
                    isResult = value;
                }
            }
            public string ColumnWidth
            {
                get
                {
                    return columnWidth;
                }
                set
                {
                    columnWidth = value;
                }
            }
            public string ClientSideTemplateID
            {
                get
                {
                    return clientSideTemplateID;
                }
                set
                {
                    clientSideTemplateID = value;
                }
            }
            public string IsColumnVisible
            {
                get
                {
                    return isColumnVisible;
                }
                set
                {
                    isColumnVisible = value;
                }
            }
        }



        private void searchExpando_StateChanged(object sender, ExpandoEventArgs e)
        {
            // The panel that raised the event is passed in, so opening one search panel collapses
            // the rest.
            SetExpandoCollapse(this.searchTaskPane, sender as Expando);
        }

        private void searchButton_Click(object sender, EventArgs e)
        {
            Expando pExpando = null;
            // Stops at the first expanded panel.
            for (int i = 0; i < searchTaskPane.Expandos.Count; i++)
            {
                pExpando = this.searchTaskPane.Expandos[i];
                if (!pExpando.Collapsed)
                {
                    break;
                }
            }
            // Controls[0] is the inner panel created in InitSearchTabPageControls; a null Tag
            // means no search controls were built into it.
            if (!(pExpando != null && pExpando.Controls[0].Tag != null))
                return;
            DoSearch(pExpando.Controls[0]);
        }

        private void DoSearch(Control pParentControl)
        {
            // Builds a result table from the first layer of the panel's layer list and shows it in
            // a non-modal window.
            List<ILayer> pLayers = pParentControl.Tag as List<ILayer>;
            // Only the first configured layer is searched; a missing layer arrives as null and
            // ends the search here.
            IGeoFeatureLayer pGeoLayer = pLayers[0] as IGeoFeatureLayer;
            if (pGeoLayer == null)
                return;
            IFeatureCursor pFeatureCursor = GetSearchFeatureCursor(pParentControl, pGeoLayer);
            if (pFeatureCursor == null)
            {
                return;
            }
            // The first feature is read before the loop so that its fields can define the columns.
            IFeature pFeature = pFeatureCursor.NextFeature();
            FrmSearchResult pFrmSearchResult = new FrmSearchResult();
            pFrmSearchResult.GeoLayer = pGeoLayer;
            pFrmSearchResult.MapControl = axMapControl;
            // With no matching features no columns are set, and the result window opens with an
            // empty table.
            if (pFeature != null)
            {
                //创建列
                ColumnModel pColumnModel = new ColumnModel();
                IFields fs = pFeature.Fields;
                for (int i = 0; i < fs.FieldCount; i++)
                {
                    IField pField = fs.get_Field(i);
                    esriFieldType pType = pField.Type;
                    Column pColumn = null;
                    // Numeric and OID fields use number columns, dates use date columns and
                    // strings and GUIDs use text columns. Blob, geometry, raster and XML fields are
                    // left out of the table.
                    if (pType == esriFieldType.esriFieldTypeDouble ||
                         pType == esriFieldType.esriFieldTypeInteger ||
                         pType == esriFieldType.esriFieldTypeSingle ||
                         pType == esriFieldType.esriFieldTypeSmallInteger ||
                         pType == esriFieldType.esriFieldTypeOID)
                    {
                        pColumn = new NumberColumn();
                    }
                    else if (pType == esriFieldType.esriFieldTypeDate)
                    {
                        pColumn = new DateTimeColumn();
                    }
                    else if (pType == esriFieldType.esriFieldTypeString || pType == esriFieldType.esriFieldTypeGUID || pType == esriFieldType.esriFieldTypeGlobalID)
                    {
                        pColumn = new TextColumn();
                    }
                    else if (pType == esriFieldType.esriFieldTypeBlob ||
                        pType == esriFieldType.esriFieldTypeGeometry ||
                        pType == esriFieldType.esriFieldTypeRaster ||
                        pType == esriFieldType.esriFieldTypeXML)
                    {
                        // Blob, geometry, raster and XML fields get no column; the row loop below
                        // skips the same types so cells stay aligned with columns.
                        continue;
                    }
                    pColumn.Text = pField.AliasName;
                    pColumn.Editable = false;
                    // Every column is read-only and 100 px wide, titled with the field alias.
                    pColumn.Width = 100; 
                    pColumnModel.Columns.Add(pColumn);
                }


                pFrmSearchResult.Columns = pColumnModel;
            }
            //创建行
            TableModel pTableModel = new TableModel();
            // Each feature becomes one row; the cursor does not recycle, so the feature kept in
            // the row Tag stays valid.
            while (pFeature != null)
            {
                IFields fs = pFeature.Fields;
                XPTable.Models.Row pRow = new XPTable.Models.Row();

                for (int i = 0; i < fs.FieldCount; i++)
                {
                    IField pField = fs.get_Field(i);
                    esriFieldType pType = pField.Type;
                    Cell pCell = new Cell();
                    if (pType == esriFieldType.esriFieldTypeDouble ||
                         pType == esriFieldType.esriFieldTypeInteger ||
                         pType == esriFieldType.esriFieldTypeSingle ||
                         pType == esriFieldType.esriFieldTypeSmallInteger ||
                         pType == esriFieldType.esriFieldTypeOID)
                    {
                        // Numeric and date values are stored as cell data for the number and date
                        // columns; strings and GUIDs are stored as text.
                        pCell.Data = pFeature.get_Value(i);
                    }
                    else if (pType == esriFieldType.esriFieldTypeDate)
                    {
                        pCell.Data = pFeature.get_Value(i);
                    }
                    else if (pType == esriFieldType.esriFieldTypeString || pType == esriFieldType.esriFieldTypeGUID || pType == esriFieldType.esriFieldTypeGlobalID)
                    {
                        pCell.Text = pFeature.get_Value(i).ToString();
                    }
                    else if (pType == esriFieldType.esriFieldTypeBlob ||
                        pType == esriFieldType.esriFieldTypeGeometry ||
                        pType == esriFieldType.esriFieldTypeRaster ||
                        pType == esriFieldType.esriFieldTypeXML)
                    {
                        // The same type filter as the column loop, so cell i lines up with column
                        // i for every row.
                        continue;
                    }

                    pRow.Cells.Add(pCell);
                    // The row keeps its feature so the result window can work with it; the
                    // assignment repeats per field with the same value.
                    pRow.Tag = pFeature;
                }

                pTableModel.Rows.Add(pRow);
                pFeature = pFeatureCursor.NextFeature();

            }
            //释放资源
            ESRI.ArcGIS.ADF.ComReleaser.ReleaseCOMObject(pFeatureCursor);


            pFrmSearchResult.Rows = pTableModel;
            // Show is non-modal, so the map stays usable while the results are open.
            pFrmSearchResult.Show();

        }


        /// <summary>
        /// Builds one where clause from all input controls in the container, joined with " and ",
        /// and returns a non-recycling cursor over the layer's feature class.
        /// </summary>
        private IFeatureCursor GetSearchFeatureCursor(Control pParentControl, IGeoFeatureLayer pGeoLayer)
        {

            IFeatureClass pFeatureClass = pGeoLayer.FeatureClass;
            IDataset pDataSet = pFeatureClass as IDataset;


            string where = "";

            for (int i = 0; i < pParentControl.Controls.Count; i++)
            {
                Control pControl = pParentControl.Controls[i];
                // Labels carry no search data; every other control must hold a SearchInfo in its
                // Tag.
                if (pControl is Label)
                {
                    continue;
                }
                SearchInfo pSearchInfo = pControl.Tag as SearchInfo;


                //得到范围查询条件
                if (pSearchInfo.Operation == "Between")
                {
                    // The end input of a range sits two controls after its start (start, label,
                    // end), so i moves onto it. The loop's i++ then skips past it.
                    i = i + 2;
                    if (pControl is DateTimePicker)
                    {
                        DateTimePicker dateTimeStart = pControl as DateTimePicker;
                        DateTimePicker dateTimeEnd = pParentControl.Controls[i] as DateTimePicker;
                        string dateStrStart = GetDateTimeRightFormart(pDataSet.Workspace.Type, dateTimeStart.Value);
                        // Date ranges use strict comparisons, so records exactly on the start or
                        // end date are excluded.
                        string dateStrEnd = GetDateTimeRightFormart(pDataSet.Workspace.Type, dateTimeEnd.Value);
                        where = where + " and " + pSearchInfo.FieldName + " > " + dateStrStart + " and " + pSearchInfo.FieldName + " < " + dateStrEnd;
                    }
                    else if (pControl is TextBox)
                    {
                        TextBox textBoxStart = pControl as TextBox;
                        TextBox textBoxEnd = pParentControl.Controls[i] as TextBox;
                        // For NUMBER fields both ends must parse, or the range is left out; the
                        // numbers are written with the current culture's formatting.
                        if (pSearchInfo.FieldType == "NUMBER")
                        {
                            double numDoubleStart = 0, numDoubleEnd = 0;
                            if (double.TryParse(textBoxStart.Text, out numDoubleStart) && double.TryParse(textBoxEnd.Text, out numDoubleEnd))
                            {
                                where = where + " and " + pSearchInfo.FieldName + " > " + numDoubleStart + " and " + pSearchInfo.FieldName + " < " + numDoubleEnd;
                            }
                        }
                        else
                        {
                            where = where + " and " + pSearchInfo.FieldName + " > '" + textBoxStart.Text.Replace("'", "''") + "' and " + pSearchInfo.FieldName + " < '" + textBoxEnd.Text.Replace("'", "''") + "'";

                        }
                    }
                }
                else if (pSearchInfo.Operation == "Equal")
                {
                    // An Equal date picker always adds a condition, because a picker always holds
                    // a value; an empty Equal text field adds a test against ''.
                    if (pControl is DateTimePicker)
                    {
                        DateTimePicker dateTimePicker = pControl as DateTimePicker;
                        string dateStr = GetDateTimeRightFormart(pDataSet.Workspace.Type, dateTimePicker.Value);
                        where = where + " and " + pSearchInfo.FieldName + " = " + dateStr;

                    }
                    else if (pControl is TextBox)
                    {
                        TextBox textBox = pControl as TextBox;
                        if (pSearchInfo.FieldType == "NUMBER")
                        {
                            double numDouble = 0;
                            if (double.TryParse(textBox.Text, out numDouble))
                            {
                                where = where + " and " + pSearchInfo.FieldName + " = " + numDouble;
                            }
                        }
                        else
                        {
                            where = where + " and " + pSearchInfo.FieldName + " = '" + textBox.Text.Replace("'", "''") + "'";

                        }

                    }
                }
                else if (pSearchInfo.Operation == "Like")
                {

                    // Like applies only to text boxes on non-NUMBER fields; date pickers and
                    // NUMBER fields add no condition.
                    if (pControl is DateTimePicker)
                    {

                    }
                    else if (pControl is TextBox)
                    {
                        TextBox textBox = pControl as TextBox;

                        if (pSearchInfo.FieldType == "NUMBER")
                        {

                        }
                        else
                        {
                            // The same wildcard choice as LocatedByFieldValue: % for shapefile and
                            // remote database workspaces, * for all others.
                            if (pDataSet.Workspace.Type == esriWorkspaceType.esriFileSystemWorkspace || pDataSet.Workspace.Type == esriWorkspaceType.esriRemoteDatabaseWorkspace)
                            {
                                where = where + " and " + pSearchInfo.FieldName + " like '%" + textBox.Text.Replace("'", "''") + "%'";
                            }
                            else
                            {
                                where = where + " and " + pSearchInfo.FieldName + " like '*" + textBox.Text.Replace("'", "''") + "*'";
                            }

                        }
                    }
                }



            }
            // " and " has five characters, and Substring(4) removes only four of them: " and F =
            // 1" becomes " F = 1", which is still a valid clause.
            if (where.StartsWith(" and "))
            {
                where = where.Substring(4);
            }

            IQueryFilter pQueryFilter = new QueryFilter();
            // With no conditions the where clause is empty, and the search returns every feature
            // in the class.
            pQueryFilter.WhereClause = where;
            IFeatureCursor pFeatureCursor = pFeatureClass.Search(pQueryFilter, false);

            return pFeatureCursor;
        }
        /// <summary>
        /// 格式化日期，使其可检索
        /// </summary>
        /// <param name="type"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        private string GetDateTimeRightFormart(esriWorkspaceType type, DateTime dt)
        {
            // ToString uses the current culture's date format, wrapped in the syntax of each
            // workspace type.
            string pSQLDateTime = dt.ToString();

            switch (type)
            {
                // Shapefile-style workspaces get date '...'; local database workspaces get #...#;
                // remote databases get To_Date(...). Any other type gets the bare string.
                case esriWorkspaceType.esriFileSystemWorkspace:
                    pSQLDateTime = " date \'" + pSQLDateTime + "\'";
                    break;
                case esriWorkspaceType.esriLocalDatabaseWorkspace:
                    pSQLDateTime = "#" + pSQLDateTime + "#";
                    break;
                case esriWorkspaceType.esriRemoteDatabaseWorkspace:
                    pSQLDateTime = "To_Date(" + pSQLDateTime + ")";
                    break;
                default:

                    break;

            }

            return pSQLDateTime;
        }


        #endregion

        #region 图层控制中的右键菜单
        private void 更新数据ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Works on the layer last right-clicked in the TOC, which must be a feature layer with
            // a "towncode" field.
            IGeoFeatureLayer pGeoLayer = pLayer as IGeoFeatureLayer;
            IFeatureClass pFeatureClass = pGeoLayer.FeatureClass;
            IDataset pDataset = pFeatureClass as IDataset;
            IWorkspaceEdit pWorkspaceEdit = pDataset.Workspace as IWorkspaceEdit;
            // StartEditing(true) opens an edit session with undo/redo, and the edit operation
            // groups all changes into one undoable step.
            pWorkspaceEdit.StartEditing(true);
            pWorkspaceEdit.StartEditOperation();
            int index = pFeatureClass.Fields.FindField("towncode");
            IQueryFilter pQueryFilter = new QueryFilter();
            IFeatureCursor pFeatureCursor = pFeatureClass.Search(pQueryFilter, false);
            IFeature pFeature = pFeatureCursor.NextFeature();
            while (pFeature != null)
            {

                string pValue = pFeature.get_Value(index).ToString();
                // Prefixes every value with "0": "1201" becomes "01201", and running the command
                // again gives "001201".
                pFeature.set_Value(index, "0" + pValue);
                pFeature.Store();
                pFeature = pFeatureCursor.NextFeature();
            }
            pWorkspaceEdit.StopEditOperation();
            // StopEditing(true) saves the edits to the workspace.
            pWorkspaceEdit.StopEditing(true);


            ESRI.ArcGIS.ADF.ComReleaser.ReleaseCOMObject(pFeatureCursor);
        }
        #endregion
        #region 添加图层
        private void addshpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Several shapefiles may be chosen at once; each is added through AddShapeFile, which
            // takes the directory and the file name separately.
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Title = "请选择要打开的shapefile文件";
            dialog.Multiselect = true;
            dialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            dialog.RestoreDirectory = true;
            dialog.Filter = "shapefile文件(*.shp)|*.shp";
            try
            {
                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {

                    string[] fileNames = dialog.FileNames;
                    for (int i = 0; i < fileNames.Length; i++)
                    {
                        string fileName = fileNames[i];
                        string path = System.IO.Path.GetDirectoryName(fileName);
                        string name = System.IO.Path.GetFileName(fileName);
                        axMapControl.AddShapeFile(path, name);

                    }

                }

            }
            catch (Exception)
            {
                // One message covers a failure on any file, and files added before the failure
                // stay in the map.
                MessageBox.Show("加载图层失败");
            }
        }

        private void AddCadFileAsOne(AxMapControl axMapControl, string cadFile)
        {
            // Adds a whole drawing as a single CAD layer at index 0, opened through a CAD
            // workspace on the file's folder.
            IWorkspaceFactory pCadWorkspaceFactory = new CadWorkspaceFactoryClass();
            IWorkspace pCadWorkspace;

            string path = System.IO.Path.GetDirectoryName(cadFile);
            string name = System.IO.Path.GetFileName(cadFile);

            pCadWorkspace = pCadWorkspaceFactory.OpenFromFile(path, 0);

            ICadDrawingWorkspace pCDWorkspace = pCadWorkspace as ICadDrawingWorkspace;
            ICadDrawingDataset pCadDS = pCDWorkspace.OpenCadDrawingDataset(name);

            if (pCadDS == null)
            {
                return;
            }
            ICadLayer pCadLayer = new CadLayerClass();
            // The layer is named after the file name with " Group Layer" appended, though it is a
            // single layer.
            pCadLayer.Name = name + " Group Layer";
            pCadLayer.CadDrawingDataset = pCadDS;
            axMapControl.AddLayer(pCadLayer, 0);
        }
        private void AddCadFileAsGroup(AxMapControl axMapControl, string cadFile)
        {
            // Opens the drawing as a feature dataset and adds one layer per feature class, grouped
            // under a new group layer at index 0.
            IWorkspaceFactory pCadWorkspaceFactory = new CadWorkspaceFactoryClass();
            IWorkspace pCadWorkspace;

            string path = System.IO.Path.GetDirectoryName(cadFile);
            string name = System.IO.Path.GetFileName(cadFile);

            pCadWorkspace = pCadWorkspaceFactory.OpenFromFile(path, 0);
            IFeatureWorkspace pWorkspace = pCadWorkspace as IFeatureWorkspace;
            // A null dataset means the drawing could not be opened as features, and nothing is
            // added.
            IFeatureDataset pFeatureDataset = pWorkspace.OpenFeatureDataset(name);
            if (pFeatureDataset == null)
            {
                return;
            }
            IFeatureClassContainer pClassContainer = pFeatureDataset as IFeatureClassContainer;

            //添加图层-groupLayer | layer1...2
            //groupLayer-layer1:...2
            IFeatureLayer pLayer = null;
            IGroupLayer pGroupLayer = new GroupLayerClass();
            pGroupLayer.Name = name + " Group Layer";
            List<IFeatureLayer> layerList = new List<IFeatureLayer>();
            for (int i = 0; i < pClassContainer.ClassCount; i++)
            {
                IFeatureClass pTemp = pClassContainer.get_Class(i);
                // Annotation classes get a CAD annotation layer; all other classes get a plain
                // feature layer.
                if (pTemp.FeatureType == esriFeatureType.esriFTCoverageAnnotation)
                {                 
                    pLayer = new CadAnnotationLayerClass();                  
                    pLayer.FeatureClass = pTemp;
                    pLayer.Name = name + " 注记";
                }
                else
                {                  
                    pLayer = new FeatureLayerClass();                  
                    pLayer.FeatureClass = pTemp;

                    // Names follow the geometry type of the class; a multipoint class gets no name
                    // of its own here.
                    switch (pTemp.ShapeType)
                    {
                        case esriGeometryType.esriGeometryMultiPatch:
                            pLayer.Name=name+" MultiPatch";
                            break;
                        case esriGeometryType.esriGeometryPoint:
                            pLayer.Name=name+" 点";                          
                            break;
                        case esriGeometryType.esriGeometryPolyline:
                            pLayer.Name =name+" 线";
                            break;
                        case esriGeometryType.esriGeometryPolygon:
                            pLayer.Name = name + " 面";                   
                            break;
                        case esriGeometryType.esriGeometryMultipoint:

                            break;
                    }
                }
                // Collapses each layer's legend in the TOC before it is added.
                ExpandLayer(pLayer, false);
                layerList.Add(pLayer);
            }
            //排序layerList
            layerList.Sort(SortLayer);
            // Sorted by GetLayerSorterIndex and then appended in that order: annotation and
            // multipoint first, then points, lines, polygons and multipatch. List.Sort is not
            // stable, so layers with equal keys may change places.
            for (int i = 0; i < layerList.Count; i++)
            {
                pGroupLayer.Add(layerList[i]);
            }

           
            // The whole group goes in at index 0 of the map.
            axMapControl.AddLayer( pGroupLayer, 0);
        }

        private int SortLayer(IFeatureLayer layerA,IFeatureLayer layerB)
        {
            // The keys range from 0 to 4, so the difference cannot overflow: a point (1) against a
            // polygon (3) gives -2, and the point sorts first.
            int i = GetLayerSorterIndex(layerA);
              int j=GetLayerSorterIndex(layerB);
              return i - j;
        }

        private int GetLayerSorterIndex(IFeatureLayer pLayer)
        {
            // Annotation classes and multipoint shapes keep the default 0, so they sort ahead of
            // points.
            int sorterIndex = 0;
           

            if (pLayer.FeatureClass.FeatureType==esriFeatureType.esriFTCoverageAnnotation)
            {
               
            }
            else
            {              
                switch (pLayer.FeatureClass.ShapeType)
                   {
                       case esriGeometryType.esriGeometryPoint:                       
                           sorterIndex = 1;                        
                           break;
                       case esriGeometryType.esriGeometryPolyline:
                           sorterIndex = 2;                        
                           break;
                       case esriGeometryType.esriGeometryPolygon:                     
                           sorterIndex = 3;                        
                           break;
                       case esriGeometryType.esriGeometryMultiPatch:
                           sorterIndex = 4;                          
                           break;
                       case esriGeometryType.esriGeometryMultipoint:
                          
                           break;
                   }
            }
            return sorterIndex;
        }
        private void ExpandLayer(ILayer pLayer, bool expand)
        {
            // Groups are collapsed or expanded directly; other layers do it through the visibility
            // of their first legend group.
            IGroupLayer pGroupLayer = pLayer as IGroupLayer;
            if (pGroupLayer != null)
            {
                pGroupLayer.Expanded = expand;
                return;
            }
            ILegendInfo pLayerInfo = pLayer as ILegendInfo;
            if (pLayerInfo == null)
                return;            
                // Uses only legend group 0, so a layer with several legend groups keeps the others
                // as they were.
                ILegendGroup legendGroup=pLayerInfo.get_LegendGroup(0);
                legendGroup.Visible = expand;
        }

        private void addCadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Title = "请选择要打开的CAD(dwg)文件";
            dialog.Multiselect = true;
            dialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            dialog.RestoreDirectory = true;
            dialog.Filter = "cad文件(*.dwg)|*.dwg";

            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string[] fileNames = dialog.FileNames;
                for (int i = 0; i < fileNames.Length; i++)
                {
                    string fileName = fileNames[i];
                    // Every chosen drawing is added as a sorted group, not as a single CAD layer.
                    AddCadFileAsGroup(axMapControl, fileName);
                }
            }
        }

        private void AddRasterFile(AxMapControl axMapControl, string filePath)
        {
            // Each raster is added with AddLayer's default position.
            IRasterLayer pRasterLayer = new RasterLayer();
            pRasterLayer.CreateFromFilePath(filePath);
            axMapControl.AddLayer(pRasterLayer);
        }

        private void addRasterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Title = "请选择要打开的影像文件";
            dialog.Multiselect = true;
            dialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            dialog.RestoreDirectory = true;
            dialog.Filter = "JPEG影像(*.jpg)|*.jpg|TIFF影像(*.tif)|*.tif|BMP影像(*.bmp)|*.bmp";

            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string[] fileNames = dialog.FileNames;
                for (int i = 0; i < fileNames.Length; i++)
                {
                    string fileName = fileNames[i];
                    AddRasterFile(axMapControl, fileName);
                }
            }
        }
        #endregion

        private void axMapControl_Resize(object sender, EventArgs e)
        {
            // Reuses the extent handler to refresh the scale text; that handler reads no event
            // arguments, so passing nulls works.
            axMapControl_OnExtentUpdated(null, null);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// Builds the controls and wires their events; the order in which the tab pages are added
        /// sets the index that tabControl_Selected checks.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMapCtrl));
            this.xYLocationLabel = new System.Windows.Forms.Label();
            this.xYLocationYTextBox = new System.Windows.Forms.TextBox();
            this.xYLocationXLabel = new System.Windows.Forms.Label();
            this.extentIndexLocationTreeView = new System.Windows.Forms.TreeView();
            this.extentIndexLocationExpando = new XPExplorerBar.Expando();
            this.xYLocationYLabel = new System.Windows.Forms.Label();
            this.xYLocationXTextBox = new System.Windows.Forms.TextBox();
            this.pointLocationTextBox = new System.Windows.Forms.TextBox();
            this.pointLocationExpando = new XPExplorerBar.Expando();
            this.pointLocationTreeView = new System.Windows.Forms.TreeView();
            this.pointLocationLabel = new System.Windows.Forms.Label();
            this.roadLocationLabel = new System.Windows.Forms.Label();
            this.xYLocationExpando = new XPExplorerBar.Expando();
            this.roadLocationTreeView = new System.Windows.Forms.TreeView();
            this.searchTaskPane = new XPExplorerBar.TaskPane();
            this.searchTabPage = new System.Windows.Forms.TabPage();
            this.locationTaskPane = new XPExplorerBar.TaskPane();
            this.townLocationExpando = new XPExplorerBar.Expando();
            this.townLocationTreeView = new System.Windows.Forms.TreeView();
            this.roadLocationExpando = new XPExplorerBar.Expando();
            this.roadLocationTextBox = new System.Windows.Forms.TextBox();
            this.toolToolStrip = new System.Windows.Forms.ToolStrip();
            this.zoomInToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.zoomOutToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.fixedZoomInToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.fixZoomOutToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.panToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.FullExtentToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.PreviousExtentToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.nextExtentToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.selectFeatToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.clearSelectToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.selectAllFeatToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.zoomToSelectToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.flashFeatToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.scaleToolStripLabel = new System.Windows.Forms.ToolStripLabel();
            this.scaleToolStripComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.layerControlTabPage = new System.Windows.Forms.TabPage();
            this.axTOCControl = new ESRI.ArcGIS.Controls.AxTOCControl();
            this.axLicenseControl1 = new ESRI.ArcGIS.Controls.AxLicenseControl();
            this.locationTabPage = new System.Windows.Forms.TabPage();
            this.LocatedButton = new System.Windows.Forms.Button();
            this.axMapControl = new ESRI.ArcGIS.Controls.AxMapControl();
            this.toolStripContainer = new System.Windows.Forms.ToolStripContainer();
            this.tempToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PropertyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TOCCContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.TOCGroupLayerContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addshpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addCadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addRasterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.extentIndexLocationExpando)).BeginInit();
            this.extentIndexLocationExpando.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pointLocationExpando)).BeginInit();
            this.pointLocationExpando.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xYLocationExpando)).BeginInit();
            this.xYLocationExpando.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchTaskPane)).BeginInit();
            this.searchTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.locationTaskPane)).BeginInit();
            this.locationTaskPane.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.townLocationExpando)).BeginInit();
            this.townLocationExpando.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.roadLocationExpando)).BeginInit();
            this.roadLocationExpando.SuspendLayout();
            this.toolToolStrip.SuspendLayout();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.layerControlTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axTOCControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axLicenseControl1)).BeginInit();
            this.locationTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axMapControl)).BeginInit();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.TOCCContextMenuStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.TOCGroupLayerContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // xYLocationLabel
            // 
            this.xYLocationLabel.AutoSize = true;
            this.xYLocationLabel.Location = new System.Drawing.Point(19, 30);
            this.xYLocationLabel.Name = "xYLocationLabel";
            this.xYLocationLabel.Size = new System.Drawing.Size(151, 13);
            this.xYLocationLabel.TabIndex = 2;
            this.xYLocationLabel.Text = "请输入要定位的坐标的值：";
            // 
            // xYLocationYTextBox
            // 
            this.xYLocationYTextBox.Location = new System.Drawing.Point(44, 100);
            this.xYLocationYTextBox.Name = "xYLocationYTextBox";
            this.xYLocationYTextBox.Size = new System.Drawing.Size(122, 21);
            this.xYLocationYTextBox.TabIndex = 3;
            // 
            // xYLocationXLabel
            // 
            this.xYLocationXLabel.AutoSize = true;
            this.xYLocationXLabel.Location = new System.Drawing.Point(16, 64);
            this.xYLocationXLabel.Name = "xYLocationXLabel";
            this.xYLocationXLabel.Size = new System.Drawing.Size(25, 13);
            this.xYLocationXLabel.TabIndex = 4;
            this.xYLocationXLabel.Text = "X：";
            // 
            // extentIndexLocationTreeView
            // 
            this.extentIndexLocationTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extentIndexLocationTreeView.Location = new System.Drawing.Point(1, 23);
            this.extentIndexLocationTreeView.Name = "extentIndexLocationTreeView";
            this.extentIndexLocationTreeView.Size = new System.Drawing.Size(214, 206);
            this.extentIndexLocationTreeView.TabIndex = 0;
            this.extentIndexLocationTreeView.DoubleClick += new System.EventHandler(this.extentIndexLocationTreeView_DoubleClick);
            // 
            // extentIndexLocationExpando
            // 
            this.extentIndexLocationExpando.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.extentIndexLocationExpando.Collapsed = true;
            this.extentIndexLocationExpando.ExpandedHeight = 230;
            this.extentIndexLocationExpando.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.extentIndexLocationExpando.Items.AddRange(new System.Windows.Forms.Control[] {
            this.extentIndexLocationTreeView});
            this.extentIndexLocationExpando.Location = new System.Drawing.Point(12, 152);
            this.extentIndexLocationExpando.Name = "extentIndexLocationExpando";
            this.extentIndexLocationExpando.Size = new System.Drawing.Size(216, 23);
            this.extentIndexLocationExpando.TabIndex = 6;
            this.extentIndexLocationExpando.Text = "图幅定位";
            this.extentIndexLocationExpando.StateChanged += new XPExplorerBar.ExpandoEventHandler(this.extentIndexLocationExpando_StateChanged);
            // 
            // xYLocationYLabel
            // 
            this.xYLocationYLabel.AutoSize = true;
            this.xYLocationYLabel.Location = new System.Drawing.Point(16, 103);
            this.xYLocationYLabel.Name = "xYLocationYLabel";
            this.xYLocationYLabel.Size = new System.Drawing.Size(25, 13);
            this.xYLocationYLabel.TabIndex = 5;
            this.xYLocationYLabel.Text = "Y：";
            // 
            // xYLocationXTextBox
            // 
            this.xYLocationXTextBox.Location = new System.Drawing.Point(44, 61);
            this.xYLocationXTextBox.Name = "xYLocationXTextBox";
            this.xYLocationXTextBox.Size = new System.Drawing.Size(123, 21);
            this.xYLocationXTextBox.TabIndex = 0;
            // 
            // pointLocationTextBox
            // 
            this.pointLocationTextBox.Location = new System.Drawing.Point(19, 61);
            this.pointLocationTextBox.Name = "pointLocationTextBox";
            this.pointLocationTextBox.Size = new System.Drawing.Size(151, 21);
            this.pointLocationTextBox.TabIndex = 0;
            this.pointLocationTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.pointLocationTextBox_KeyUp);
            // 
            // pointLocationExpando
            // 
            this.pointLocationExpando.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pointLocationExpando.Collapsed = true;
            this.pointLocationExpando.ExpandedHeight = 230;
            this.pointLocationExpando.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.pointLocationExpando.Items.AddRange(new System.Windows.Forms.Control[] {
            this.pointLocationTextBox,
            this.pointLocationTreeView,
            this.pointLocationLabel});
            this.pointLocationExpando.Location = new System.Drawing.Point(12, 82);
            this.pointLocationExpando.Name = "pointLocationExpando";
            this.pointLocationExpando.Size = new System.Drawing.Size(216, 23);
            this.pointLocationExpando.TabIndex = 4;
            this.pointLocationExpando.Text = "地点定位";
            this.pointLocationExpando.StateChanged += new XPExplorerBar.ExpandoEventHandler(this.pointLocationExpando_StateChanged);
            // 
            // pointLocationTreeView
            // 
            this.pointLocationTreeView.HideSelection = false;
            this.pointLocationTreeView.Location = new System.Drawing.Point(19, 94);
            this.pointLocationTreeView.Name = "pointLocationTreeView";
            this.pointLocationTreeView.ShowRootLines = false;
            this.pointLocationTreeView.Size = new System.Drawing.Size(151, 118);
            this.pointLocationTreeView.TabIndex = 1;
            this.pointLocationTreeView.DoubleClick += new System.EventHandler(this.pointLocationTreeView_DoubleClick);
            // 
            // pointLocationLabel
            // 
            this.pointLocationLabel.AutoSize = true;
            this.pointLocationLabel.Location = new System.Drawing.Point(19, 30);
            this.pointLocationLabel.Name = "pointLocationLabel";
            this.pointLocationLabel.Size = new System.Drawing.Size(163, 13);
            this.pointLocationLabel.TabIndex = 2;
            this.pointLocationLabel.Text = "请输入要定位的地点的名称：";
            // 
            // roadLocationLabel
            // 
            this.roadLocationLabel.AutoSize = true;
            this.roadLocationLabel.Location = new System.Drawing.Point(19, 30);
            this.roadLocationLabel.Name = "roadLocationLabel";
            this.roadLocationLabel.Size = new System.Drawing.Size(163, 13);
            this.roadLocationLabel.TabIndex = 2;
            this.roadLocationLabel.Text = "请输入要定位的道路的名称：";
            // 
            // xYLocationExpando
            // 
            this.xYLocationExpando.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.xYLocationExpando.Collapsed = true;
            this.xYLocationExpando.ExpandedHeight = 135;
            this.xYLocationExpando.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.xYLocationExpando.Items.AddRange(new System.Windows.Forms.Control[] {
            this.xYLocationXTextBox,
            this.xYLocationLabel,
            this.xYLocationYTextBox,
            this.xYLocationXLabel,
            this.xYLocationYLabel});
            this.xYLocationExpando.Location = new System.Drawing.Point(12, 117);
            this.xYLocationExpando.Name = "xYLocationExpando";
            this.xYLocationExpando.Size = new System.Drawing.Size(216, 23);
            this.xYLocationExpando.TabIndex = 5;
            this.xYLocationExpando.Text = "坐标点定位";
            this.xYLocationExpando.StateChanged += new XPExplorerBar.ExpandoEventHandler(this.xYLocationExpando_StateChanged);
            // 
            // roadLocationTreeView
            // 
            this.roadLocationTreeView.HideSelection = false;
            this.roadLocationTreeView.Location = new System.Drawing.Point(19, 94);
            this.roadLocationTreeView.Name = "roadLocationTreeView";
            this.roadLocationTreeView.ShowRootLines = false;
            this.roadLocationTreeView.Size = new System.Drawing.Size(151, 118);
            this.roadLocationTreeView.TabIndex = 1;
            this.roadLocationTreeView.DoubleClick += new System.EventHandler(this.roadLocationTreeView_DoubleClick);
            // 
            // searchTaskPane
            // 
            this.searchTaskPane.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.searchTaskPane.AutoScroll = true;
            this.searchTaskPane.AutoScrollMargin = new System.Drawing.Size(12, 12);
            this.searchTaskPane.CustomSettings.GradientEndColor = System.Drawing.SystemColors.Control;
            this.searchTaskPane.CustomSettings.GradientStartColor = System.Drawing.SystemColors.Control;
            this.searchTaskPane.Location = new System.Drawing.Point(3, 3);
            this.searchTaskPane.Name = "searchTaskPane";
            this.searchTaskPane.Size = new System.Drawing.Size(240, 334);
            this.searchTaskPane.TabIndex = 0;
            this.searchTaskPane.Text = "taskPane1";
            // 
            // searchTabPage
            // 
            this.searchTabPage.BackColor = System.Drawing.SystemColors.Control;
            this.searchTabPage.Controls.Add(this.searchTaskPane);
            this.searchTabPage.Location = new System.Drawing.Point(4, 4);
            this.searchTabPage.Name = "searchTabPage";
            this.searchTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.searchTabPage.Size = new System.Drawing.Size(243, 397);
            this.searchTabPage.TabIndex = 2;
            this.searchTabPage.Text = "查询";
            // 
            // locationTaskPane
            // 
            this.locationTaskPane.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.locationTaskPane.AutoScroll = true;
            this.locationTaskPane.AutoScrollMargin = new System.Drawing.Size(12, 12);
            this.locationTaskPane.CustomSettings.GradientEndColor = System.Drawing.SystemColors.Control;
            this.locationTaskPane.CustomSettings.GradientStartColor = System.Drawing.SystemColors.Control;
            this.locationTaskPane.Expandos.AddRange(new XPExplorerBar.Expando[] {
            this.townLocationExpando,
            this.roadLocationExpando,
            this.pointLocationExpando,
            this.xYLocationExpando,
            this.extentIndexLocationExpando});
            this.locationTaskPane.Location = new System.Drawing.Point(3, 3);
            this.locationTaskPane.Name = "locationTaskPane";
            this.locationTaskPane.Size = new System.Drawing.Size(240, 334);
            this.locationTaskPane.TabIndex = 0;
            this.locationTaskPane.Text = "taskPane1";
            // 
            // townLocationExpando
            // 
            this.townLocationExpando.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.townLocationExpando.Collapsed = true;
            this.townLocationExpando.ExpandedHeight = 230;
            this.townLocationExpando.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.townLocationExpando.Items.AddRange(new System.Windows.Forms.Control[] {
            this.townLocationTreeView});
            this.townLocationExpando.Location = new System.Drawing.Point(12, 12);
            this.townLocationExpando.Name = "townLocationExpando";
            this.townLocationExpando.Size = new System.Drawing.Size(216, 23);
            this.townLocationExpando.TabIndex = 2;
            this.townLocationExpando.Text = "行政区划定位";
            this.townLocationExpando.StateChanged += new XPExplorerBar.ExpandoEventHandler(this.townLocationExpando_StateChanged);
            // 
            // townLocationTreeView
            // 
            this.townLocationTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.townLocationTreeView.HideSelection = false;
            this.townLocationTreeView.Location = new System.Drawing.Point(1, 23);
            this.townLocationTreeView.Name = "townLocationTreeView";
            this.townLocationTreeView.Size = new System.Drawing.Size(214, 206);
            this.townLocationTreeView.TabIndex = 2;
            this.townLocationTreeView.DoubleClick += new System.EventHandler(this.townLocationTreeView_DoubleClick);
            // 
            // roadLocationExpando
            // 
            this.roadLocationExpando.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.roadLocationExpando.Collapsed = true;
            this.roadLocationExpando.ExpandedHeight = 230;
            this.roadLocationExpando.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.roadLocationExpando.Items.AddRange(new System.Windows.Forms.Control[] {
            this.roadLocationTextBox,
            this.roadLocationTreeView,
            this.roadLocationLabel});
            this.roadLocationExpando.Location = new System.Drawing.Point(12, 47);
            this.roadLocationExpando.Name = "roadLocationExpando";
            this.roadLocationExpando.Size = new System.Drawing.Size(216, 23);
            this.roadLocationExpando.TabIndex = 3;
            this.roadLocationExpando.Text = "道路定位";
            this.roadLocationExpando.StateChanged += new XPExplorerBar.ExpandoEventHandler(this.roadLocationExpando_StateChanged);
            // 
            // roadLocationTextBox
            // 
            this.roadLocationTextBox.Location = new System.Drawing.Point(19, 61);
            this.roadLocationTextBox.Name = "roadLocationTextBox";
            this.roadLocationTextBox.Size = new System.Drawing.Size(151, 21);
            this.roadLocationTextBox.TabIndex = 0;
            this.roadLocationTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.roadLocationTextBox_KeyUp);
            // 
            // toolToolStrip
            // 
            this.toolToolStrip.AllowItemReorder = true;
            this.toolToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.toolToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zoomInToolStripButton,
            this.zoomOutToolStripButton,
            this.fixedZoomInToolStripButton,
            this.fixZoomOutToolStripButton,
            this.panToolStripButton,
            this.FullExtentToolStripButton,
            this.PreviousExtentToolStripButton,
            this.nextExtentToolStripButton,
            this.toolStripSeparator1,
            this.selectFeatToolStripButton,
            this.clearSelectToolStripButton,
            this.selectAllFeatToolStripButton,
            this.zoomToSelectToolStripButton,
            this.flashFeatToolStripButton,
            this.scaleToolStripLabel,
            this.scaleToolStripComboBox});
            this.toolToolStrip.Location = new System.Drawing.Point(3, 0);
            this.toolToolStrip.Name = "toolToolStrip";
            this.toolToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.toolToolStrip.Size = new System.Drawing.Size(528, 25);
            this.toolToolStrip.TabIndex = 0;
            this.toolToolStrip.Text = "toolStrip1";
            // 
            // zoomInToolStripButton
            // 
            this.zoomInToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.zoomInToolStripButton.Image = ((System.Drawing.Image)(Resource.zoomIn));
            this.zoomInToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.zoomInToolStripButton.Name = "zoomInToolStripButton";
            this.zoomInToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.zoomInToolStripButton.Text = "放大";
            this.zoomInToolStripButton.Click += new System.EventHandler(this.zoomInToolStripButton_Click);
            // 
            // zoomOutToolStripButton
            // 
            this.zoomOutToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.zoomOutToolStripButton.Image = ((System.Drawing.Image)(Resource.zoomOut));
            this.zoomOutToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.zoomOutToolStripButton.Name = "zoomOutToolStripButton";
            this.zoomOutToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.zoomOutToolStripButton.Text = "缩小";
            this.zoomOutToolStripButton.Click += new System.EventHandler(this.zoomOutToolStripButton_Click);
            // 
            // fixedZoomInToolStripButton
            // 
            this.fixedZoomInToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.fixedZoomInToolStripButton.Image = ((System.Drawing.Image)(Resource.fixedZoomIn));
            this.fixedZoomInToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.fixedZoomInToolStripButton.Name = "fixedZoomInToolStripButton";
            this.fixedZoomInToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.fixedZoomInToolStripButton.Text = "等比放大";
            this.fixedZoomInToolStripButton.Click += new System.EventHandler(this.fixedZoomInToolStripButton_Click);
            // 
            // fixZoomOutToolStripButton
            // 
            this.fixZoomOutToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.fixZoomOutToolStripButton.Image = ((System.Drawing.Image)(Resource.fixedZoomOut));
            this.fixZoomOutToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.fixZoomOutToolStripButton.Name = "fixZoomOutToolStripButton";
            this.fixZoomOutToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.fixZoomOutToolStripButton.Text = "等比缩小";
            this.fixZoomOutToolStripButton.Click += new System.EventHandler(this.fixZoomOutToolStripButton_Click);
            // 
            // panToolStripButton
            // 
            this.panToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.panToolStripButton.Image = ((System.Drawing.Image)(Resource.pan_2));
            this.panToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.panToolStripButton.Name = "panToolStripButton";
            this.panToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.panToolStripButton.Text = "移动";
            this.panToolStripButton.Click += new System.EventHandler(this.panToolStripButton_Click);
            // 
            // FullExtentToolStripButton
            // 
            this.FullExtentToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.FullExtentToolStripButton.Image = ((System.Drawing.Image)(Resource.fullExtent));
            this.FullExtentToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.FullExtentToolStripButton.Name = "FullExtentToolStripButton";
            this.FullExtentToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.FullExtentToolStripButton.Text = "全范围显示";
            this.FullExtentToolStripButton.Click += new System.EventHandler(this.FullExtentToolStripButton_Click);
            // 
            // PreviousExtentToolStripButton
            // 
            this.PreviousExtentToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.PreviousExtentToolStripButton.Image = ((System.Drawing.Image)(Resource.previousExtent));
            this.PreviousExtentToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.PreviousExtentToolStripButton.Name = "PreviousExtentToolStripButton";
            this.PreviousExtentToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.PreviousExtentToolStripButton.Text = "前一视图";
            this.PreviousExtentToolStripButton.Click += new System.EventHandler(this.PreviousExtentToolStripButton_Click);
            // 
            // nextExtentToolStripButton
            // 
            this.nextExtentToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.nextExtentToolStripButton.Image = ((System.Drawing.Image)(Resource.nextExtent));
            this.nextExtentToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.nextExtentToolStripButton.Name = "nextExtentToolStripButton";
            this.nextExtentToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.nextExtentToolStripButton.Text = "下一视图";
            this.nextExtentToolStripButton.Click += new System.EventHandler(this.nextExtentToolStripButton_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // selectFeatToolStripButton
            // 
            this.selectFeatToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.selectFeatToolStripButton.Image = ((System.Drawing.Image)(Resource.selectFeat));
            this.selectFeatToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.selectFeatToolStripButton.Name = "selectFeatToolStripButton";
            this.selectFeatToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.selectFeatToolStripButton.Text = "选择要素";
            this.selectFeatToolStripButton.Click += new System.EventHandler(this.selectFeatToolStripButton_Click);
            // 
            // clearSelectToolStripButton
            // 
            this.clearSelectToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.clearSelectToolStripButton.Image = ((System.Drawing.Image)(Resource.ClearSelection));
            this.clearSelectToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.clearSelectToolStripButton.Name = "clearSelectToolStripButton";
            this.clearSelectToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.clearSelectToolStripButton.Text = "清除选择";
            this.clearSelectToolStripButton.Click += new System.EventHandler(this.clearSelectToolStripButton_Click);
            // 
            // selectAllFeatToolStripButton
            // 
            this.selectAllFeatToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.selectAllFeatToolStripButton.Image = ((System.Drawing.Image)(Resource.selectAllFeat));
            this.selectAllFeatToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.selectAllFeatToolStripButton.Name = "selectAllFeatToolStripButton";
            this.selectAllFeatToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.selectAllFeatToolStripButton.Text = "选择全部要素";
            this.selectAllFeatToolStripButton.Click += new System.EventHandler(this.selectAllFeatToolStripButton_Click);
            // 
            // zoomToSelectToolStripButton
            // 
            this.zoomToSelectToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.zoomToSelectToolStripButton.Image = ((System.Drawing.Image)(Resource.ZoomToSelection));
            this.zoomToSelectToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.zoomToSelectToolStripButton.Name = "zoomToSelectToolStripButton";
            this.zoomToSelectToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.zoomToSelectToolStripButton.Text = "全屏显示选择要素";
            this.zoomToSelectToolStripButton.Click += new System.EventHandler(this.zoomToSelectToolStripButton_Click);
            // 
            // flashFeatToolStripButton
            // 
            this.flashFeatToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.flashFeatToolStripButton.Image = ((System.Drawing.Image)(Resource.flashFeat));
            this.flashFeatToolStripButton.ImageTransparentColor = System.Drawing.Color.White;
            this.flashFeatToolStripButton.Name = "flashFeatToolStripButton";
            this.flashFeatToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.flashFeatToolStripButton.Text = "闪烁要素";
            this.flashFeatToolStripButton.Click += new System.EventHandler(this.flashFeatToolStripButton_Click);
            // 
            // scaleToolStripLabel
            // 
            this.scaleToolStripLabel.Name = "scaleToolStripLabel";
            this.scaleToolStripLabel.Size = new System.Drawing.Size(55, 22);
            this.scaleToolStripLabel.Text = "比例尺：";
            // 
            // scaleToolStripComboBox
            // 
            this.scaleToolStripComboBox.Name = "scaleToolStripComboBox";
            this.scaleToolStripComboBox.Size = new System.Drawing.Size(121, 25);
            this.scaleToolStripComboBox.SelectedIndexChanged += new System.EventHandler(this.scaleToolStripComboBox_SelectedIndexChanged);
            this.scaleToolStripComboBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.scaleToolStripComboBox_KeyUp);
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.tabControl);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.axMapControl);
            this.splitContainer.Size = new System.Drawing.Size(724, 422);
            this.splitContainer.SplitterDistance = 251;
            this.splitContainer.SplitterWidth = 6;
            this.splitContainer.TabIndex = 6;
            // 
            // tabControl
            // 
            this.tabControl.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.tabControl.AllowDrop = true;
            this.tabControl.Controls.Add(this.layerControlTabPage);
            this.tabControl.Controls.Add(this.locationTabPage);
            this.tabControl.Controls.Add(this.searchTabPage);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.HotTrack = true;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Multiline = true;
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(251, 422);
            this.tabControl.TabIndex = 3;
            this.tabControl.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabControl_Selected);
            // 
            // layerControlTabPage
            // 
            this.layerControlTabPage.BackColor = System.Drawing.Color.Transparent;
            this.layerControlTabPage.Controls.Add(this.axTOCControl);
            this.layerControlTabPage.Controls.Add(this.axLicenseControl1);
            this.layerControlTabPage.Location = new System.Drawing.Point(4, 4);
            this.layerControlTabPage.Name = "layerControlTabPage";
            this.layerControlTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.layerControlTabPage.Size = new System.Drawing.Size(243, 397);
            this.layerControlTabPage.TabIndex = 0;
            this.layerControlTabPage.Text = "图层控制";
            // 
            // axTOCControl
            // 
            this.axTOCControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axTOCControl.Location = new System.Drawing.Point(3, 3);
            this.axTOCControl.Name = "axTOCControl";
            this.axTOCControl.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axTOCControl.OcxState")));
            this.axTOCControl.Size = new System.Drawing.Size(237, 391);
            this.axTOCControl.TabIndex = 1;
            this.axTOCControl.OnBeginLabelEdit += new ESRI.ArcGIS.Controls.ITOCControlEvents_Ax_OnBeginLabelEditEventHandler(this.axTOCControl_OnBeginLabelEdit);
            this.axTOCControl.OnMouseUp += new ESRI.ArcGIS.Controls.ITOCControlEvents_Ax_OnMouseUpEventHandler(this.axTOCControl_OnMouseUp);
            this.axTOCControl.OnMouseDown += new ESRI.ArcGIS.Controls.ITOCControlEvents_Ax_OnMouseDownEventHandler(this.axTOCControl_OnMouseDown);
            // 
            // axLicenseControl1
            // 
            this.axLicenseControl1.Enabled = true;
            this.axLicenseControl1.Location = new System.Drawing.Point(134, 233);
            this.axLicenseControl1.Name = "axLicenseControl1";
            this.axLicenseControl1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axLicenseControl1.OcxState")));
            this.axLicenseControl1.Size = new System.Drawing.Size(32, 32);
            this.axLicenseControl1.TabIndex = 2;
            // 
            // locationTabPage
            // 
            this.locationTabPage.BackColor = System.Drawing.SystemColors.Control;
            this.locationTabPage.Controls.Add(this.LocatedButton);
            this.locationTabPage.Controls.Add(this.locationTaskPane);
            this.locationTabPage.Location = new System.Drawing.Point(4, 4);
            this.locationTabPage.Name = "locationTabPage";
            this.locationTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.locationTabPage.Size = new System.Drawing.Size(243, 397);
            this.locationTabPage.TabIndex = 1;
            this.locationTabPage.Text = "快速定位";
            // 
            // LocatedButton
            // 
            this.LocatedButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.LocatedButton.Location = new System.Drawing.Point(65, 344);
            this.LocatedButton.Name = "LocatedButton";
            this.LocatedButton.Size = new System.Drawing.Size(95, 23);
            this.LocatedButton.TabIndex = 1;
            this.LocatedButton.Text = "定位";
            this.LocatedButton.UseVisualStyleBackColor = true;
            this.LocatedButton.Click += new System.EventHandler(this.LocatedButton_Click);
            // 
            // axMapControl
            // 
            this.axMapControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axMapControl.Location = new System.Drawing.Point(0, 0);
            this.axMapControl.Name = "axMapControl";
            this.axMapControl.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axMapControl.OcxState")));
            this.axMapControl.Size = new System.Drawing.Size(467, 422);
            this.axMapControl.TabIndex = 0;
            this.axMapControl.OnExtentUpdated += new ESRI.ArcGIS.Controls.IMapControlEvents2_Ax_OnExtentUpdatedEventHandler(this.axMapControl_OnExtentUpdated);
            this.axMapControl.OnMouseMove += new ESRI.ArcGIS.Controls.IMapControlEvents2_Ax_OnMouseMoveEventHandler(this.axMapControl_OnMouseMove);
            this.axMapControl.Resize += new System.EventHandler(this.axMapControl_Resize);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.toolStripContainer.BottomToolStripPanelVisible = false;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Controls.Add(this.splitContainer);
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(724, 422);
            this.toolStripContainer.LeftToolStripPanelVisible = false;
            this.toolStripContainer.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer.Name = "toolStripContainer";
            this.toolStripContainer.RightToolStripPanelVisible = false;
            this.toolStripContainer.Size = new System.Drawing.Size(724, 447);
            this.toolStripContainer.TabIndex = 6;
            this.toolStripContainer.Text = "toolStripContainer1";
            // 
            // toolStripContainer.TopToolStripPanel
            // 
            this.toolStripContainer.TopToolStripPanel.Controls.Add(this.toolToolStrip);
            // 
            // tempToolStripMenuItem
            // 
            this.tempToolStripMenuItem.Name = "tempToolStripMenuItem";
            this.tempToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.tempToolStripMenuItem.Text = "更新数据";
            this.tempToolStripMenuItem.Click += new System.EventHandler(this.更新数据ToolStripMenuItem_Click);
            // 
            // PropertyToolStripMenuItem
            // 
            this.PropertyToolStripMenuItem.Name = "PropertyToolStripMenuItem";
            this.PropertyToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.PropertyToolStripMenuItem.Text = "属性";
            this.PropertyToolStripMenuItem.Click += new System.EventHandler(this.PropertyToolStripMenuItem_Click);
            // 
            // TOCCContextMenuStrip
            // 
            this.TOCCContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PropertyToolStripMenuItem,
            this.tempToolStripMenuItem});
            this.TOCCContextMenuStrip.Name = "TOCCContextMenuStrip";
            this.TOCCContextMenuStrip.Size = new System.Drawing.Size(123, 48);
            // 
            // toolStripStatusLabel
            // 
            this.toolStripStatusLabel.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
            this.toolStripStatusLabel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripStatusLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            this.toolStripStatusLabel.Size = new System.Drawing.Size(79, 17);
            this.toolStripStatusLabel.Text = "当前的坐标：";
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel});
            this.statusStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.statusStrip.Location = new System.Drawing.Point(0, 449);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(730, 22);
            this.statusStrip.TabIndex = 7;
            this.statusStrip.Text = "statusStrip1";
            // 
            // TOCGroupLayerContextMenuStrip
            // 
            this.TOCGroupLayerContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addshpToolStripMenuItem,
            this.addCadToolStripMenuItem,
            this.addRasterToolStripMenuItem});
            this.TOCGroupLayerContextMenuStrip.Name = "contextMenuStrip1";
            this.TOCGroupLayerContextMenuStrip.ShowImageMargin = false;
            this.TOCGroupLayerContextMenuStrip.ShowItemToolTips = false;
            this.TOCGroupLayerContextMenuStrip.Size = new System.Drawing.Size(191, 70);
            // 
            // addshpToolStripMenuItem
            // 
            this.addshpToolStripMenuItem.Name = "addshpToolStripMenuItem";
            this.addshpToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.addshpToolStripMenuItem.Text = "加载shapefile文件";
            this.addshpToolStripMenuItem.Click += new System.EventHandler(this.addshpToolStripMenuItem_Click);
            // 
            // addCadToolStripMenuItem
            // 
            this.addCadToolStripMenuItem.Name = "addCadToolStripMenuItem";
            this.addCadToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.addCadToolStripMenuItem.Text = "加载CAD（DWG格式）文件";
            this.addCadToolStripMenuItem.Click += new System.EventHandler(this.addCadToolStripMenuItem_Click);
            // 
            // addRasterToolStripMenuItem
            // 
            this.addRasterToolStripMenuItem.Name = "addRasterToolStripMenuItem";
            this.addRasterToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.addRasterToolStripMenuItem.Text = "加载影像文件";
            this.addRasterToolStripMenuItem.Click += new System.EventHandler(this.addRasterToolStripMenuItem_Click);
            // 
            // frmMapCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.toolStripContainer);
            this.Controls.Add(this.statusStrip);
            this.Name = "frmMapCtrl";
            this.Size = new System.Drawing.Size(730, 471);
            this.Load += new System.EventHandler(this.MapManager_Load);
            this.Resize += new System.EventHandler(this.MapManager_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.extentIndexLocationExpando)).EndInit();
            this.extentIndexLocationExpando.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pointLocationExpando)).EndInit();
            this.pointLocationExpando.ResumeLayout(false);
            this.pointLocationExpando.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xYLocationExpando)).EndInit();
            this.xYLocationExpando.ResumeLayout(false);
            this.xYLocationExpando.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchTaskPane)).EndInit();
            this.searchTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.locationTaskPane)).EndInit();
            this.locationTaskPane.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.townLocationExpando)).EndInit();
            this.townLocationExpando.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.roadLocationExpando)).EndInit();
            this.roadLocationExpando.ResumeLayout(false);
            this.roadLocationExpando.PerformLayout();
            this.toolToolStrip.ResumeLayout(false);
            this.toolToolStrip.PerformLayout();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.layerControlTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.axTOCControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axLicenseControl1)).EndInit();
            this.locationTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.axMapControl)).EndInit();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer.TopToolStripPanel.PerformLayout();
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.TOCCContextMenuStrip.ResumeLayout(false);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.TOCGroupLayerContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
