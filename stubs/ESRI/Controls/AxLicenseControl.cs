// A plain stand-in for ArcGIS Engine (ESRI.ArcGIS.Controls): the licence control, a plain WinForms control
// (not an ActiveX host). It is a stand-in that ALWAYS REFUSES: there is no ArcGIS licence to be had here,
// and its licence source grants none, whatever key, setting or date. When it is created on the form that
// holds it, it asks for an ArcGIS product licence, is refused, says that no licence could be initialised
// and shuts the application down, as the real control does on failure. Without a host form it does nothing.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ESRI.ArcGIS.Controls
{
    public class AxLicenseControl : Control, ISupportInitialize
    {
        public AxHost.State OcxState { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (FindForm() == null)
            {
                return;
            }
            if (!LicenseSource.CheckOut("ArcGIS Engine"))
            {
                MessageBox.Show("No ArcGIS product licence could be initialised. The application will close.",
                    "ArcGIS licence", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Application.Exit();
                Environment.Exit(1);
            }
        }
    }

    /// <summary>The stand-in's licence source: it holds no licences, so every request is refused.</summary>
    internal static class LicenseSource
    {
        internal static bool CheckOut(string product)
        {
            return false;
        }
    }
}
