// A plain stand-in for ArcGIS Engine (ESRI.ArcGIS.Controls): the map navigation and selection commands
// and tools. OnCreate takes the map control as hook; commands act in OnClick, tools act on the clicks
// and drags the map control hands them while they are its CurrentTool.
using System;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.SystemUI;

namespace ESRI.ArcGIS.Controls
{
    /// <summary>Plumbing: what a tool does with a click or a drag on the map (map coordinates).</summary>
    internal interface IMapTool
    {
        void Click(IPoint point);
        void Drag(IPoint from, IPoint to);
    }

    /// <summary>What every command and tool shares: the map control it was created on.</summary>
    public abstract class MapCommand : ICommand
    {
        internal AxMapControl control;

        public void OnCreate(object hook)
        {
            // Only an AxMapControl is taken as the hook, unlike ArcGIS, whose commands also accept
            // other hooks such as a page layout or toolbar control.
            control = hook as AxMapControl;
        }

        public virtual void OnClick()
        {
        }
    }

    internal static class MapActions
    {
        /// <summary>Scales the view by factor (0.5 = zoom in by two) about the given centre.</summary>
        internal static void Zoom(AxMapControl control, double cx, double cy, double factor)
        {
            IEnvelope extent = control.Extent;
            if (extent.IsEmpty)
            {
                return;
            }
            double halfWidth = extent.Width * factor / 2, halfHeight = extent.Height * factor / 2;
            control.Extent = new EnvelopeClass(cx - halfWidth, cy - halfHeight, cx + halfWidth, cy + halfHeight);
        }

        internal static void ZoomAboutCentre(AxMapControl control, double factor)
        {
            IEnvelope extent = control.Extent;
            Zoom(control, (extent.XMin + extent.XMax) / 2, (extent.YMin + extent.YMax) / 2, factor);
        }

        /// <summary>Replaces the selection: the features of the drawn feature layers whose envelope meets
        /// the box (every one of them when box is null).</summary>
        internal static void Select(AxMapControl control, IEnvelope box)
        {
            // The old selection is always cleared first, unlike ArcGIS, whose select tool combines
            // the new features with the old selection by the map's selection environment (adding
            // to it with Shift, for instance).
            foreach (IFeatureLayer layer in control.FeatureLayers(false))
            {
                IFeatureSelection selection = layer as IFeatureSelection;
                if (selection != null)
                {
                    selection.Clear();
                }
            }
            foreach (IFeatureLayer layer in control.FeatureLayers(true))
            {
                IFeatureSelection selection = layer as IFeatureSelection;
                if (selection == null)
                {
                    continue;
                }
                foreach (IFeature feature in AxMapControl.LayerFeatures(layer))
                {
                    // Features are matched by their envelope alone, unlike ArcGIS, which tests
                    // each feature's shape itself against the box.
                    if (box == null || Meets(feature.Extent, box))
                    {
                        selection.SelectionSet.Add(feature.OID);
                    }
                }
            }
            control.ActiveView.PartialRefresh(esriViewDrawPhase.esriViewGeoSelection, null, null);
        }

        private static bool Meets(IEnvelope a, IEnvelope b)
        {
            return a != null && !a.IsEmpty && a.XMin <= b.XMax && a.XMax >= b.XMin && a.YMin <= b.YMax && a.YMax >= b.YMin;
        }
    }

    public class ControlsMapZoomInToolClass : MapCommand, ITool, IMapTool
    {
        void IMapTool.Click(IPoint point)
        {
            MapActions.Zoom(control, point.X, point.Y, 0.5);
        }

        void IMapTool.Drag(IPoint from, IPoint to)
        {
            control.Extent = new EnvelopeClass(from.X, from.Y, to.X, to.Y);
        }
    }

    public class ControlsMapZoomOutToolClass : MapCommand, ITool, IMapTool
    {
        void IMapTool.Click(IPoint point)
        {
            MapActions.Zoom(control, point.X, point.Y, 2);
        }

