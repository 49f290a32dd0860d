using System;
using System.Windows.Forms;

namespace LandMgr
{
    static class Program
    {
        /// <summary>
        /// 程序入口：主窗口承载地图控件 frmMapCtrl。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Form mainForm = new Form();
            mainForm.Text = "LandMgr";
            mainForm.Size = new System.Drawing.Size(1024, 768);
            frmMapCtrl mapCtrl = new frmMapCtrl();
            mapCtrl.Dock = DockStyle.Fill;
            mainForm.Controls.Add(mapCtrl);
            mainForm.ResizeBegin += new EventHandler(mapCtrl.MapManager_ResizeBegin);
            mainForm.ResizeEnd += new EventHandler(mapCtrl.MapManager_ResizeEnd);
            Application.Run(mainForm);
        }
    }
}
