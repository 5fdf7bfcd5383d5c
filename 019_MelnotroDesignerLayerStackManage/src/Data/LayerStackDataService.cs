/*
 * Reads and writes a layer stack as flat text made of '|'-separated KEY=VALUE pairs, for both
 * designer documents and stackup files, and merges a loaded stackup into an existing stack.
 * Loading first parses the whole stream into the loadedParameters dictionary. Load then pulls the
 * master stack, its substacks and its layers out of that dictionary by prefixed key names. Saving
 * appends pairs to the documentWriter buffer in the same order and copies the buffer to the stream
 * at the end. Both buffers live in fields that each public call sets up and clears, so calls on
 * one instance must not overlap.
 */
using System;
using System.Linq;
using System.Text;
using System.ComponentModel.Composition;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Melnotro.Designer.LayerStackManager.Interfaces.Data;


using Melnotro.Designer.LayerStackManager.UI;

namespace Melnotro.Designer.LayerStackManager.Data
{
    /// <summary>
    /// Exported through MEF as ILayerStackDataService, so callers obtain it by composition.
    /// </summary>
    [Export(typeof(ILayerStackDataService))]
    class LayerStackDataService : ILayerStackDataService
    {
        /// <summary>
        /// Partition codes carried in the low 16 bits of a layer id whose bits 16–23 equal 3.
        /// CreateLayer casts that word to this enum, and only the overlay, solder and paste entries
        /// produce a layer. MakeLayerPartition maps those three layer kinds back.
        /// </summary>
        enum TLayerPartition
        {
            eV7_NoLayer = 0,
            eV7_TopLayer = 1,
            eMidLayers = 2,
            eV7_BottomLayer = 3,
            eInternalPlaneLayers = 4,
            eMechanicalLayers = 5,
            eV7_TopOverlay = 6,
            eV7_BottomOverlay = 7,
            eV7_TopPaste = 8,
            eV7_BottomPaste = 9,
            eV7_TopSolder = 10,
            eV7_BottomSolder = 11,
            eV7_DrillGuide = 12,
            eV7_KeepOutLayer = 13,
            eV7_DrillDrawing = 14,
            eV7_MultiLayer = 15,
            eV7_ConnectLayer = 16,
            eV7_BackGroundLayer = 17,
            eV7_DRCErrorLayer = 18,
            eV7_HighlightLayer = 19,
            eV7_GridColor1 = 20,
            eV7_GridColor10 = 21,
            eV7_PadHoleLayer = 22,
            eV7_ViaHoleLayer = 23,
            eV7_TopPadMasterPlot = 24,
            eV7_BottomPadMasterPlot = 25,
            eV7_DRCDetailLayer = 26,
            eMidDielectricLayers = 27,
        };

        //stackup file functions
        private Dictionary<string, string> loadedParameters;
        //board file
        private StringBuilder documentWriter;

        /// <summary>
        /// Invariant culture keeps '.' as the decimal separator whatever the machine locale, so a
        /// file written on one system parses on another; the InputString readers use the same
        /// culture.
        /// </summary>
        private string ToOutputString(double value)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }

