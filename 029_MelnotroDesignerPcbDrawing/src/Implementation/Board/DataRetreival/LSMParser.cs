    /*
     * Turns a pipe-separated list of KEY=VALUE layer-stack parameters into board layers,
     * substacks, Gerber extensions, impedance profiles, drill layer pairs and, on request,
     * transmission lines. The constructor parses the text once into valueList, then runs the build
     * steps in a fixed order because each reads what an earlier one produced: the printed flag
     * feeds goal types, LayerList and layerIndexMap feed the substacks, and the substacks feed
     * Gerber extensions and layer pairs. profileList feeds GetTransmissionLines. Every lookup
     * forms a key as prefix + index + suffix, and most lists are read from index 0 upward until
     * the ID key for the next index is missing. In single-layer mode only substacks and lines
     * whose substack id is a key of regions are kept.
     */
    using Melnotro.Designer.PcbDrawing.Contracts;
    using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
    using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.LayerStack;
    using PCB;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Globalization;
    using System.Linq;
    using BoardLayer = Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.LayerStack.BoardLayer;

    namespace Melnotro.Designer.PcbDrawing.Implementation.Board.DataRetreival
    {
        // ReSharper disable once InconsistentNaming
        public class LsmParser
        {
            /// <summary>
            /// Parsed from a profile's TYPE value by Enum.TryParse, so either the member names or
            /// the numeric strings 0 and 1 are accepted.
            /// </summary>
            private enum ImpedanceProfileType
            {
                Single = 0,
                Differential = 1
            }

            /// <summary>
            /// Holds one impedance profile; GetLineInfo copies its Impedance and Tolerance into
            /// each trace entry whose PROFILEID names it.
            /// </summary>
            private struct ProfileInfo
            {
                public string Id;
                public string Name; // not used
                public double Impedance;
                public string Tolerance;
                public ImpedanceProfileType Type; // not used
            }

            private const string MaterialCopper = "Copper";

            /// <summary>
            /// When this parameter equals 1, compared without regard to case, isPrinted is set and
            /// GetGoalType maps dielectric and signal layers to SurfaceFinish and Conductive goals.
            /// </summary>
            private const string MasterStackTypeParam = "LAYERMASTERSTACK_V8TYPE";
            private const string PrintedTypeValue = "1";

            private const string ProfilePrefix = "IMPEDANCEPROFILE_V8_";
            private const string TraceImpedancePrefix = "TRACEIMPEDANCE_V8_";
            private const string LayerPrefix = "LAYER_V8_";
            private const string SubStackPrefix = "LAYERSUBSTACK_V8_";
            private const string ElectricParametersPrefix = "_ELECTRICPARAMS";

            private const string LayerIdSuffix = "LAYERID";
            private const string SubStackIdSuffix = "SUBSTACKID";
            private const string IdSuffix = "ID";
            private const string TypeIdSuffix = "TYPEID";
            private const string NameSuffix = "NAME";
            private const string BotRefIdSuffix = "BOTREFID";
            private const string TopRefIdSuffix = "TOPREFID";
            private const string WidthSuffix = "WIDTH";
            private const string ImpedanceSuffix = "IMPEDANCE";
            private const string ToleranceSuffix = "TOLERANCE";
            private const string CopThickSuffix = "COPTHICK";
            private const string DielHeightSuffix = "DIELHEIGHT";
            private const string ThicknessSuffix = "Thickness";
            private const string EtchSuffix = "ETCH";
            private const string ProfileIdSuffix = "PROFILEID";
            private const string GapSuffix = "GAP";
            private const string TLTypeNameSuffix = "TLTYPENAME";
            private const string ClearanceSuffix = "CLEARANCETOPLANE";
            private const string DielConstSuffix = "DIELCONST";
            private const string ManufacturerSuffix = "Manufacturer";
            private const string ProcessSuffix = "Process";
            private const string LossTangentSuffix = "LossTangent";
            private const string FrequencySuffix = "Frequency";
            private const string DescriptionSuffix = "Description";
            private const string GlassTransTempSuffix = "GlassTransTemp";
            private const string CommentSuffix = "Comment";
            private const string NoteSuffix = "Note";
            private const string ConstructionsSuffix = "Constructions";
            private const string SolidSuffix = "Solid";
            private const string ResinSuffix = "Resin";
            private const string MaterialSuffix = "$LSM$Material";
            private const string DielTypeSuffix = "DIELTYPE";
            /// <summary>
            /// Format string filled with a substack id, so id S1 gives _S1CONTEXT; appended to a
            /// layer's key it tells whether that layer belongs to the substack.
            /// </summary>
            private const string SubstackContextSuffix = "_{0}CONTEXT";
            private const string FlexSuffix = "ISFLEX";
            private const string WeightSuffix = "$LSM$Weight";
            private const string LayerIsHiddenSuffix = "ISHIDDEN";
            private const string ProfileTypeSuffix = "TYPE";
            /// <summary>
            /// Used as a suffix after a trace index despite the Prefix name, giving keys like
            /// TRACEIMPEDANCE_V8_0_ELECTRICPARAMS_Z, or the _Zdif form for differential lines.
            /// </summary>
            private const string CalculatedImpedancePrefix = ElectricParametersPrefix + "_Z";
            private const string CalculatedImpedanceDiffPrefix = ElectricParametersPrefix + "_Zdif";
            private const string DifferentialSuffix = "DIFFERENTIAL";
            private const string TypeSuffix = "TYPE";
            /// <summary>
            /// Format strings filled with a substack id; the pair index and a suffix follow, as in
            /// VIASPAN_V8_S1_0FIRSTLAYERID.
            /// </summary>
            private const string ViaSpanPrefix = "VIASPAN_V8_{0}_";
            private const string DrillPairPrefix = "DRILLPAIR_V8_{0}_";
            private const string FirstLayerIdSuffix = "FIRSTLAYERID";
            private const string LastLayerIdSuffix = "LASTLAYERID";
            private const string SymmetricSuffix = "SYMMETRIC";
            private const string IsAdvancedSuffix = "ISADVANCED";
            private const string IsSurfaceFinishSuffix = "ISSURFACEFINISH";
            private const string IsMiscSuffix = "ISMISC";
            private const string IsPlatingSuffix = "ISPLATING";
            private const string IsStiffenerSuffix = "ISSTIFFENER";
            private const string IsAdhesiveSuffix = "ISADHESIVE";

            private readonly IMeasurementUnitsService measurementUnitsService;

            /// <summary>
            /// All parameters keyed by trimmed name; built once in the constructor and only read
            /// afterwards.
            /// </summary>
            private readonly Dictionary<string, string> valueList;
            /// <summary>
            /// Keyed by the value of each profile's ID parameter, which trace entries reference
            /// through PROFILEID.
            /// </summary>
            private Dictionary<string, ProfileInfo> profileList;

            private bool isPrinted;

            /// <summary>
            /// Maps a substack id to its region outlines; supplies each substack's regions and, in
            /// single-layer mode, decides which substacks and lines are kept.
            /// </summary>
            private readonly Dictionary<string, List<Tuple<string, DrawingPolySegment[]>>> regions;

            public List<BoardLayerStack> SubStackList { get; private set; }
            public List<BoardLayer> LayerList { get; private set; }
            
            /// <summary>
            /// Parallel to LayerList: entry i holds the LSM layer index that LayerList[i] was read
            /// from, because hidden or unparsable layers leave gaps; BuildSubStackList needs it to
            /// read per-substack layer keys.
            /// </summary>
            private List<int> layerIndexMap = new List<int>();

            public List<LayerPair> LayerPairs { get; private set; }

            /// <summary>
            /// Overlay layers stay in the list even when marked hidden.
            /// </summary>
            private static readonly LayerType[] IgnoreHiddenLayerTypes = {
                LayerType.TopOverlay,
                LayerType.BottomOverlay,
            };

            /// <summary>
            /// Infix variants tried in order between index and suffix; the empty variant comes
            /// first, so the plain key wins over the $LSM$ forms.
            /// </summary>
            private static readonly string[] LsmNoVariants = new[] { "", "$LSM$" };
            private static readonly string[] LsmSuffixPartVariants = new[] { "", "$LSM$", "$LSM$Imported.", "$LSM$Material." };

            private readonly IPCB_Board board;

            /// <summary>
            /// True when the board reports a non-zero single-layer state; it filters substacks and
            /// transmission lines.
            /// </summary>
            private bool singleLayerMode;

            public LsmParser(string source, IMeasurementUnitsService measurementUnitsService,
                Dictionary<string, List<Tuple<string, DrawingPolySegment[]>>> regions, IPCB_Board board)
            {
                this.measurementUnitsService = measurementUnitsService;
                this.regions = regions;
                this.board = board;
                // Each |-separated entry is split at its first = only, so values may contain =,
                // and entries without = are dropped. Keys and values are trimmed, and two entries
                // with the same trimmed key make ToDictionary throw.
                valueList = source
                    .Split('|')
                    .Select(kv => kv.Split(new[] { '=' }, 2))
                    .Where(kv => kv.Length == 2)
                    .ToDictionary(kv => kv[0].Trim(), kv => kv[1].Trim());

                var boardAsBoardEx = board as IPCB_BoardEx;
                singleLayerMode = IPCB_BoardExHelper.GetState_SingleLayer(boardAsBoardEx).ID != 0;
                // Order matters: isPrinted must be known before goal types are set, and LayerList
                // and layerIndexMap before substacks. Substacks must exist before Gerber
                // extensions, which look up flex substacks, and before layer pairs.
                GetMasterStackParams();
                BuildLayerList();
                BuildSubStackList();
                FillGerberExtension();
                BuildImpedanceProfileList();
                BuildLayerPairsList();
            }


            #region Get Param Value

            /// <summary>
            /// The key is prefix, index and suffix run together, so LAYER_V8_ + 3 + NAME gives
            /// LAYER_V8_3NAME; returns false with a null value when the key is absent.
            /// </summary>
            private bool TryGetParamValue(string prefix, int index, string suffix, out string value)
            {
                string name = ConcatParamName(prefix, index, suffix);
                if (valueList.ContainsKey(name))
                {
                    value = valueList[name];
                    return true;
                }

                value = null;
                return false;
            }

            /// <summary>
            /// False when the key is missing or its value is not an integer; value is 0 in both
            /// cases.
            /// </summary>
            private bool TryGetIntParamValue(string prefix, int index, string suffix, out int value)
            {
                value = 0;
                return TryGetParamValue(prefix, index, suffix, out var valueString)
                    && int.TryParse(valueString, out value);
            }

            /// <summary>
            /// Same lookup as TryGetParamValue but yields an empty string for a missing key, so
            /// callers cannot tell a missing value from an empty one.
            /// </summary>
            private string GetParamValue(string prefix, int index, string suffix)
            {
                string name = ConcatParamName(prefix, index, suffix);
                if (valueList.ContainsKey(name))
                    return valueList[name];
                return string.Empty;
            }

            /// <summary>
            /// When the value starts with a GUID followed by a colon, only the text after the colon
            /// is returned. A value with no colon, a colon at position 0 or a non-GUID prefix comes
            /// back whole.
            /// </summary>
            private string GetPredefinedParamValue(string prefix, int index, string suffix, string[] variants)
            {
                string value = GetParamValue(prefix, index, suffix, variants);
                if (!string.IsNullOrEmpty(value))
                {
                    int guidSepIndex = value.IndexOf(':');
                    if (guidSepIndex > 0 && Guid.TryParse(value.Substring(0, guidSepIndex), out Guid dummyGuid))
                    {
                        return value.Substring(guidSepIndex + 1);
                    }
                    return value;
                }
                return string.Empty;
            }


            /// <summary>
            /// Tries each variant inserted before the suffix and returns the first key present.
            /// With LsmSuffixPartVariants and suffix Comment at index 2 it checks
            /// LAYER_V8_2Comment, then LAYER_V8_2$LSM$Comment, LAYER_V8_2$LSM$Imported.Comment and
            /// LAYER_V8_2$LSM$Material.Comment.
            /// </summary>
            private string GetParamValue(string prefix, int index, string suffix, string[] variants)
            {
                foreach (string variant in variants)
                {
                    string name = ConcatParamName(prefix, index, variant + suffix);
                    if (valueList.ContainsKey(name))
                        return valueList[name];
                }
                return string.Empty;
            }

            /// <summary>
            /// Parses with invariant culture, so 4.3 reads as 4.3 whatever the current culture; a
            /// missing or unparsable value gives 0.
            /// </summary>
            private double GetDoubleParamValue(string prefix, int index, string suffix, string[] variants)
            {
                if (!double.TryParse(GetParamValue(prefix, index, suffix, variants), NumberStyles.Float, CultureInfo.InvariantCulture, out double value))
                {
                    value = 0;
                }
                return value;
            }

            /// <summary>
            /// bool.TryParse accepts true or false in any letter case; anything else, including a
            /// missing key, yields false.
            /// </summary>
            private bool GetBooleanParamValue(string prefix, int index, string suffix, string[] variants)
            {
                if (!bool.TryParse(GetParamValue(prefix, index, suffix, variants), out bool value))
                {
                    value = false;
                }
                return value;
            }

            private double GetDoubleParamValue(string prefix, int index, string suffix) => 
                GetDoubleParamValue(prefix, index, suffix, LsmNoVariants);

            #endregion

            #region General

            /// <summary>
            /// Builds the line at one TRACEIMPEDANCE index. A null result ends
            /// GetTransmissionLines' loop, and that happens when LAYERID, PROFILEID or SUBSTACKID
            /// is missing, so such a gap ends the reading of later indices.
            /// </summary>
            private TransmissionLineInfo GetLineInfo(int index)
            {
                TransmissionLineInfo res = new TransmissionLineInfo();
                if (!TryGetParamValue(TraceImpedancePrefix, index, LayerIdSuffix, out var value))
                    return null;
                // A LAYERID that names no kept layer leaves TraceLayer and TraceLayerOrder unset,
                // but the line is still built.
                var layer = LayerList.FirstOrDefault(x => x.Key == value);
                
                if (layer != null)
                {
                    res.TraceLayerOrder = LayerList.IndexOf(layer);
                    res.TraceLayer = layer.Name;
                }

                bool isDifferential = false;
                if (TryGetParamValue(TraceImpedancePrefix, index, DifferentialSuffix, out value))
                {
                    // DIFFERENTIAL is read with bool.Parse, so a value other than true or false
                    // throws instead of defaulting.
                    isDifferential = bool.Parse(value);
                }


                if (!TryGetParamValue(TraceImpedancePrefix, index, ProfileIdSuffix, out value))
                {
                    return null;
                }
                // The profile id must be a key built by BuildImpedanceProfileList; an unknown id
                // throws KeyNotFoundException.
                var profile = profileList[value];
                res.TargetImpedance = profile.Impedance;
                res.TargetTolerance = profile.Tolerance;

                if (!TryGetParamValue(TraceImpedancePrefix, index, SubStackIdSuffix, out value))
                {
                    return null;
                }
                res.SubStackID = value;
                // SubStack is null when the id matches no kept substack, as happens for substacks
                // dropped in single-layer mode.
                res.SubStack = SubStackList.FirstOrDefault(x => x.Id == value)?.Name;

                List<string> referenceList = new List<string>();
                // The top reference is added before the bottom one; ids that name no kept layer
                // yield null and are filtered out below.
                if (TryGetParamValue(TraceImpedancePrefix, index, TopRefIdSuffix, out value))
                {
                    referenceList.Add(LayerList.FirstOrDefault(x => x.Key == value)?.Name);
                }
                if (TryGetParamValue(TraceImpedancePrefix, index, BotRefIdSuffix, out value))
                {
                    referenceList.Add(LayerList.FirstOrDefault(x => x.Key == value)?.Name);
                }
                res.ReferenceLayers = referenceList.Where(x => x != null).ToArray();

                if (TryGetParamValue(TraceImpedancePrefix, index, WidthSuffix, out value))
                {
                    res.LowerTraceWidth = measurementUnitsService.ParseLength(value, MeasurementSystem.Millimeters);

                    if (!(TryGetParamValue(TraceImpedancePrefix, index, EtchSuffix, out value) &&
                          double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out double etch)))
                    {
                        // Without a usable ETCH factor, etch is infinite, so thickness / etch is 0
                        // and the upper width equals the lower width.
                        etch = double.PositiveInfinity;
                    }

                    double layerThickness = layer != null ? layer.Thickness : 0;
                    // Etch narrows the top of the trace by thickness / etch on each side: lower
                    // width 0.1, thickness 0.035 and etch 2 give 0.1 - 2 * 0.0175 = 0.065. A trace
                    // layer that was not found counts as zero thickness.
                    res.UpperTraceWidth = res.LowerTraceWidth - 2 * (layerThickness / etch);
                }


                // Gap is read only for differential lines.
                if (isDifferential && TryGetParamValue(TraceImpedancePrefix, index, GapSuffix, out value))
                {
                    res.Gap = measurementUnitsService.ParseLength(value, MeasurementSystem.Millimeters);
                }

                // Differential lines read the Zdif value and single lines the Z value; a value
                // TryParseResistance rejects leaves CalculatedImpedance unset.
                string impedancePrefix = isDifferential ? CalculatedImpedanceDiffPrefix : CalculatedImpedancePrefix;

                if (TryGetParamValue(TraceImpedancePrefix, index, impedancePrefix, out value) &&
                    measurementUnitsService.TryParseResistance(value, out double impedance))
                {
                    res.CalculatedImpedance = impedance;
                }

                // ReSharper disable StringLiteralTypo
                if (TryGetParamValue(TraceImpedancePrefix, index, TLTypeNameSuffix, out value))
                {
                    res.LineType = value;
                }

                if (TryGetParamValue(TraceImpedancePrefix, index, ClearanceSuffix, out value))
                {
                    res.Clearance = measurementUnitsService.ParseLength(value, MeasurementSystem.Millimeters);
                }

                // ReSharper restore StringLiteralTypo

                return res;
            }

            private string ConcatParamName(string prefix, int index, string suffix)
            {
                return $"{prefix}{index}{suffix}";
            }

            /// <summary>
            /// True for integer layer-type values 2–31, 39–54 and 57–72 inclusive;
            /// FillGerberExtension forces a number onto extensions of those types.
            /// </summary>
            private bool IsGerberNumberedSuffix(LayerType layerType)
            {
                int layerValue = (int)layerType;
                return (layerValue >= 2 && layerValue <= 31) ||
                       (layerValue >= 39 && layerValue <= 54) ||
                       (layerValue >= 57 && layerValue <= 72);
            }

            /// <summary>
            /// Copper thickness is tried first, then dielectric height, then Thickness or
            /// $LSM$Thickness; a layer with none of them has thickness 0.
            /// </summary>
            private double GetLayerThickness(int id)
            {
                if (!TryGetParamValue(LayerPrefix, id, CopThickSuffix, out var value) &&
                    !TryGetParamValue(LayerPrefix, id, DielHeightSuffix, out value))
                {

                    value = GetParamValue(LayerPrefix, id, ThicknessSuffix, LsmNoVariants);
                }

                if (!string.IsNullOrEmpty(value))
                {
                    return measurementUnitsService.ParseLength(value, MeasurementSystem.Millimeters);
                }

                return 0;
            }

            /// <summary>
            /// isPrinted stays false when the parameter is absent or holds any value other than 1.
            /// </summary>
            private void GetMasterStackParams()
            {
                if (valueList.TryGetValue(MasterStackTypeParam, out var typeName))
                {
                    if (string.Compare(typeName, PrintedTypeValue, true, CultureInfo.InvariantCulture) == 0)
                    {
                        isPrinted = true;
                    }
                }
            }

            /// <summary>
            /// Checks layer kinds in a fixed priority, so a layer matching several kinds gets the
            /// first: paste mask, solder mask, dielectric, signal, internal plane, overlay,
            /// keep-out, coverlay outline, mechanical, then the advanced flags. Anything else is
            /// Other.
            /// </summary>
            private GoalType GetGoalType(V7_Layer vsevenLayer, int index)
            {
                bool isMask = vsevenLayer.IsBottomSolder() || vsevenLayer.IsTopSolder();
                bool isPasteMask = vsevenLayer.IsPasteMaskLayer();
                bool isDielectric = vsevenLayer.IsDielectricLayer();
                bool isSignal = vsevenLayer.IsSignalLayer();
                bool isInternalPlane = vsevenLayer.IsInternalPlaneLayer();
                bool isOverlay = vsevenLayer.IsOverlayLayer();
                bool isKeepOut = vsevenLayer.IsKeepOutLayer();
                bool isMechanical = vsevenLayer.IsMechanicalLayer();
                bool isCoverlayOutline = vsevenLayer.IsCoverlayOutlineLayer();

                GoalType goal = GoalType.Other;

                if (isPasteMask)
                    goal = GoalType.PasteMask;
                else if (isMask)
                    goal = GoalType.SolderMask;
                else if(isDielectric)
                {
                    // Within dielectrics, ISSTIFFENER is checked before ISADHESIVE; in printed
                    // mode every dielectric becomes SurfaceFinish whichever flag is set.
                    if (TryGetParamValue(LayerPrefix, index, IsStiffenerSuffix, out string sValue)
                        && bool.TryParse(sValue, out bool isSurfaceFinish)
                        && isSurfaceFinish)
                    {
                        goal = isPrinted ? GoalType.SurfaceFinish : GoalType.Stiffener;
                    }
                    else if (TryGetParamValue(LayerPrefix, index, IsAdhesiveSuffix, out sValue)
                             && bool.TryParse(sValue, out isSurfaceFinish)
                             && isSurfaceFinish)
                    {
                        goal = isPrinted ? GoalType.SurfaceFinish : GoalType.Adhesive;
                    }
                    else
                    {
                        goal = isPrinted ? GoalType.SurfaceFinish : GoalType.Dielectric;
                    }
                }
                else if (isSignal)
                    goal = isPrinted ? GoalType.Conductive : GoalType.Signal;
                else if (isInternalPlane)
                    goal = GoalType.InternalPlane;
                else if (isOverlay)
                    goal = GoalType.Legend;
                else if (isKeepOut)
                    goal = GoalType.KeepOut;
                else if (isCoverlayOutline)
                    goal = GoalType.Coverlay;
                else if (isMechanical)
                    goal = GoalType.Documentation;
                else if (TryGetParamValue(LayerPrefix, index, IsAdvancedSuffix, out string sValue)
                         && bool.TryParse(sValue, out bool isAdvanced) && isAdvanced)
                {

                    // An advanced layer takes the first true flag among surface finish, plating
                    // and misc; with none set it stays Other.
                    if (TryGetParamValue(LayerPrefix, index, IsSurfaceFinishSuffix, out sValue)
                        && bool.TryParse(sValue, out bool isSurfaceFinish) && isSurfaceFinish)
                    {
                        goal = GoalType.SurfaceFinish;
                    } 
                    else if (TryGetParamValue(LayerPrefix, index, IsPlatingSuffix, out sValue)
                             && bool.TryParse(sValue, out bool isPlating) && isPlating)
                    {
                        goal = GoalType.Plating;
                    } 
                    else if (TryGetParamValue(LayerPrefix, index, IsMiscSuffix, out sValue)
                             && bool.TryParse(sValue, out bool isMisc) && isMisc)
                    {
                        goal = GoalType.Misc;
                    }
                }

                return goal;
            }

            /// <summary>
            /// Hidden means ISHIDDEN, in plain or $LSM$ form, parses as true.
            /// </summary>
            private bool IsLayerHidden(int index, LayerType type)
            {
                return GetBooleanParamValue(LayerPrefix, index, LayerIsHiddenSuffix, LsmNoVariants) &&
                       !IgnoreHiddenLayerTypes.Contains(type);
            }

            /// <summary>
            /// Reads LAYER_V8_{index} entries from 0 while their ID key exists and skips layers
            /// with a non-integer LAYERID or marked hidden. The rest are appended to LayerList in
            /// LSM order, with their source index in layerIndexMap.
            /// </summary>
            private void BuildLayerList()
            {
                // Maps each board layer object's ID string to its V7 layer number, so an LSM ID
                // written as a string can still be resolved; duplicate IDs would make ToDictionary
                // throw.
                var layerLookup = BoardRetrievalHelper.GetBoardLayers(board).ToDictionary(x => (x.LayerObject as IPCB_LayerObject2).ID(), x => (int)x.V7Layer.ID);
                LayerList = new List<BoardLayer>();
                int index = 0;
                int electricalIndex = 0;
                while (valueList.ContainsKey(ConcatParamName(LayerPrefix, index, IdSuffix)))
                {
                    // The idea is to create LayerType from ID which is a integer number
                    // In a newly generated LSM file we have many ID like 0, 1, 2, 3, ..., 69, 70, 71, 701, 702, ..., 727 representing TV6 Layers
                    // The problem is that later (since 17.1) AD began to save layer not by an id value
                    // but by a special string for legacy TV6 Layers
                    // (see LsmGenRegister.cpp Register::LayerIDAsString or BoardHelper.cs LsmLayerIDHelper::GetSpecialLayerIDAsString, for example)
                    // so the old logic of converting string to id type is failed some times
                    if (!TryGetIntParamValue(LayerPrefix, index, LayerIdSuffix, out var valueInt))
                    {
                        // The index still advances, so a skipped entry does not stop the loop;
                        // only a missing ID key does.
                        index++;
                        continue;
                    }
                    var v7Layer = new V7_Layer().CreateFromIntegerForSave(valueInt);
                    var layerType = (LayerType)(int)v7Layer.ID;


                    if (IsLayerHidden(index, layerType))
                    {
                        index++;
                        continue;
                    }
                    // Id always comes from LAYERID; IdInBoard prefers the board lookup by the raw
                    // ID string and falls back to that same number.
                    var layerIdFromBoard = (int)v7Layer.ID;
                    var layerIdFromParser = GetParamValue(LayerPrefix, index, IdSuffix);
                    // this is to succeed for cases when we have old TV6_Layer.ID as string
                    if (!layerLookup.TryGetValue(layerIdFromParser, out var layerId)) // get id from the lookup table or from the parser
                    {
                        layerId = layerIdFromBoard;
                    }
                    var layerInfo = new BoardLayer
                    {
                        Id = layerIdFromBoard,
                        IdInBoard = layerId,
                        Key = layerIdFromParser,
                        Name = GetParamValue(LayerPrefix, index, NameSuffix),
                        Color = BoardRetrievalHelper.GetLayerColor(board, v7Layer),
                        Material = GetParamValue(LayerPrefix, index, MaterialSuffix),
                        GoalType = GetGoalType(v7Layer, index),
                        LayerType = layerType,
                        DielectricType = DielectricType.NoDielectric,
                        Dk = GetDoubleParamValue(LayerPrefix, index, DielConstSuffix),
                        Df = GetDoubleParamValue(LayerPrefix, index, LossTangentSuffix, LsmSuffixPartVariants),
                        Comment = GetParamValue(LayerPrefix, index, CommentSuffix, LsmSuffixPartVariants),
                        Description = GetParamValue(LayerPrefix, index, DescriptionSuffix, LsmSuffixPartVariants),
                        Frequency = GetParamValue(LayerPrefix, index, FrequencySuffix, LsmSuffixPartVariants),
                        GlassTransTemp = GetParamValue(LayerPrefix, index, GlassTransTempSuffix, LsmSuffixPartVariants),
                        Manufacturer = GetPredefinedParamValue(LayerPrefix, index, ManufacturerSuffix, LsmSuffixPartVariants),
                        Note = GetParamValue(LayerPrefix, index, NoteSuffix, LsmSuffixPartVariants),
                        Process = GetPredefinedParamValue(LayerPrefix, index, ProcessSuffix, LsmSuffixPartVariants),
                        Weight = GetParamValue(LayerPrefix, index, WeightSuffix),
                        Constructions = GetParamValue(LayerPrefix, index, ConstructionsSuffix, LsmSuffixPartVariants),
                        Solid = GetParamValue(LayerPrefix, index, SolidSuffix, LsmSuffixPartVariants),
                        Resin = GetParamValue(LayerPrefix, index, ResinSuffix, LsmSuffixPartVariants)
                    };
                    // Only Signal and InternalPlane layers default to Copper; Conductive layers
                    // from printed stacks keep an empty material.
                    if (string.IsNullOrEmpty(layerInfo.Material) &&
                        (layerInfo.GoalType == GoalType.Signal || layerInfo.GoalType == GoalType.InternalPlane))
                    {
                        layerInfo.Material = MaterialCopper;
                    }
                    // DIELTYPE is kept only if it is an integer defined in DielectricType;
                    // otherwise NoDielectric stays.
                    if (TryGetIntParamValue(LayerPrefix, index, DielTypeSuffix, out int temp)
                        && Enum.IsDefined(typeof(DielectricType), temp))
                    {
                        layerInfo.DielectricType = (DielectricType)temp;
                    }
                    // Electrical layers are numbered from 1 in list order among kept layers, so
                    // signal, plane, signal get 1, 2 and 3; layers with other goals are left
                    // unnumbered.
                    if (layerInfo.GoalType == GoalType.Conductive || layerInfo.GoalType == GoalType.Signal ||
                        layerInfo.GoalType == GoalType.InternalPlane || layerInfo.GoalType == GoalType.NonConductive)
                        layerInfo.ElectricalLayerNumber = ++electricalIndex;

                    layerInfo.Thickness = GetLayerThickness(index);
                    LayerList.Add(layerInfo);
                    layerIndexMap.Add(index);
                    index++;
                }

                // Z positions need every thickness, so they are set only after the whole list is
                // built.
                UpdateLayerZ(LayerList);
            }

            /// <summary>
            /// Copies an extension to every substack entry with the same Key. This is needed
            /// because BuildSubStackList may hold renamed clones that are not the LayerList object.
            /// </summary>
            private void FillSubstacksGerber(string key, string value)
            {
                for (int i = 0; i < SubStackList.Count; i++)
                {
                    var subStack = SubStackList[i];
                    for (int j = 0; j < subStack.Stack.Length; j++)
                    {
                        if (subStack.Stack[j].Key == key)
                        {
                            subStack.Stack[j].GerberExtension = value;
                        }
                    }
                }
            }

            /// <summary>
            /// Returns the position in SubStackList, counting all substacks, of the first flex
            /// substack holding the key, or -1.
            /// </summary>
            private int FindInFlex(string key)
            {
                for (int i = 0; i < SubStackList.Count; i++)
                {
                    var subStack = SubStackList[i];
                    if (subStack.IsFlex)
                    {
                        for (int j = 0; j < subStack.Stack.Length; j++)
                        {
                            if (subStack.Stack[j].Key == key)
                            {
                                return i;
                            }
                        }
                    }
                }

                return -1;
            }

            private bool IsSpecialFlexLayer(LayerType type)
            {
                // There are four possible layers for rigid but which can exist in the same single board:
                // BottomOverlay, TopOverlay, BottomSolder, TopSolder
                // GetGerberExtension doesn't know anything about flex/rigid boards (sigh)
                // so we need to do something here to get correct extensions for the case above
                if (type == LayerType.TopSolder ||
                    type == LayerType.BottomSolder ||
                    type == LayerType.TopOverlay ||
                    type == LayerType.BottomOverlay)
                {
                    return true;
                }
                return false;
            }

            /// <summary>
            /// Gives each layer a unique Gerber extension in LayerList order, so when names collide
            /// the earlier layer keeps the plain or lower-numbered name. Solder and overlay layers
            /// pass the index of their flex substack so rigid and flex copies can differ; a blank
            /// base extension leaves the layer without one.
            /// </summary>
            private void FillGerberExtension()
            {
                var usedExtensions = new List<string>();
                for (int i = 0; i < LayerList.Count; i++)
                {
                    var layer = LayerList[i];
                    int flexIndex = -1;
                    if (IsSpecialFlexLayer(layer.LayerType))
                    {
                        flexIndex = FindInFlex(layer.Key);
                    }
                    var tmp = LayerStackHelper.GetGerberExtension(layer.LayerType, layer.DielectricType, flexIndex);
                    if (!string.IsNullOrWhiteSpace(tmp))
                    {
                        // Forced numbering applies only outside flex substacks; flex solder and
                        // overlay layers and other types use GetUniqueName's defaults.
                        bool allowIndexWithoutMNumber = (flexIndex == -1 && IsGerberNumberedSuffix(layer.LayerType));
                        // Numbered kinds take their number right after the name from 1 (G1, GP1, GM1).
                        tmp = allowIndexWithoutMNumber
                            ? Helper.GetUniqueName(tmp, usedExtensions, suffixStartNumber: 1, suffixSpaces: 0, forceSuffixNumber: true)
                            : Helper.GetUniqueName(tmp, usedExtensions);
                        usedExtensions.Add(tmp);
                        layer.GerberExtension = tmp;
                        FillSubstacksGerber(layer.Key, tmp);
                    }
                }
            }

            /// <summary>
            /// Both passes key on the entry whose Id equals the top copper layer's; entries before
            /// it in the list receive no Z from either loop.
            /// </summary>
            private void UpdateLayerZ(List<BoardLayer> layers)
            {
                double currentZ = 0;
                bool passed = false;
                V7_Layer topLayer = new V7_Layer(TV6_Layer.eV6_TopLayer);
                // The first pass stacks downward from 0 starting at the top layer: thicknesses
                // 0.035 then 0.2 give spans of 0 to -0.035 and -0.035 to -0.235.
                for (int i = 0; i < layers.Count; i++)
                {
                    var layer = layers[i];
                    if (layer.Id == topLayer.ID) passed = true;
                    if (passed)
                    {
                        layer.ZTop = currentZ;
                        currentZ -= layer.Thickness;
                        layer.ZBottom = currentZ;
                    }
                }

                currentZ = 0;
                passed = false;
                // The second pass starts after the top layer and stacks upward from 0, reassigning
                // every later entry, while the top layer keeps its first-pass values.
                for (int i = 0; i < layers.Count; i++)
                {
                    var layer = layers[i];
                    if (passed)
                    {
                        layer.ZBottom = currentZ;
                        currentZ += layer.Thickness;
                        layer.ZTop = currentZ;
                    }
                    if (layer.Id == topLayer.ID)
                        passed = true;
                }
            }

            /// <summary>
            /// Reads IMPEDANCEPROFILE_V8_{index} entries from 0 while the ID key exists. NAME and
            /// TYPE are read with the indexer and so must be present, while IMPEDANCE and TOLERANCE
            /// are optional.
            /// </summary>
            private void BuildImpedanceProfileList()
            {
                profileList = new Dictionary<string, ProfileInfo>();
                int index = 0;

                string id = ConcatParamName(ProfilePrefix, 0, IdSuffix);
                while (valueList.ContainsKey(id))
                {
                    var info = new ProfileInfo
                    {
                        Id = id,
                        Name = valueList[ConcatParamName(ProfilePrefix, index, NameSuffix)]
                    };
                    // An unmatched type value leaves Type at its default, Single.
                    if (Enum.TryParse(valueList[ConcatParamName(ProfilePrefix, index, ProfileTypeSuffix)],
                            out ImpedanceProfileType type))
                    {
                        info.Type = type;
                    }

                    string name = ConcatParamName(ProfilePrefix, index, ImpedanceSuffix);
                    if (valueList.ContainsKey(name) &&
                        measurementUnitsService.TryParseResistance(valueList[name], out double impedance))
                    {
                        info.Impedance = impedance;
                    }

                    if (TryGetParamValue(ProfilePrefix, index, ToleranceSuffix, out var value))
                    {
                        info.Tolerance = value;
                    }

                    // Keyed by the ID parameter's value, which is what PROFILEID refers to; a
                    // repeated ID value makes Add throw.
                    profileList.Add(valueList[id], info);
                    index++;
                    id = ConcatParamName(ProfilePrefix, index, IdSuffix);
                }
            }

            /// <summary>
            /// Reads LAYERSUBSTACK_V8_{index} entries from 0 while the ID key exists; each substack
            /// collects the kept layers whose per-substack context is missing or 0.
            /// </summary>
            private void BuildSubStackList()
            {
                SubStackList = new List<BoardLayerStack>();
                for (int substackIndex = 0; valueList.ContainsKey(ConcatParamName(SubStackPrefix, substackIndex, IdSuffix)); substackIndex++)
                {
                    var id = GetParamValue(SubStackPrefix, substackIndex, IdSuffix);
                    var name = GetParamValue(SubStackPrefix, substackIndex, NameSuffix);

                    if (!TryGetParamValue(SubStackPrefix, substackIndex, FlexSuffix, out var sValue) ||
                        !bool.TryParse(sValue, out var isFlex))
                    {
                        isFlex = false;
                    }

                    // layerIndexMap turns a LayerList position back into its LSM index, so keys
                    // such as LAYER_V8_{lsmIndex}_S1CONTEXT can be read.
                    var substackContextParam = string.Format(SubstackContextSuffix, id);
                    var layers = new List<BoardLayer>();
                    for (int layerIndex = 0; layerIndex < LayerList.Count && layerIndex < layerIndexMap.Count; layerIndex++)
                    {
                        if (!TryGetIntParamValue(LayerPrefix, layerIndexMap[layerIndex], substackContextParam, out var contextValue) || contextValue == 0) // 0 means in stack, 1 - hidden, 2 - undefined
                        {
                            var layer = LayerList[layerIndex];
                            // A per-substack name such as LAYER_V8_4_S1NAME renames only a clone,
                            // so LayerList and other substacks keep the shared name; unchanged
                            // layers are the same object as in LayerList.
                            if (TryGetParamValue(LayerPrefix, layerIndexMap[layerIndex], $"_{id}{NameSuffix}", out var layerName) && layer.Name != layerName)
                            {
                                layer = layer.Clone();
                                layer.Name = layerName;
                            }

                            layers.Add(layer);
                        }
                    }

                    // Skip other substacks if in single board mode.
                    if (!singleLayerMode || regions.ContainsKey(id))
                    {
                        // Substacks without an entry in regions get an empty region array.
                        var stack = layers.ToArray();
                        if (!regions.TryGetValue(id, out var substackregions))
                        {
                            substackregions = Enumerable.Empty<Tuple<string, DrawingPolySegment[]>>().ToList();
                        }

                        SubStackList.Add(new BoardLayerStack(id, name, isFlex, stack, substackregions.ToArray()));
                    }
                }
            }

            /// <summary>
            /// Re-reads the trace entries on each call, so every call returns new line objects.
            /// Indices advance even for lines dropped in single-layer mode, and the kept lines are
            /// ordered by trace layer position and numbered from 1.
            /// </summary>
            public TransmissionLineStructure GetTransmissionLines()
            {
                var structure = new TransmissionLineStructure();

                var lines = new List<TransmissionLineInfo>();
                TransmissionLineInfo line;
                int index = 0;
                while ((line = GetLineInfo(index)) != null)
                {
                    index++;

                    if (!singleLayerMode || regions.ContainsKey(line.SubStackID))
                    {
                        lines.Add(line);
                    }
                }

                // OrderBy is stable, so lines on the same layer keep their LSM order before Ids
                // 1..n are assigned.
                structure.Lines = lines.OrderBy(line => line.TraceLayerOrder).ToArray();
                for (int i = 0; i < structure.Lines.Length; i++)
                    structure.Lines[i].Id = i + 1;

                return structure;
            }

            /// <summary>
            /// Via spans are read before back-drill pairs, so within a substack the regular and
            /// micro-via pairs come first. Each pair is kept only if both of its end layers are in
            /// LayerList.
            /// </summary>
            private void BuildLayerPairsList()
            {
                var stackPairs = new Dictionary<BoardLayerStack, List<LsmLayerPair>>();

                ReadLayerPairs(stackPairs, false);
                ReadLayerPairs(stackPairs, true);

                LayerPairs = new List<LayerPair>();
                foreach (var stackEntry in stackPairs)
                {
                    var stack = stackEntry.Key;
                    var stackIds = new[] {stack.Id };

                    foreach (LsmLayerPair lsmPair in stackEntry.Value)
                    {
                        var lastLayer = LayerList.FirstOrDefault(l => l.Key == lsmPair.LastLayerId);
                        var firstLayer = LayerList.FirstOrDefault(l => l.Key == lsmPair.FirstLayerId);
                        if (lastLayer != null && firstLayer != null)
                        {
                            // LayerPair receives the last layer's id before the first layer's id.
                            LayerPairs.Add(new LayerPair(lastLayer.Id, firstLayer.Id, lsmPair.Kind, stackIds));
                            // A symmetric pair also adds its mirror, found by GetOppositeLayer
                            // over the substacks; the mirror is dropped if either end has no
                            // opposite.
                            if (lsmPair.Symmetric)
                            {
                                lastLayer = LayerStackHelper.GetOppositeLayer(SubStackList, lastLayer.Id);
                                firstLayer = LayerStackHelper.GetOppositeLayer(SubStackList, firstLayer.Id);
                                if (lastLayer != null && firstLayer != null)
                                {
                                    LayerPairs.Add(new LayerPair(lastLayer.Id, firstLayer.Id, lsmPair.Kind, stackIds));
                                }
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Scans VIASPAN_V8_{stackId}_ or DRILLPAIR_V8_{stackId}_ entries from 0 while the ID
            /// key exists. Entries with an unknown type or a missing end layer are skipped without
            /// ending the scan.
            /// </summary>
            private void ReadLayerPairs(Dictionary<BoardLayerStack, List<LsmLayerPair>> stackPairs, bool isBackDrill)
            {
                // Read all drill pairs per subStack
                foreach (var subStack in SubStackList)
                {
                    var index = 0;
                    var id = "";
                    var paramPrefix = string.Format(isBackDrill ? DrillPairPrefix : ViaSpanPrefix, subStack.Id);
                    while(TryGetParamValue(paramPrefix, index, IdSuffix, out id))
                    {
                        // The index is advanced before the checks, so a skipped entry still moves
                        // the loop forward.
                        var paramIndex = index++;
                        if (ReadLayerPairType(paramPrefix, paramIndex, isBackDrill, out var kind)
                            && TryGetParamValue(paramPrefix, paramIndex, FirstLayerIdSuffix, out var firstId)
                            && TryGetParamValue(paramPrefix, paramIndex, LastLayerIdSuffix, out var lastId))
                        {
                            // Symmetric property exists only for V7Via
                            if (!TryGetParamValue(paramPrefix, paramIndex, SymmetricSuffix, out var sValue)
                                || !bool.TryParse(sValue, out var isSymmetric))
                            {
                                isSymmetric = false;
                            }

                            // Temporary store it in a per subStack entires.
                            var lsmPair = new LsmLayerPair
                            {
                                Id = id, Kind = kind, FirstLayerId = firstId, LastLayerId = lastId,
                                Symmetric = isSymmetric,
                            };
                            var subStackPairs = GetSubstackPairs(stackPairs, subStack);
                            subStackPairs.Add(lsmPair);
                        }
                    }
                }
            }

            /// <summary>
            /// Back-drill pairs are always Backdrill. Span TYPE values 0–2 map to Regular and 3–4
            /// to MicroViaDrill, and any other or missing value makes the caller skip the pair.
            /// </summary>
            private bool ReadLayerPairType(string paramPrefix, int index, bool isBackDrill, out TDrillLayerPairType type)
            {
                type = TDrillLayerPairType.Backdrill;
                if (isBackDrill)
                {
                    return true;
                }
                else
                {
                    if (!TryGetParamValue(paramPrefix, index, "TYPE", out var typeStr))
                    {
                        return false;
                    }

                    switch (typeStr)
                    {
                        case "0":
                        case "1":
                        case "2":
                            type = TDrillLayerPairType.Regular;
                            return true;
                        case "3":
                        case "4":
                            type = TDrillLayerPairType.MicroViaDrill;
                            return true;
                    }
                    return false;
                }
            }

            /// <summary>
            /// Get-or-create: the list is stored in stackPairs on first use, so later pairs of the
            /// same substack append to it.
            /// </summary>
            private List<LsmLayerPair> GetSubstackPairs(Dictionary<BoardLayerStack, List<LsmLayerPair>> stackPairs, BoardLayerStack stack)
            {
                if (!stackPairs.TryGetValue(stack, out var res))
                {
                    res = new List<LsmLayerPair>();
                    stackPairs.Add(stack, res);
                }

                return res;
            }
            #endregion
        }
    }