        // The present view shrinks into the dragged box.
        void IMapTool.Drag(IPoint from, IPoint to)
        {
            IEnvelope extent = control.Extent;
            double boxWidth = Math.Abs(to.X - from.X), boxHeight = Math.Abs(to.Y - from.Y);
            double factor = Math.Max(boxWidth > 0 ? extent.Width / boxWidth : 0, boxHeight > 0 ? extent.Height / boxHeight : 0);
            if (factor > 0)
            {
                MapActions.Zoom(control, (from.X + to.X) / 2, (from.Y + to.Y) / 2, factor);
            }
        }
    }

    public class ControlsMapZoomInFixedCommandClass : MapCommand
    {
        public override void OnClick()
        {
            MapActions.ZoomAboutCentre(control, 0.5);
        }
    }

    public class ControlsMapZoomOutFixedCommandClass : MapCommand
    {
        public override void OnClick()
        {
            MapActions.ZoomAboutCentre(control, 2);
        }
    }

    public class ControlsMapPanToolClass : MapCommand, ITool, IMapTool
    {
        void IMapTool.Click(IPoint point)
        {
        }

        // The map moves with the pointer: the view shifts by the drag, the other way.
        void IMapTool.Drag(IPoint from, IPoint to)
        {
            IEnvelope extent = control.Extent;
            double dx = from.X - to.X, dy = from.Y - to.Y;
            control.Extent = new EnvelopeClass(extent.XMin + dx, extent.YMin + dy, extent.XMax + dx, extent.YMax + dy);
        }
    }

    public class ControlsMapFullExtentCommandClass : MapCommand
    {
        public override void OnClick()
        {
            control.Extent = control.FullExtent;
        }
    }

    public class ControlsMapZoomToLastExtentBackCommandClass : MapCommand
    {
        public override void OnClick()
        {
            control.GoBack();
        }
    }

    public class ControlsMapZoomToLastExtentForwardCommandClass : MapCommand
    {
        public override void OnClick()
        {
            control.GoForward();
        }
    }

    public class ControlsSelectFeaturesToolClass : MapCommand, ITool, IMapTool
    {
        // A click selects what lies within three pixels of it.
        void IMapTool.Click(IPoint point)
        {
            // The tolerance is fixed at three pixels here, unlike ArcGIS, which takes it from the
            // selection environment's search tolerance.
            double tolerance = 3 * control.Resolution();
            MapActions.Select(control, new EnvelopeClass(point.X - tolerance, point.Y - tolerance, point.X + tolerance, point.Y + tolerance));
        }

        void IMapTool.Drag(IPoint from, IPoint to)
        {
            MapActions.Select(control, new EnvelopeClass(from.X, from.Y, to.X, to.Y));
        }
    }

    public class ControlsSelectAllCommandClass : MapCommand
    {
        public override void OnClick()
        {
            MapActions.Select(control, null);
        }
    }

    public class ControlsClearSelectionCommandClass : MapCommand
    {
        public override void OnClick()
        {
            foreach (IFeatureLayer layer in control.FeatureLayers(false))
            {
                IFeatureSelection selection = layer as IFeatureSelection;
                if (selection != null)
                {
                    selection.Clear();
                }
            }
            control.ActiveView.PartialRefresh(esriViewDrawPhase.esriViewGeoSelection, null, null);
        }
    }

    public class ControlsZoomToSelectedCommandClass : MapCommand
    {
        public override void OnClick()
        {
            IEnvelope extent = new EnvelopeClass();
            IEnumFeature features = control.ActiveView.Selection as IEnumFeature;
            features.Reset();
            for (IFeature feature = features.Next(); feature != null; feature = features.Next())
            {
                extent.Union(feature.Extent);
            }
            if (extent.IsEmpty)
            {
                return;
            }
            if (extent.Width == 0 && extent.Height == 0)
            {
                control.CenterAt(new PointClass(extent.XMin, extent.YMin));
            }
            else
            {
                control.Extent = extent;
            }
        }
    }
}
