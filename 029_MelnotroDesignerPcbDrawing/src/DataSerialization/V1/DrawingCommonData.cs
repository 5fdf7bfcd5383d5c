/*
 * Converts view component display settings and variants between their runtime objects and
 * data-contract classes for serialization. FromObject copies each setting into the data class and
 * swaps the font style for an integer id from the environment's FontStyleIdProvider. ToObject
 * builds a new settings object, looks that id up again in FontStyleProvider and sends three of the
 * colours through RenderingDefaults.IfDefault. VariantData does the same for a variant and its
 * component variations, handing each element to ComponentVariationData without any environment.
 */
using Melnotro.Designer.PcbDrawing.DataSerialization.V1;
using Melnotro.Designer.PcbDrawing.Contracts;
using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows.Media;
using System.Windows;
using PCB;



namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    /// <summary>
    /// The serializer writes the contract name, not the class name, so renaming the class keeps
    /// stored data readable while changing Name does not.
    /// </summary>
    [DataContract( Name = "ViewComponentDisplaySettings" )]
    public class ViewComponentDisplaySettingsData
    {

        [DataMember]
        public bool UseDocumentFontForDesignators { get; set; }
        /// <summary>
        /// Holds the id returned by the environment's font style id provider instead of the
        /// FontStyle object itself.
        /// </summary>
        [DataMember]
        public int FontStyleId { get; set; }
        [DataMember]
        public double MinAutoFitFontSize { get; set; }
        [DataMember]
        public double MaxAutoFitFontSize { get; set; }

        [DataMember]
        public string Variant { get; set; }

        [DataMember]
        public bool ShowTopology { get; set; }

        [DataMember]
        public Color TopologyColor { get; set; }

        [DataMember]
        public bool ShowSmdPads { get; set; }
        [DataMember]
        public Color SmdPadsColor { get; set; }

        [DataMember]
        public bool ShowThroughHolePads { get; set; }
        [DataMember]
        public Color ThroughHolePadsColor { get; set; }
        /// <summary>
        /// These data member names come from the property names and differ from the runtime
        /// ShowMask, MaskColor, ShowPaste and PasteColor they map to, so renaming these properties
        /// would change the serialized names.
        /// </summary>
        [DataMember]
        public bool ShowMaska{ get; set; }
        [DataMember]
        public Color MaskaColor{ get; set; }
        [DataMember]
        public bool ShowPasta{ get; set; }
        [DataMember]
        public Color PastaColor{ get; set; }

        [DataMember]
        public ComponentCaptionSource ComponentCaptionSource { get; set; }

        public static ViewComponentDisplaySettingsData FromObject( ViewComponentDisplaySettings obj, IFillDataEnvironment environment )
        {
            return new ViewComponentDisplaySettingsData
            {
                MinAutoFitFontSize = obj.MinAutoFitFontSize,
                MaxAutoFitFontSize = obj.MaxAutoFitFontSize,
                UseDocumentFontForDesignators = obj.UseDocumentFontForDesignators,
                Variant = obj.Variant,
                ShowTopology = obj.ShowTopology,
                TopologyColor = obj.TopologyColor,
                ShowSmdPads = obj.ShowSmdPads,
                SmdPadsColor = obj.SmdPadsColor,
                ShowThroughHolePads = obj.ShowThroughHolePads,
                ThroughHolePadsColor = obj.ThroughHolePadsColor,
                ShowMaska = obj.ShowMask,
                MaskaColor = obj.MaskColor,
                ShowPasta = obj.ShowPaste,
                PastaColor = obj.PasteColor,
                ComponentCaptionSource = obj.ComponentCaptionSource,
                FontStyleId = environment.FontStyleIdProvider.GetResourceId( obj.FontStyle )
            };
        }

        internal ViewComponentDisplaySettings ToObject( IFillObjectEnvironment environment )
        {
            var obj = new ViewComponentDisplaySettings();

            obj.MinAutoFitFontSize = MinAutoFitFontSize;
            obj.MaxAutoFitFontSize = MaxAutoFitFontSize;
            obj.UseDocumentFontForDesignators = UseDocumentFontForDesignators;
            obj.Variant = Variant;
            obj.ShowTopology = ShowTopology;
            // Topology, mask and paste colours go through RenderingDefaults.IfDefault with a
            // fallback colour, whereas the SMD and through-hole pad colours are copied unchanged.
            obj.TopologyColor = RenderingDefaults.IfDefault( TopologyColor, RenderingDefaults.DefaultTopologyColor );
            obj.ShowSmdPads = ShowSmdPads;
            obj.SmdPadsColor = SmdPadsColor;
            obj.ShowThroughHolePads = ShowThroughHolePads;
            obj.ThroughHolePadsColor = ThroughHolePadsColor;
            obj.ShowMask = ShowMaska;
            obj.MaskColor = RenderingDefaults.IfDefault( MaskaColor, RenderingDefaults.DefaultMaskColor );
            obj.ShowPaste = ShowPasta;
            obj.PasteColor = RenderingDefaults.IfDefault( PastaColor, RenderingDefaults.DefaultPasteColor );
            obj.ComponentCaptionSource = ComponentCaptionSource;

            // If the provider does not know the stored id, FontStyle keeps whatever value a new
            // ViewComponentDisplaySettings starts with, and no error is raised.
            if( environment.FontStyleProvider.Contains( FontStyleId ) )
                obj.FontStyle = environment.FontStyleProvider.GetResource( FontStyleId );

            return obj;
        }
    }

    [DataContract( Name = "Variation" )]
    internal class VariantData
    {
        [DataMember]
        public ComponentVariationData[] Variations { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public bool DoNotOverwritePCBFootprint { get; set; }

        public static VariantData FromObject( Variant obj)
        {
            return new VariantData
            {
                Name = obj.Name,
                Variations = obj.ComponentVariations.Select(cv => ComponentVariationData.FromObject(cv)).ToArray(),
                DoNotOverwritePCBFootprint = obj.DoNotOverwritePCBFootprint
            };
        }                

        /// <summary>
        /// Each stored variation is rebuilt through its own ToObject and gathered into a new array,
        /// in stored order.
        /// </summary>
        public Variant ToObject()
        {
            return new Variant
            {
                Name = Name,
                ComponentVariations = Variations.Select( vd => vd.ToObject() ).ToArray(),
                DoNotOverwritePCBFootprint = DoNotOverwritePCBFootprint
            };
        }

    }
}
