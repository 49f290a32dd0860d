using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Display;

namespace LandMgr
{
	/// <summary>
	/// Summary description for frmPlaceMentSetting.
	/// </summary>
	public class frmPlaceMentSetting : System.Windows.Forms.Form
    {
        ILayer pLayer;
        ILabelEngineLayerProperties pLabelEngineLayerProperties;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmPlaceMentSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(658, 408);
            this.Name = "frmPlaceMentSetting";
            this.Text = "放置属性设置";
            this.ResumeLayout(false);

        }
		#endregion

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Keeps the layer and its label-engine properties for the placement settings this dialog
        /// edits.
        /// </summary>
        public frmPlaceMentSetting(ILayer pLayer, ILabelEngineLayerProperties pLabelEngineLayerProperties)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            this.pLayer = pLayer;
            this.pLabelEngineLayerProperties = pLabelEngineLayerProperties;
		}
	}
}
