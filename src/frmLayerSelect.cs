using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Controls;

namespace LandMgr
{
    /// <summary>
    /// 选择图层：列出地图中的图层（图层组中的图层也列出），确定后由 PLayer 返回所选图层
    /// </summary>
    public partial class frmLayerSelect : Form
    {
        private ILayer pLayer = null;
        //与列表框各项一一对应的图层
        private List<ILayer> pLayers = new List<ILayer>();

        public ILayer PLayer
        {
            get { return pLayer; }
        }

        public frmLayerSelect(AxMapControl axMapControl)
        {
            InitializeComponent();
            IMap pMap = axMapControl.Map;
            for (int i = 0; i < pMap.LayerCount; i++)
            {
                AddLayer(pMap.get_Layer(i));
            }
            if (layerListBox.Items.Count > 0)
            {
                layerListBox.SelectedIndex = 0;
            }
        }

        //加入图层，图层组则加入其中的各个图层
        private void AddLayer(ILayer pLayer)
        {
            ICompositeLayer pCompositeLayer = pLayer as ICompositeLayer;
            if (pCompositeLayer != null)
            {
                for (int i = 0; i < pCompositeLayer.Count; i++)
                {
                    AddLayer(pCompositeLayer.get_Layer(i));
                }
                return;
            }
            pLayers.Add(pLayer);
            layerListBox.Items.Add(pLayer.Name);
        }

        private void OKButton_Click(object sender, EventArgs e)
        {
            if (layerListBox.SelectedIndex < 0)
            {
                MessageBox.Show("请选择图层！");
                return;
            }
            pLayer = pLayers[layerListBox.SelectedIndex];
            this.DialogResult = DialogResult.OK;
        }

        private void exitButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