        private string ToOutputString(int value)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }

        private string ToOutputString(bool value)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }

        private double InputStringToDouble(string value)
        {
            return double.Parse(value, CultureInfo.InvariantCulture);
        }

        private int InputStringToInt(string value)
        {
            return int.Parse(value, CultureInfo.InvariantCulture);
        }

        private bool InputStringToBool(string value)
        {
            // bool.Parse ignores case, so both the 'True' written by ToOutputString and the
            // upper-cased 'TRUE' written for USEDBYPRIMS and SERVICE read back; any other text
            // throws FormatException.
            return bool.Parse(value);
        }

        /// <summary>
        /// Splits the stream character by character: '|' ends a pair, '=' switches from key to
        /// value, and end of stream flushes the last pair. Pairs with an empty key are skipped, a
        /// key without '=' gets an empty value, and a repeated key keeps its last value. An '=' is
        /// never stored, so 'A=x=y' stores 'xy' under 'A'.
        /// </summary>
        private void LoadParameters(Stream stream)
        {
            // Disposing the reader also disposes the caller's stream.
            using (StreamReader reader = new StreamReader(stream))
            {
                StringBuilder key = new StringBuilder();
                StringBuilder value = new StringBuilder();
                bool isKey = true;

                while (true)
                {
                    int input = reader.Read();
                    bool eof = input == -1;
                    char c = (char)input;

                    if (c == '|' || eof)
                    {
                        if (key.Length > 0)
                        {
                            loadedParameters[key.ToString()] = value.ToString();

                            key.Clear();
                            value.Clear();
                        }

                        // The break comes after the flush, so a final pair without a trailing '|'
                        // is still stored.
                        if (eof)
                            break;

                        isKey = true;
                    }
                    else if (c == '=')
                    {
                        isKey = false;
                    }
                    else if (isKey)
                    {
                        key.Append(c);
                    }
                    else
                    {
                        value.Append(c);
                    }
                }
            }
        }

        /// <summary>
        /// Returns null for an absent key, while an empty string means the key was present with no
        /// value; optional settings test for null to keep their defaults.
        /// </summary>
        private string GetParameter(string name)
        {
            string value;

            if (loadedParameters.TryGetValue(name, out value))
                return value;

            return null;
        }

        /// <summary>
        /// Used for keys whose absence makes the document unreadable; the exception message names
        /// the missing key.
        /// </summary>
        private string GetRequiredParameter(string name)
        {
            string value = GetParameter(name);

            if (value == null)
                throw new Exception("Data loading: the required parameter '" + name + "' is missing.");

            return value;
        }

        private void SetParameter(string name, string value)
        {
            // Each pair gets a leading '|', so successive calls build '|A=1|B=2', and Save appends
            // the closing '|'.
            documentWriter.AppendFormat("|{0}={1}", name, value);
        }

        private void SetParameter(string name, int value)
        {
            SetParameter(name, ToOutputString(value));
        }

        private void SetParameter(string name, double value)
        {
            SetParameter(name, ToOutputString(value));
        }

        private void SetParameter(string name, bool value)
        {
            SetParameter(name, ToOutputString(value));
        }

        /// <summary>
        /// Returns false when the ID key is missing, which LoadSubstacks uses as the end of its
        /// list. Once ID exists, the three flags are required and their absence throws. The Id is
        /// upper-cased, and NAME may be null.
        /// </summary>
        private bool LoadStack(LayerStack stack, string prefix)
        {
            stack.Id = GetParameter(prefix + "ID");
            if (stack.Id == null)
                return false;

            stack.Id = stack.Id.ToUpperInvariant();
            stack.Name = GetParameter(prefix + "NAME");
            stack.IsFlex = InputStringToBool(GetRequiredParameter(prefix + "ISFLEX"));
            stack.ShowTopDielectric = InputStringToBool(GetRequiredParameter(prefix + "SHOWTOPDIELECTRIC"));
            stack.ShowBottomDielectric = InputStringToBool(GetRequiredParameter(prefix + "SHOWBOTTOMDIELECTRIC"));

            return true;
        }

        /// <summary>
        /// Writes the same five keys LoadStack reads; the flags go through bool.ToString and come
        /// out as 'True' or 'False'.
        /// </summary>
        private void SaveStack(LayerStack stack, string prefix)
        {
            SetParameter(prefix + "ID", stack.Id);
            SetParameter(prefix + "NAME", stack.Name);
            SetParameter(prefix + "ISFLEX", stack.IsFlex);
            SetParameter(prefix + "SHOWTOPDIELECTRIC", stack.ShowTopDielectric);
            SetParameter(prefix + "SHOWBOTTOMDIELECTRIC", stack.ShowBottomDielectric);
        }

        /// <summary>
        /// Inverse of the partition branch of CreateLayer. Overlay, solder mask and paste mask
        /// layers map to a partition, split by Top versus any other orientation, and every other
        /// layer type throws.
        /// </summary>
        private TLayerPartition MakeLayerPartition(Layer layer)
        {
            if (layer is OverlayLayer)
            {
                OverlayLayer overlayLayer = (OverlayLayer)layer;
                if (overlayLayer.Orientation == LayerOrientation.Top)
                    return TLayerPartition.eV7_TopOverlay;
                else
                    return TLayerPartition.eV7_BottomOverlay;
            }
            else if (layer is SolderMaskLayer)
            {
                SolderMaskLayer solderMaskLayer = (SolderMaskLayer)layer;
                if (solderMaskLayer.Orientation == LayerOrientation.Top)
                    return TLayerPartition.eV7_TopSolder;
                else
                    return TLayerPartition.eV7_BottomSolder;
            }
            else if (layer is PasteMaskLayer)
            {
                PasteMaskLayer pasteMaskLayer = (PasteMaskLayer)layer;
                if (pasteMaskLayer.Orientation == LayerOrientation.Top)
                    return TLayerPartition.eV7_TopPaste;
                else
                    return TLayerPartition.eV7_BottomPaste;
            }
            else
            {
                throw new Exception();
            }
        }

        /// <summary>
        /// Maps the TYPE strings written by GetLayerType back to new layers with their orientation
        /// set. An unrecognised string returns null, and LoadLayers skips that entry.
        /// </summary>
        private Layer CreateLayerFromType(string type)
        {
            if (type == "DIELECTRIC")
                return new DielectricLayer();
            else
                if (type == "MECHANICAL")
                    return new MechanicalLayer();
                else
                    if (type == "INTERNAL_PLANE")
                        return new InternalPlaneLayer();
                    else
                        if (type == "SIGNAL")
                            return new SignalLayer { Orientation = LayerOrientation.None };
                        else
                            if (type == "SIGNAL_BOTTOM")
                                return new SignalLayer { Orientation = LayerOrientation.Bottom };
                            else
                                if (type == "SIGNAL_TOP")
                                    return new SignalLayer { Orientation = LayerOrientation.Top };
                                else
                                    if (type == "SOLDER_MASK_BOTTOM")
                                        return new SolderMaskLayer { Orientation = LayerOrientation.Bottom };
                                    else
                                        if (type == "SOLDER_MASK_TOP")
                                            return new SolderMaskLayer { Orientation = LayerOrientation.Top };
                                        else
                                            if (type == "OVERLAY_BOTTOM")
                                                return new OverlayLayer { Orientation = LayerOrientation.Bottom };
                                            else
                                                if (type == "OVERLAY_TOP")
                                                    return new OverlayLayer { Orientation = LayerOrientation.Top };
                                                else
                                                    if (type == "PASTE_MASK_BOTTOM")
                                                        return new PasteMaskLayer { Orientation = LayerOrientation.Bottom };
                                                    else
                                                        if (type == "PASTE_MASK_TOP")
                                                            return new PasteMaskLayer { Orientation = LayerOrientation.Top };

            return null;
        }

        //for board files
        private Layer CreateLayer(int layerId)
        {
            // Bit 24 must be set, or the id is rejected with an exception. Bits 16–23 select the
            // layer kind and bits 0–15 qualify it. For example, 0x01000001 gives kind 0, word 1, a
            // top signal layer; 0x0100FFFF gives a bottom signal layer; 0x01030006 gives kind 3,
            // partition 6, a top overlay.
            if((layerId & 0x01000000) == 0)
                throw new Exception();

            int highByte = (layerId & 0x00FF0000) >> 16;
            int lowWord = layerId & 0x0000FFFF;

            Layer layer;
            switch (highByte)
            {
                case 0:
                    SignalLayer signalLayer = new SignalLayer();
                    // For signal layers, word 65535 marks the bottom and 1 the top; any other word
                    // gives a signal layer with no orientation.
                    if (lowWord == 65535)
                        signalLayer.Orientation = LayerOrientation.Bottom;
                    else
                        if (lowWord == 1)
                            signalLayer.Orientation = LayerOrientation.Top;
                        else
                            signalLayer.Orientation = LayerOrientation.None;
                    layer = signalLayer;
                    break;
                case 1:
                    layer = new InternalPlaneLayer();
                    break;
                case 2:
                    layer = new MechanicalLayer();
                    break;
                case 3:
                    // Kind 3 reuses the low word as a TLayerPartition, so only partitions 6 to 11
                    // create a layer here.
                    TLayerPartition pcbLayer = (TLayerPartition)lowWord;

                    switch (pcbLayer)
                    {
                        case TLayerPartition.eV7_TopOverlay: layer = new OverlayLayer { Orientation = LayerOrientation.Top }; break;
                        case TLayerPartition.eV7_BottomOverlay: layer = new OverlayLayer { Orientation = LayerOrientation.Bottom }; break;
                        case TLayerPartition.eV7_TopSolder: layer = new SolderMaskLayer { Orientation = LayerOrientation.Top }; break;
                        case TLayerPartition.eV7_BottomSolder: layer = new SolderMaskLayer { Orientation = LayerOrientation.Bottom }; break;
                        case TLayerPartition.eV7_TopPaste: layer = new PasteMaskLayer { Orientation = LayerOrientation.Top }; break;
                        case TLayerPartition.eV7_BottomPaste: layer = new PasteMaskLayer { Orientation = LayerOrientation.Bottom }; break;
                        // Other partitions and unknown kinds return null before DataLayerId is
                        // set, and LoadLayers skips such entries.
                        default: return null;
                    }
                    break;
                case 4:
                    layer = new DielectricLayer();
                    break;
                default:
                    return null;
            }

            // Keeping the id lets SaveLayer write LAYERID instead of TYPE, so the id comes back
            // unchanged after a load and save.
            layer.DataLayerId = layerId;

            return layer;
        }

        /// <summary>
        /// Reads LAYERSUBSTACK_V8_0, _1 and onward until the first index whose ID key is absent, so
        /// indices must run contiguously from 0 and entries after a gap are never read. TYPE,
        /// USEDBYPRIMS and SERVICE are optional: the two flags default to false, and the type keeps
        /// the substack's default.
        /// </summary>
        private void LoadSubstacks(MasterLayerStack masterStack)
        {
            const int maxSubstackCount = Int32.MaxValue;
            for (int i = 0; i < maxSubstackCount; i++)
            {
                string prefix = "LAYERSUBSTACK_V8_" + i;

                //the substack itself
                LayerSubstack substack = new LayerSubstack();
                if (LoadStack(substack, prefix) == false)
                    break;

                //the extended substack properties
                string subType = GetParameter(prefix + "TYPE");
                // TYPE is stored as the integer value of LayerSubstackType and cast back without a
                // range check.
                if (subType != null)
                    substack.SubstackType = (LayerSubstackType)InputStringToInt(subType);

                bool usedByBoardPrimitives = false;
                string usedByPrims = GetParameter(prefix + "USEDBYPRIMS");
                if (usedByPrims != null)
                    usedByBoardPrimitives = InputStringToBool(usedByPrims);
                substack.UsedByBoardPrimitives = usedByBoardPrimitives;

                bool isService = false;
                string service = GetParameter(prefix + "SERVICE");
                if (service != null)
                    isService = InputStringToBool(service);
                substack.IsService = isService;

                masterStack.Substacks.Add(substack);
            }
        }

        /// <summary>
        /// Numbers substacks from 0 in list order, which gives the contiguous indices LoadSubstacks
        /// needs.
        /// </summary>
        private void SaveSubstacks(MasterLayerStack masterStack)
        {
            int substackCounter = 0;
            foreach (LayerSubstack substack in masterStack.Substacks)
            {
                string prefix = "LAYERSUBSTACK_V8_" + substackCounter;

                //the substack itself
                SaveStack(substack, prefix);
                //the extended substack properties
                SetParameter(prefix + "TYPE", (int)substack.SubstackType);
                // Written upper-cased as 'TRUE' or 'FALSE'; bool.Parse reads either case.
                SetParameter(prefix + "USEDBYPRIMS", ToOutputString(substack.UsedByBoardPrimitives).ToUpper());
                SetParameter(prefix + "SERVICE", ToOutputString(substack.IsService).ToUpper());
                ++substackCounter;
            }
        }

        /// <summary>
        /// Reads LAYER_V8_0, _1 and onward in order. An entry whose LAYERID or TYPE gives no known
        /// layer is skipped and reading continues, but an index with neither key ends the list.
        /// DisplayMeasurementSystem must already be loaded because every length is parsed in that
        /// unit, and substacks must already be loaded because per-substack keys are built from
        /// their Ids.
        /// </summary>
        private void LoadLayers(MasterLayerStack masterStack)
        {
            //stackup files don't have display unit information in the layers section
            //load it from the master stack information
            var fileUnit = masterStack.DisplayMeasurementSystem;

            const int maxLayersCount = Int32.MaxValue;
            for (int i = 0; i < maxLayersCount; i++)
            {
                string prefix = "LAYER_V8_" + i;

                Layer layer;

                //create the layer
                string dataLayerIdString = GetParameter(prefix + "LAYERID");
                // LAYERID takes precedence over TYPE when both are present.
                if (dataLayerIdString != null)
                {
                    //the layer in the layer set, retrieve the type from the id
                    layer = CreateLayer(InputStringToInt(dataLayerIdString));

                    if (layer == null)
                        continue;
                }
                else
                {
                    //the layer is not in the layer set, retrieve the type from the TYPE property
                    string layerTypeString = GetParameter(prefix + "TYPE");
                    if (layerTypeString == null)
                        break;

                    layer = CreateLayerFromType(layerTypeString);
                    if (layer == null)
                        continue;
                }

                layer.Name = GetParameter(prefix + "NAME");
                layer.Id = GetParameter(prefix + "ID");

                string usedByPrims = GetParameter(prefix + "USEDBYPRIMS");
                if (usedByPrims != null)
                    layer.UsedByBoardPrimitives = InputStringToBool(usedByPrims);

                // Per-substack keys append the substack Id and a suffix to the layer prefix. For
                // example, layer 3 and substack ABC give LAYER_V8_3_ABCCONTEXT and
                // LAYER_V8_3_ABCUSEDBYPRIMS.
                foreach (var substack in masterStack.Substacks)
                {
                    var isEnabled = false;
                    string context = GetParameter(String.Format("{0}_{1}CONTEXT", prefix, substack.Id));
                    if (context != null)
                        isEnabled = InputStringToInt(context) == 1;

                    var usedByBoardPrimitives = false;
                    string usedByPrim = GetParameter(String.Format("{0}_{1}USEDBYPRIMS", prefix, substack.Id));
                    if (usedByPrim != null)
                        usedByBoardPrimitives = InputStringToBool(usedByPrim);

                    var layerContext = substack.GetLayerContext(layer);
                    // The stored CONTEXT flag is inverted: 1 marks the layer disabled in this
                    // substack, while a missing key or any other number leaves it enabled.
                    // SaveLayer writes 0 for enabled and 1 for disabled to match.
                    layerContext.IsEnabled = !isEnabled;
                    layerContext.UsedByBoardPrimitives = usedByBoardPrimitives;
                }

                string param;

                // These are independent checks rather than an else-if chain, so a layer that
                // matches several of these types reads the keys of each one.
                if((layer is ElectricalLayer))
                {
                    param = GetParameter(prefix + "COPTHICK");
                    if (param != null)
                        ((ElectricalLayer)layer).CopperThickness = QuantitiesUtility.ParseQuantityToCoord(param, fileUnit);
                }

                if (layer is InternalPlaneLayer)
                { 
                    param = GetParameter(prefix + "PULLBACKDISTANCE");
                    if (param != null)
                        ((InternalPlaneLayer)layer).PullbackDistance = QuantitiesUtility.ParseQuantityToCoord(param, fileUnit);
                }

                if (layer is SignalLayer)
                {
                    param = GetParameter(prefix + "COMPONENTPLACEMENT");
                    if (param != null)
                        ((SignalLayer)layer).ComponentsPlacement = (LayerComponentsPlacement)InputStringToInt(param);
                }

                if (layer is DielectricLayer)
                {
                    var dielectricLayer = (DielectricLayer)layer;

                    param = GetParameter(prefix + "DIELTYPE");
                    if (param != null)
                        dielectricLayer.DielectricType = (DielectricType)InputStringToInt(param);

                    param = GetParameter(prefix + "DIELCONST");
                    if (param != null)
                        dielectricLayer.DielectricConstant = InputStringToDouble(param);

                    param = GetParameter(prefix + "DIELHEIGHT");
                    if (param != null)
                        dielectricLayer.Thickness = QuantitiesUtility.ParseQuantityToCoord(param, fileUnit);

                    param = GetParameter(prefix + "DIELMATERIAL");
                    if (param != null)
                        dielectricLayer.Material = param;
                }

                if (layer is MechanicalLayer)
                {
                    param = GetParameter(prefix + "MECHENABLED");
                    if (param != null)
                        ((MechanicalLayer)layer).MechanicalLayerEnabled = InputStringToBool(param);
                }

                masterStack.Layers.Add(layer);
            }
        }

        /// <summary>
        /// Produces the TYPE strings that CreateLayerFromType reads. The casts rely on LayerType
        /// matching the layer's class. Mask and overlay layers must be Top or Bottom, and any other
        /// orientation or layer type throws.
        /// </summary>
        private string GetLayerType(Layer layer)
        {
            switch(layer.LayerType)
            {
                case LayerType.Dielectric: return "DIELECTRIC";
                case LayerType.Mechanical: return "MECHANICAL";
                case LayerType.InternalPlane: return "INTERNAL_PLANE";

                case LayerType.Signal:
                    var signalLayer = (SignalLayer)layer;
                    switch (signalLayer.Orientation)
                    {
                        case LayerOrientation.None: return "SIGNAL";
                        case LayerOrientation.Bottom: return "SIGNAL_BOTTOM";
                        case LayerOrientation.Top: return "SIGNAL_TOP";
                        default: throw new Exception();
                    }

                case LayerType.SolderMask:
                    var solderMaskLayer = (SolderMaskLayer)layer;
                    switch (solderMaskLayer.Orientation)
                    {
                        case LayerOrientation.Bottom: return "SOLDER_MASK_BOTTOM";
                        case LayerOrientation.Top: return "SOLDER_MASK_TOP";
                        default: throw new Exception();
                    }

                case LayerType.Overlay:
                    var overlayLayer = (OverlayLayer)layer;
                    switch(overlayLayer.Orientation)
                    {
                        case LayerOrientation.Bottom: return "OVERLAY_BOTTOM";
                        case LayerOrientation.Top: return "OVERLAY_TOP";
                        default: throw new Exception();
                    }

                case LayerType.PasteMask:
                    var pasteMaskLayer = (PasteMaskLayer)layer;
                    switch(pasteMaskLayer.Orientation)
                    {
                        case LayerOrientation.Bottom: return "PASTE_MASK_BOTTOM";
                        case LayerOrientation.Top: return "PASTE_MASK_TOP";
                        default: throw new Exception();
                    }

                default: throw new Exception();
            }
        }

        /// <summary>
        /// Writes one layer under LAYER_V8_&lt;index&gt; with the same key set LoadLayers reads.
        /// Lengths are written in the stack's display unit, which Save has already written as
        /// DISPLAYUNIT.
        /// </summary>
        private void SaveLayer(MasterLayerStack masterStack, Layer layer, int index)
        {
            //stackup files don't have display unit information in the layers section
            //load it from the master stack information
            var fileUnit = masterStack.DisplayMeasurementSystem;

            string prefix = "LAYER_V8_" + index;

            // A layer that came from an id keeps it. Any other layer is identified by its TYPE
            // string, which throws for layers GetLayerType cannot name.
            if (layer.DataLayerId.HasValue)
            {
                SetParameter(prefix + "LAYERID", layer.DataLayerId.Value);
            }
            else
            {
                SetParameter(prefix + "TYPE", GetLayerType(layer));
            }

            SetParameter(prefix + "ID", layer.Id);
            SetParameter(prefix + "NAME", layer.Name);
            SetParameter(prefix + "USEDBYPRIMS", ToOutputString(layer.UsedByBoardPrimitives).ToUpper());
    
            foreach(var substack in masterStack.Substacks)
            {
                var layerContext = substack.GetLayerContext(layer);
                // 0 means enabled and 1 disabled, the inversion LoadLayers undoes.
                SetParameter(String.Format("{0}_{1}CONTEXT", prefix, substack.Id), layerContext.IsEnabled ? 0 : 1);
                SetParameter(String.Format("{0}_{1}USEDBYPRIMS", prefix, substack.Id), ToOutputString(layerContext.UsedByBoardPrimitives).ToUpper());
            }

            if(layer is ElectricalLayer)
            {
                SetParameter(prefix + "COPTHICK", QuantitiesUtility.GetQuantityFromCoord(((ElectricalLayer)layer).CopperThickness, fileUnit));
            }

            if(layer is InternalPlaneLayer)
            {
                SetParameter(prefix + "PULLBACKDISTANCE", QuantitiesUtility.GetQuantityFromCoord(((InternalPlaneLayer)layer).PullbackDistance, fileUnit));
            }

            if(layer is SignalLayer)
            {
                SetParameter(prefix + "COMPONENTPLACEMENT", (int)((SignalLayer)layer).ComponentsPlacement);
            }

            if(layer is DielectricLayer)
            {
                var dielectricLayer = (DielectricLayer)layer;

                SetParameter(prefix + "DIELTYPE", (int)dielectricLayer.DielectricType);
                SetParameter(prefix + "DIELCONST", dielectricLayer.DielectricConstant);
                SetParameter(prefix + "DIELHEIGHT", QuantitiesUtility.GetQuantityFromCoord(dielectricLayer.Thickness, fileUnit));
                SetParameter(prefix + "DIELMATERIAL", dielectricLayer.Material);
            }

            if (layer is MechanicalLayer)
            {
                SetParameter(prefix + "MECHENABLED", ((MechanicalLayer)layer).MechanicalLayerEnabled);
            }
        }

        /// <summary>
        /// Indices restart at 0 on every save and follow list order, so a layer's saved index can
        /// differ from its loaded index when earlier entries were skipped.
        /// </summary>
        private void SaveLayers(MasterLayerStack masterStack)
        {
            int layerCounter = 0;

            foreach (Layer layer in masterStack.Layers)
            {
                SaveLayer(masterStack, layer, layerCounter++);
            }
        }

        /// <summary>
        /// Requires loadedParameters to be filled first. The master keys are read before
        /// DISPLAYUNIT, DISPLAYUNIT before layers because LoadLayers parses lengths in it, and
        /// substacks before layers because layer contexts are keyed by substack Id.
        /// </summary>
        private MasterLayerStack Load()
        {
            var masterStack = new MasterLayerStack();

            // EndUpdate sits in the finally block, so the stack leaves update mode even when a
            // required key is missing and loading throws.
            masterStack.BeginUpdate();
            try
            {
                // A missing master ID throws here, because without it the document holds no stack.
                if (LoadStack(masterStack, "LAYERMASTERSTACK_V8") == false)
                    throw new Exception();

                //load Properties
                masterStack.Id = GetRequiredParameter("LAYERMASTERSTACK_V8ID");
                // PcbFileName stays null when the key is absent; the Id assigned just above
                // replaces the upper-cased one from LoadStack with the stored text.
                masterStack.PcbFileName = GetParameter("PCBFILENAME"); //not always present

                //load other settings
                masterStack.Style = (MasterStackStyle)InputStringToInt(GetRequiredParameter("LAYERMASTERSTACK_V8STYLE"));
                masterStack.DisplayMeasurementSystem = (MeasurementSystem)InputStringToInt(GetRequiredParameter("DISPLAYUNIT"));

                //load substacks & layers
                LoadSubstacks(masterStack);
                LoadLayers(masterStack);

                //handle an empty stackup that can happen with first stackup sections
                if (masterStack.Substacks.Count == 0)
                {
                    // A document with no substacks gets editing mode plus one BoardLayerStack
                    // substack in which every editable layer is enabled. Save leaves substacks out
                    // while editing mode is on, so this shape is rebuilt after a save and reload.
                    masterStack.MasterStackEditingMode = true;

                    var substack = new LayerSubstack { SubstackType = LayerSubstackType.BoardLayerStack };
                    masterStack.Substacks.Add(substack);

                    //mark all layers in it as enabled
                    foreach (var layer in masterStack.EditableLayers)
                    {
                        var layerContext = substack.GetLayerContext(layer);
                        layerContext.IsEnabled = true;
                    }
                }

                return masterStack;
            }
            finally
            {
                masterStack.EndUpdate();
            }
        }

        /// <summary>
        /// Rewinds the stream first, so a stream that was already read or written can be loaded
        /// from its start; LoadStackup reads from the current position instead.
        /// </summary>
        public MasterLayerStack LoadFromDesigner(Stream stream)
        {
            stream.Seek(0, SeekOrigin.Begin);

            loadedParameters = new Dictionary<string, string>();
            LoadParameters(stream);
            MasterLayerStack masterStack = Load();
            loadedParameters = null;

            return masterStack;
        }

        /// <summary>
        /// Accepts a document only if it contains a STACKUPVERSION key, whatever its value; without
        /// it GetRequiredParameter throws before the stack is parsed.
        /// </summary>
        public MasterLayerStack LoadStackup(Stream stream)
        {
            loadedParameters = new Dictionary<string, string>();
            LoadParameters(stream);

            //check if the file if a valid stackup file
            GetRequiredParameter("STACKUPVERSION");

            MasterLayerStack masterStack = Load();
            loadedParameters = null;
            return masterStack;
        }

        /// <summary>
        /// Writes the master stack, then its settings, then substacks and layers, and ends with '|'
        /// to close the last pair. Key order does not matter on reading, because LoadParameters
        /// collects everything into a dictionary first.
        /// </summary>
        private void Save(MasterLayerStack masterStack)
        {
            SaveStack(masterStack, "LAYERMASTERSTACK_V8");

            //save settings
            SetParameter("LAYERMASTERSTACK_V8STYLE", (int)masterStack.Style);
            SetParameter("DISPLAYUNIT", (int)masterStack.DisplayMeasurementSystem);
            SetParameter("LAYERMASTERSTACK_V8ID", masterStack.Id);

            // In editing mode substacks are left out, so reloading the result takes the
            // empty-substack path in Load and recreates the default substack.
            if (masterStack.MasterStackEditingMode == false)
            {
                SaveSubstacks(masterStack);            
            }

            SaveLayers(masterStack);

            documentWriter.Append("|");
        }

        /// <summary>
        /// Builds the whole text in memory before touching the stream. Disposing the StreamWriter
        /// also closes the caller's stream, and the default encoding is UTF-8 without a byte order
        /// mark.
        /// </summary>
        public void SaveForDesigner(MasterLayerStack masterStack, Stream stream)
        {
            documentWriter = new StringBuilder();

            Save(masterStack);

            using (StreamWriter writer = new StreamWriter(stream))
            {
                writer.Write(documentWriter.ToString());
            }

            documentWriter = null;
        }

        /// <summary>
        /// Same as SaveForDesigner, except that STACKUPVERSION=1 is written first, which
        /// LoadStackup requires.
        /// </summary>
        public void SaveStackup(MasterLayerStack masterStack, Stream stream)
        {
            documentWriter = new StringBuilder();

            //this marks the document as a stackup file
            SetParameter("STACKUPVERSION", 1);

            Save(masterStack);

            using (StreamWriter writer = new StreamWriter(stream))
            {
                writer.Write(documentWriter.ToString());
            }

            documentWriter = null;
        }

        /// <summary>
        /// Replaces the target's layers with the source's and drops target substacks that neither
        /// the substack nor any new layer marks as used by primitives. It then makes the substack
        /// count equal the source's and copies each layer's enabled state from the source substack
        /// at the same index. Per-layer UsedByBoardPrimitives in the target stays as it was.
        /// </summary>
        public void MergeStackupIntoExisting(MasterLayerStack targetMasterStack, MasterLayerStack sourceMasterStack)
        {
            targetMasterStack.BeginUpdate();

            try
            {
                //always import stackup file layers in their entirety
                targetMasterStack.Layers.Clear();
                // The Layer instances are shared with the source, not copied, so both stacks now
                // hold the same objects.
                targetMasterStack.Layers.AddRange(sourceMasterStack.Layers);

                //remove non-used substacks (if they exist), since stackup files do not support them
                LayerSubstack[] unusedSubstacks = targetMasterStack.Substacks
                    .Where(x => x.UsedByBoardPrimitives == false && targetMasterStack.Layers.Any(l => 
                        x.GetLayerContext(l).UsedByBoardPrimitives == true) == false)
                    .ToArray();

                // For example, target substacks A, B and C with only B unused leave A and C; with
                // four source substacks, source entries 2 and 3 are then appended as the same
                // objects.
                foreach (var substackToRemove in unusedSubstacks)
                    targetMasterStack.Substacks.Remove(substackToRemove);

                //adjust substack count to match
                if (targetMasterStack.Substacks.Count != sourceMasterStack.Substacks.Count)
                {
                    if (targetMasterStack.Substacks.Count < sourceMasterStack.Substacks.Count)
                    {
                        //add substacks to the loaded masterStack
                        for (int i = targetMasterStack.Substacks.Count; i < sourceMasterStack.Substacks.Count; ++i)
                        {
                            targetMasterStack.Substacks.Add(sourceMasterStack.Substacks[i]);
                        }
                    }
                    else
                    {
                        //remove substacks from the loaded masterStack
                        while (targetMasterStack.Substacks.Count != sourceMasterStack.Substacks.Count)
                        {
                            // Surplus substacks are removed from the end, whether or not they are
                            // used by primitives.
                            targetMasterStack.Substacks.RemoveAt(targetMasterStack.Substacks.Count - 1);
                        }
                    }
                }

                //copy layer contexts
                int subsStackIndex = 0;
                foreach (LayerSubstack imported in sourceMasterStack.Substacks)
                {
                    // Substacks are paired by position only, not by Id.
                    LayerSubstack current = targetMasterStack.Substacks[subsStackIndex];

                    foreach (Layer layer in targetMasterStack.Layers)
                    {
                        current.GetLayerContext(layer).IsEnabled = imported.GetLayerContext(layer).IsEnabled;
                        //leave altered UsedByPrims
                    }
                    subsStackIndex++;
                }
            }
            finally
            {
                targetMasterStack.EndUpdate();
            }
        }
    }
}
