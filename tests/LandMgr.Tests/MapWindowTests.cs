using System.Windows.Forms;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Controls;
using ESRI.ArcGIS.esriSystem;
using Xunit;

namespace LandMgr.Tests
{
    public class MapWindowTests
    {
        /// <summary>Builds the map window as its host would and answers its map-document dialog.</summary>
        internal static frmMapCtrl Open(string mxd)
        {
            frmMapCtrl ctrl = new frmMapCtrl();
            ctrl.Size = new System.Drawing.Size(900, 600);
            Ui.AnswerFileDialog(mxd);
            ctrl.CreateControl();
            return ctrl;
        }

        [Fact]
        public void LoadOpensTheMapDocument()
        {
            Ui.Run(() =>
            {
                frmMapCtrl ctrl = Open(TestMap.Create());
                AxMapControl map = Ui.Get<AxMapControl>(ctrl, "axMapControl");
                Assert.Equal(4, map.Map.LayerCount);
                Assert.Equal("基础", map.Map.get_Layer(2).Name);
                Assert.Equal(esriUnits.esriMeters, map.MapUnits);
                ToolStripComboBox scale = Ui.Get<ToolStripComboBox>(ctrl, "scaleToolStripComboBox");
                Assert.StartsWith("1:", scale.Text);
                Assert.Equal(9, scale.Items.Count);
            });
        }
    }
}
