// A plain stand-in for ArcGIS Engine (ESRI.ArcGIS.Carto): the map (layers, units, extent, graphics
// elements, selection) and the marker element. The map control draws it and listens to ViewChanged.
using System;
using System.Collections.Generic;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;

namespace ESRI.ArcGIS.Carto
{
    public class MapClass : IMap, IActiveView, IGraphicsContainer, IBasicMap
    {
        private readonly List<ILayer> layers = new List<ILayer>();
        private readonly IScreenDisplay screenDisplay = new ScreenDisplayClass();
        private IEnvelope extent;
        private IEnvelope fullExtent;

        /// <summary>Graphics elements on the map, in drawing order.</summary>
        internal readonly List<IElement> Elements = new List<IElement>();

        /// <summary>Raised when the map needs drawing again.</summary>
        internal event EventHandler ViewChanged;

        public esriUnits MapUnits { get; set; }

        // Layers: index 0 is the top layer.

        public int LayerCount { get { return layers.Count; } }

        public ILayer get_Layer(int Index)
        {
            return layers[Index];
        }

        /// <summary>Adds the layer on top of the others.</summary>
        public void AddLayer(ILayer Layer)
        {
            InsertLayer(Layer, 0);
        }

        /// <summary>Puts the layer at the given index (0 = top, LayerCount = bottom).</summary>
        internal void InsertLayer(ILayer layer, int index)
        {
            layers.Insert(index, layer);
            OnViewChanged();
        }

        /// <summary>Removes the layer from the map or from the group layer that holds it.</summary>
        public void DeleteLayer(ILayer Layer)
        {
            if (Remove(layers, Layer))
            {
                OnViewChanged();
            }
        }

        private static bool Remove(List<ILayer> list, ILayer layer)
        {
            if (list.Remove(layer))
            {
                return true;
            }
            foreach (ILayer item in list)
            {
                GroupLayerClass group = item as GroupLayerClass;
                if (group != null && Remove(group.Layers, layer))
                {
                    return true;
                }
            }
            return false;
        }

        // Active view

        /// <summary>The visible part of the map; the full extent until one is set. An empty envelope is ignored.</summary>
        public IEnvelope Extent
        {
            get { return extent == null ? FullExtent : extent.Envelope; }
            set
            {
                if (value == null || value.IsEmpty)
                {
                    return;
                }
                extent = value.Envelope;
                OnViewChanged();
            }
        }

        /// <summary>The envelope set last, else the envelope of all layers.</summary>
        public IEnvelope FullExtent
        {
            get
            {
                if (fullExtent != null)
                {
                    return fullExtent.Envelope;
                }
                IEnvelope envelope = new EnvelopeClass();
                foreach (ILayer layer in layers)
                {
                    envelope.Union(LayerExtent(layer));
                }
                return envelope;
            }
            set { fullExtent = value == null ? null : value.Envelope; }
        }

        internal static IEnvelope LayerExtent(ILayer layer)
        {
            IEnvelope envelope = new EnvelopeClass();
            ICompositeLayer composite = layer as ICompositeLayer;
            if (composite != null)
            {
                for (int i = 0; i < composite.Count; i++)
                {
                    envelope.Union(LayerExtent(composite.get_Layer(i)));
                }
            }
            else if (layer is FeatureLayerClass)
            {
                envelope.Union(((FeatureLayerClass)layer).Extent);
            }
            else if (layer is RasterLayer)
            {
                envelope.Union(((RasterLayer)layer).Extent);
            }
            return envelope;
        }

        public IScreenDisplay ScreenDisplay { get { return screenDisplay; } }

        /// <summary>The selected features of all feature layers (an IEnumFeature).</summary>
        public object Selection
        {
            get
            {
                List<IFeature> features = new List<IFeature>();
                CollectSelection(layers, features);
                return new EnumFeatureClass(features);
            }
        }

        private static void CollectSelection(List<ILayer> list, List<IFeature> features)
        {
            foreach (ILayer layer in list)
            {
                if (layer is GroupLayerClass)
                {
                    CollectSelection(((GroupLayerClass)layer).Layers, features);
                }
                else if (layer is FeatureLayerClass)
                {
                    features.AddRange(((FeatureLayerClass)layer).SelectedFeatures());
                }
            }
        }

        public void Refresh()
        {
            OnViewChanged();
        }

        public void PartialRefresh(esriViewDrawPhase phase, object Data, IEnvelope envelope)
        {
            OnViewChanged();
        }

        // Graphics container

        public void AddElement(IElement Element, int zorder)
        {
            Elements.Add(Element);
            OnViewChanged();
        }

        public void DeleteElement(IElement Element)
        {
            Elements.Remove(Element);
            OnViewChanged();
        }

        private void OnViewChanged()
        {
            if (ViewChanged != null)
            {
                ViewChanged(this, EventArgs.Empty);
            }
        }
    }

    public class MarkerElementClass : IMarkerElement, IElement
    {
        public IGeometry Geometry { get; set; }
        public IMarkerSymbol Symbol { get; set; }
    }
}
