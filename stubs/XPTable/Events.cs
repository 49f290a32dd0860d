// A small replacement for XPTable (XPTable.Events: the selection event), written from LandMgr's
// calls.
using System;

namespace XPTable.Events
{
    public delegate void SelectionEventHandler(object sender, SelectionEventArgs e);

    public class SelectionEventArgs : EventArgs
    {
        internal SelectionEventArgs(int[] newSelectedIndicies)
        {
            NewSelectedIndicies = newSelectedIndicies;
        }

        // The indices of the rows selected after the change, in ascending order.
        public int[] NewSelectedIndicies { get; }
    }
}
