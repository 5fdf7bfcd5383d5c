/*
 * Collects meshes for the board into numbered layers, each a DXRenderingLayerContext, and sends
 * drawing calls to the layer last chosen with SetLayer. Layers are found by number in a dictionary
 * and also kept in a list in creation order. Layers, FinalizateMeshes and the bound computation
 * all walk that list. Layer 0 exists and is current after construction and after Clear, because
 * ClearLayers recreates it and selects it. CreateSingleLayer can hand out one layer as its own
 * context, sharing the same layer object.
 */
using AD.BoardRendering.Helpers;
using DirectXHelper;
using DirectXHelper.Extensions;
using DirectXHelper.Meshes;
using SharpDX;
using SharpDX.Direct3D11;
using SharpDX.Mathematics.Interop;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media.Effects;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using AD.BoardRendering;
using BoardRenderingData.Collections;

namespace DirectXHelper.BoardRendering
{
    public class DXRenderingContext : DXRenderingContextBase
    {
        /// <summary>
        /// Key into layerIndex. CurrentLayer throws if this key is missing from the dictionary, so
        /// SetLayer creates the layer before storing the index.
        /// </summary>
        uint currentLayerIndex;
        List<DXRenderingLayerContext> layerOrder;

        Dictionary<uint, DXRenderingLayerContext> layerIndex;

        public DXHelper DXHelper { get; private set; }


        public LineStylesConstantBuffer LineStylesConstantBuffer { get; private set; }

        BoundRect boundRect;

        protected override DXRenderingLayerContext CurrentLayer
        {
            get
            {
                return layerIndex[currentLayerIndex];
            }

        }
        public IEnumerable<DXRenderingLayerContext> Layers => layerOrder;

        /// <summary>
        /// Computed on first read from the visible meshes of every layer, then cached. Meshes added
        /// later are left out until Clear resets the field to null.
        /// </summary>
        public BoundRect BoundRect
        {
            get
            {
                if (boundRect == null)
                {
                    PrepareBoundRect();
                }
                return boundRect;
            }
        }

        public DXRenderingContext(DXHelper dxhelper)
        {
            this.DXHelper = dxhelper;
            this.LineStylesConstantBuffer = new LineStylesConstantBuffer(this.DXHelper.Device);
            this.boundRect = null;
            layerOrder = new List<DXRenderingLayerContext>();
            layerIndex = new Dictionary<uint, DXRenderingLayerContext>();
            ClearLayers();
        }


        private HashSet<uint> lockedLayers = new();


        void CheckLayerLocked(uint index)
        {
            if (lockedLayers.Contains(index))
                throw new System.InvalidOperationException("Layer is locked");
        }

        public override void SetLayer(uint index, bool stencilInverted)
        {
            // When layers are turned off, requests for any layer other than 0 are ignored and
            // drawing stays on the current layer.
            if (!SupportLayers && index != 0)
                return;

            CheckLayerLocked(index);
            if (!layerIndex.ContainsKey(index))
            {
                var lc = new DXRenderingLayerContext(DXHelper, stencilInverted);
                layerOrder.Add(lc);
                layerIndex.Add(index, lc);
            }
            this.currentLayerIndex = index;
        }

        public override DXRenderingContextBase CreateSingleLayer(uint index, bool stencilInverted)
        {
            CheckLayerLocked(index);
            // The returned context writes into the same layer object as this one, so the layer
            // being drawn to now cannot be handed out.
            if (index == currentLayerIndex)
                throw new System.InvalidOperationException("Can not lock current layer");
            if (!layerIndex.TryGetValue(index, out var value))
            {
                value = new DXRenderingLayerContext(DXHelper, stencilInverted);
                layerOrder.Add(value);
                layerIndex.Add(index, value);
            }

            return new DXRenderingContextSingleLayer(value);
        }

        public override uint CurrentLayerIndex
        {
            get
            {
                return this.currentLayerIndex;
            }
        }


        private void PrepareBoundRect()
        {
            var meshesToCheck = Layers.SelectMany(lc => lc.MCollectionForVisibles.CollectedMeshHelpers).ToList();

            this.boundRect = new BoundRect();
            foreach (var mesh in meshesToCheck)
            {
                this.boundRect.AddBound(mesh.Mesh.BoundRect);
            }
        }

        public void FinalizateMeshes()
        {
            foreach (var layer in Layers)
            {
                layer.FinalizateMeshes();
            }
        }

        public void Clear()
        {
            if (this.boundRect != null)
            {
                this.boundRect.Clear();
            }
            this.boundRect = null;

            this.LineStylesConstantBuffer.ClearCollection();

            // ClearLayers ends by selecting layer 0 again, which leaves the context ready for new
            // drawing.
            this.ClearLayers();
        }

        private void ClearLayers()
        {
            foreach (var layer in Layers)
            {
                layer.Clear();
            }
            layerOrder.Clear();
            layerIndex.Clear();
            SetLayer(0, false);
        }

        /// <summary>
        /// Clears layers and bounds, then disposes the line-style buffer; LineStyleToStyleIndex
        /// relies on that buffer afterwards.
        /// </summary>
        public void Dispose()
        {
            this.Clear();

            this.LineStylesConstantBuffer.Dispose();
        }

        public override int LineStyleToStyleIndex(LineStyle style)
        {
            return LineStylesConstantBuffer.LineStyleToStyleIndex(style);
        }
    }
}
