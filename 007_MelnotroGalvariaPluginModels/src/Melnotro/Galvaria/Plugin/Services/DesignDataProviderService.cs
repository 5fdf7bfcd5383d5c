/*
 * Gathers manufacturing data for one project from its loaded PCB board and, if a BOM path is set,
 * its BOM document, and returns it as a single ProjectDesignData. GetProjectDesignData loads the
 * board (asking the repository for a corrected path if the first load fails). It then builds
 * pick-and-place specs by walking every component, and passes those specs into the BOM step so BOM
 * lines can borrow each part's through-hole flag. Next it reads the board's manufacturing info for
 * clearances, holes, silk, assembly, size and layers. Layers come from the layer stack manager
 * server when it can be loaded, otherwise from the board's own layer objects. Every PCB iterator
 * created here is destroyed in a finally block, and the finished result is logged in serialized
 * form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melnotro.Galvaria.Contracts.Enums;
using Melnotro.Galvaria.Contracts.Model;
using Melnotro.Galvaria.Contracts.Model.ProjectDesignData;
using Melnotro.Galvaria.Contracts.Repositories;
using Melnotro.Galvaria.Contracts.Serialization;
using Melnotro.Galvaria.Contracts.Services;
using Melnotro.Galvaria.Plugin.DxpIntegration;
using Melnotro.Galvaria.Plugin.Extensions;
using Melnotro.Galvaria.Plugin.Infrastructure;
using Melnotro.Galvaria.Plugin.Models.ProjectDesignData;
using Melnotro.Data.Dimensional;
using PCB;
using DXP;
using EDP;

namespace Melnotro.Galvaria.Plugin.Services;
/// <summary>
/// Holds no per-call state besides the injected serializer, so each GetProjectDesignData call reads
/// the board afresh.
/// </summary>
public class DesignDataProviderService : IDesignDataProviderService
{
    /// <summary>
    /// Used both to detect a copper weight already given in ounces and as the suffix appended after
    /// conversion, so the two stay consistent.
    /// </summary>
    private const string OunceUnitKey = "oz";
    /// <summary>
    /// Only used at the end of GetProjectDesignData to write the whole result to the log.
    /// </summary>
    private readonly ILogSerializer logSerializer;

    /// <summary>
    /// Initializes a new instance of the <see cref="DesignDataProviderService"/> class.
    /// </summary>
    /// <param name="logSerializer">Log serializer</param>
    public DesignDataProviderService(ILogSerializer logSerializer)
    {
        this.logSerializer = logSerializer;
    }

    /// <summary>
    /// Resolves a layer stack type GUID through LayerTypeToNameMap; a GUID not in the map yields
    /// (Unknown, "Unknown") instead of throwing, so new or foreign layer types still produce a
    /// layer entry.
    /// </summary>
    private Tuple<LayerType, string> GetLayerTypeByTypeId(Guid layerType)
    {
        if (!LayerTypeToNameMap.ContainsKey(layerType))
        {
            return new Tuple<LayerType, string>(LayerType.Unknown, "Unknown");
        }

        return LayerTypeToNameMap[layerType];
    }

    /// <summary>
    /// Turns the dielectric kind into the text stored as TypeName for fallback dielectric layers; a
    /// kind not listed here gives an empty string rather than an error.
    /// </summary>
    private string GetMaterialTypeString(PCB.IPCB_DielectricLayer layer)
    {
        switch (layer.GetState_DielectricType())
        {
            case PCB.TDielectricType.eNoDielectric:
                return "None";
            case PCB.TDielectricType.eCore:
                return "Core";
            case PCB.TDielectricType.ePrePreg:
                return "Prepreg";
            case PCB.TDielectricType.eSurfaceMaterial:
                return "Surface Material";
            case PCB.TDielectricType.eFilm:
                return "Film";
            default:
                return string.Empty;
        }
    }

    /// <summary>
    /// Fallback layer source used when the layer stack manager is unavailable. It is lazy: nothing
    /// is read from the board until the caller enumerates it, which GetPCBSpecsAndLayers does at
    /// once through AddRange. Each `if` below is independent, so an object matching more than one
    /// layer interface yields one entry per matching branch.
    /// </summary>
    private IEnumerable<ILayerInfoData> GetLayersFromBoard(PCB.IPCB_Board board)
    {
        PCB.IPCB_LayerObjectIterator layerIterator = board.BoardIterator_LayerObjects();

        while (layerIterator.Next())
        {
            // The iterator reports a V7 layer; converting it to a V6 id is needed for the class
            // and default-type helpers, and objects with no V6 equivalent are skipped.
            PCB.TV6_Layer layerId = new PCB.V7_Layer(layerIterator.Layer().Data).V6Layer();
            if (layerId == PCB.TV6_Layer.eV6_NoLayer)
            {
                continue;
            }

            PCB.TV6_LayerClass layerClass = PCB.Utils.LayerClass_V6_LayerID(layerId);
            // Keeps only electrical, dielectric, solder mask and paste layers; mechanical, overlay
            // and other classes produce no entry.
            if (layerClass is not (PCB.TV6_LayerClass.eLayerClass_Electrical or PCB.TV6_LayerClass.eLayerClass_Dielectric or PCB.TV6_LayerClass.eLayerClass_Mask or PCB.TV6_LayerClass.eLayerClass_Paste))
            {
                continue;
            }

            PCB.IPCB_LayerObject layerObject = layerIterator.LayerObject();
            if (layerObject == null)
            {
                continue;
            }

            // Thickness is read once here and truncated to int for the electrical and dielectric
            // entries, so a fractional value such as 12.7 is stored as 12.
            double layerThickness = layerObject.GetState_Thickness();
            if (layerObject is PCB.IPCB_ElectricalLayer { })
            {
                PCB.IPCB_ElectricalLayer electrical = layerObject as PCB.IPCB_ElectricalLayer;
                PCB.TMechanicalLayerKind returnStructureKind = PCB.IPCB_ElectricalLayerHelper.GetReturnStructureKind(electrical);
                // A conductive return structure on an electrical layer is reported as an Abstract
                // entry whose copper weight is the return structure thickness, converted to text.
                if (returnStructureKind == PCB.TMechanicalLayerKind.eMechanicalLayerKind_Conductive)
                {
                    yield return new LayerInfoData
                    {
                        Name = electrical.GetState_Name(),
                        Material = electrical.GetState_ReturnStructureName(),
                        DielectricConstant = null,
                        CopperWeight = electrical.GetState_ReturnStructureThickness().ToString(),
                        Type = LayerType.Abstract,
                        TypeName = "Abstract",
                        Number = null,
                        Thickness = (int)layerThickness
                    };
                }

                // A non-conductive return structure gets the same Abstract entry but with no
                // copper weight and zero thickness.
                if (returnStructureKind == PCB.TMechanicalLayerKind.eMechanicalLayerKind_NonConductive)
                {
                    yield return new LayerInfoData
                    {
                        Name = electrical.GetState_Name(),
                        Material = electrical.GetState_ReturnStructureName(),
                        DielectricConstant = null,
                        CopperWeight = null,
                        Type = LayerType.Abstract,
                        TypeName = "Abstract",
                        Number = null,
                        Thickness = 0
                    };
                }
            }

            if (layerObject is PCB.IPCB_DielectricLayer { })
            {
                PCB.IPCB_DielectricLayer dielectricLayer = layerObject as PCB.IPCB_DielectricLayer;
                // Dielectric entries carry the frequency-based dielectric constant as text and the
                // dielectric kind from GetMaterialTypeString as TypeName.
                yield return new LayerInfoData
                {
                    Name = dielectricLayer.GetState_Name(),
                    Material = dielectricLayer.GetState_Material(),
                    DielectricConstant = dielectricLayer.GetState_DielectricByFrequency().ToString(),
                    CopperWeight = null,
                    Type = LayerType.Dielectric,
                    TypeName = this.GetMaterialTypeString(dielectricLayer),
                    Number = null,
                    Thickness = (int)layerThickness
                };
            }

            if (layerObject is PCB.IPCB_Layer { })
            {
                PCB.IPCB_Layer pcbLayer = layerObject as PCB.IPCB_Layer;
                PCB.TV6_LayerDefaultType standardTypeByLayerId = PCB.Utils.LayerDefaultType_OfLayer(pcbLayer.GetState_LayerID());

                // Only layers whose default type is Plane or Signal pass; anything else ends this
                // iteration with no copper entry. The layers that pass are the ones later counted
                // as copper layers.
                if (standardTypeByLayerId != PCB.TV6_LayerDefaultType.eDefaultType_Plane && standardTypeByLayerId != PCB.TV6_LayerDefaultType.eDefaultType_Signal)
                {
                    continue;
                }

                bool isCopper = standardTypeByLayerId is PCB.TV6_LayerDefaultType.eDefaultType_Plane or PCB.TV6_LayerDefaultType.eDefaultType_Signal;
                // Copper entries from this path get an empty material and zero thickness; only the
                // copper weight carries a value.
                yield return new LayerInfoData
                {
                    Name = pcbLayer.GetState_Name(),
                    Material = string.Empty,
                    DielectricConstant = null,
                    CopperWeight = pcbLayer.GetCopperWeight().ToString(),
                    Type = isCopper ? LayerType.Conductive : LayerType.NonConductive,
                    TypeName = isCopper ? "Conductive" : "NonConductive",
                    Number = null,
                    Thickness = 0
                };
            }
        }
    }

    /// <summary>
    /// Copies the board outline into a plain array, one segment per outline point. An outline with
    /// zero points gives an empty array rather than null.
    /// </summary>
    private PCB.SPolySegment[] GetBoardOutline(PCB.IPCB_Board board)
    {
        PCB.IPCB_BoardOutline boardOutline = board.GetState_BoardOutline();
        int pointCount = boardOutline.GetState_PointCount();
        PCB.SPolySegment[] polySegments = new PCB.SPolySegment[pointCount];

        for (int i = 0; i < pointCount; i++)
        {
            // Data unwraps the segment wrapper into the SPolySegment value stored in the result.
            PCB.SPolySegment segment = boardOutline.GetState_Segments(i).Data;
            polySegments[i] = segment;
        }

        return polySegments;
    }

    private bool IsRigidFlex(PCB.IPCB_Board board)
    {
        // Rigid flex designs contain multiple layer stacks with different properties,
        // such as flexible layers (e.g., polyimide, Mylar) and rigid layers (e.g., FR-4).
        // Manufacturers need to know this to apply the correct fabrication and handling processes.
        PCB.IPCB_BoardRegionsManager boardRegionManager = (board as PCB.IPCB_BoardEx).GetState_BoardRegionManager();

        // Stops at the first region whose layer stack is flex; a board with no regions, or only
        // rigid ones, returns false.
        for (int i = 0; i < boardRegionManager.GetProperty_BoardRegionCount(); i++)
        {
            if (boardRegionManager.GetProperty_BoardRegion(i).GetState_LayerStack().GetState_IsFlex())
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Finds the smallest center-to-center distance between any two points, skipping pairs where
    /// one point is on the top layer and the other on the bottom. Fewer than two points gives
    /// int.MaxValue.
    /// </summary>
    private int GetMin2PointsDistance(IReadOnlyList<LayerPoint> points)
    {
        if (points.Count <= 1)
        {
            return int.MaxValue;
        }

        // Squared distances are compared so that no square root is taken per pair. The root is
        // taken once at the end, because the smallest squared distance also gives the smallest
        // distance.
        double min = double.MaxValue;

        for (int i = 0; i < points.Count; i++)
        {
            DXP.SPoint coords = points[i].Point;
            PCB.TV6_Layer currentLayer = points[i].Layer;

            // Starting j at i + 1 visits each unordered pair once, e.g. 4 pads give 6 comparisons.
            // Because of that, both orders of the top/bottom combination must be checked below.
            for (int j = i + 1; j < points.Count; j++)
            {
                PCB.TV6_Layer anotherLayer = points[j].Layer;
                // Top and bottom pads sit on opposite faces of the board, so their planar distance
                // is not treated as a pitch.
                if (currentLayer == PCB.TV6_Layer.eV6_BottomLayer && anotherLayer == PCB.TV6_Layer.eV6_TopLayer)
                {
                    continue;
                }

                if (anotherLayer == PCB.TV6_Layer.eV6_BottomLayer && currentLayer == PCB.TV6_Layer.eV6_TopLayer)
                {
                    continue;
                }

                DXP.SPoint anotherCoords = points[j].Point;
                double dx = anotherCoords.X - coords.X;
                double dy = anotherCoords.Y - coords.Y;
                // Example: pads at (0,0) and (300,400) on the same layer give dx=300 and dy=400,
                // so the squared distance is 250000 and the pitch is 500.
                double squaredDistance = (dx * dx) + (dy * dy);
                min = squaredDistance < min ? squaredDistance : min;
            }
        }

        // If every pair was a top/bottom pair, min never changed and int.MaxValue is returned.
        // Otherwise the root is truncated to whole PCB coordinates.
        return min != double.MaxValue ? (int)Math.Sqrt(min) : int.MaxValue;
    }

    /// <summary>
    /// Calculates the minimum center-to-center distance between pad pairs
    /// in a component:
    /// - Pads on the same layer (or a layer and a multi-layer) are considered connected;
    /// - Pads on the top and the bottom layer are not considered connected;
    /// </summary>
    /// <param name="component">PCB component (package)</param>
    /// <returns>Pitch in PCB coordinates if the component has 2 or more pads and component is not null; otherwise <see cref="int.MaxValue"/></returns>
    internal int GetPCBComponentPitch(PCB.IPCB_Component component)
    {
        if (component == null)
        {
            return int.MaxValue;
        }

        // The group iterator must be released by the component that created it; the finally block
        // does this even when the return inside try is taken.
        PCB.IPCB_GroupIterator iterator = component.GroupIterator_Create();

        try
        {
            // All layers are included so pads on the top, bottom and multi-layer are all collected
            // before the top/bottom exclusion is applied.
            iterator.AddFilter_AllLayers();
            iterator.AddFilter_ObjectSet(new PCB.TObjectSet(PCB.TObjectId.ePadObject));

            // The `as` cast turns an end of iteration into null, which ends the loop. The
            // object-set filter keeps the iterator to pad objects.
            PCB.IPCB_Pad pad = iterator.FirstPCBObject() as PCB.IPCB_Pad;
            List<LayerPoint> padCoords = new List<LayerPoint>();

            while (pad != null)
            {
                // Each pad is reduced to its layer and center location, which is all
                // GetMin2PointsDistance needs.
                padCoords.Add(new LayerPoint { Layer = pad.GetState_Layer(), Point = new DXP.SPoint { X = pad.GetState_XLocation(), Y = pad.GetState_YLocation() } });
                pad = iterator.NextPCBObject() as PCB.IPCB_Pad;
            }

            return this.GetMin2PointsDistance(padCoords);
        }
        finally
        {
            component.GroupIterator_Destroy(ref iterator);
        }
    }

    /// <summary>
    /// Scans every component on the board for the smallest pad pitch and returns that pitch with
    /// the winning component's designator. With no components it returns int.MaxValue and an empty
    /// string.
    /// </summary>
    internal (int pitch, string designator) GetMinComponentPitch(PCB.IPCB_Board board)
    {
        int minPitch = int.MaxValue;
        PCB.IPCB_BoardIterator iterator = board.BoardIterator_Create();
        try
        {
            iterator.AddFilter_AllLayers();
            iterator.AddFilter_ObjectSet(new PCB.TObjectSet(PCB.TObjectId.eComponentObject));
            PCB.IPCB_Component component = iterator.FirstPCBObject() as PCB.IPCB_Component;
            // Seeding with the first component means a board whose components all report
            // int.MaxValue still returns the first component's designator.
            PCB.IPCB_Component minPitchComponent = component;
            while (component != null)
            {
                int componentPitch = this.GetPCBComponentPitch(component);
                // The strict comparison keeps the earlier component when two components have the
                // same pitch.
                if (componentPitch < minPitch)
                {
                    minPitchComponent = component;
                }

                minPitch = Math.Min(minPitch, componentPitch);
                component = iterator.NextPCBObject() as PCB.IPCB_Component;
            }

            // The null-conditional chain yields an empty designator when there is no component or
            // its name object or text is missing.
            string componentDesignator = minPitchComponent?.GetState_Name()?.GetState_Text() ?? string.Empty;

            if (minPitchComponent != null)
            {
                Logger.Info($"Component: {componentDesignator} Pitch: {minPitch}");
            }

            return (minPitch, componentDesignator);
        }
        finally
        {
            board.BoardIterator_Destroy(ref iterator);
        }
    }

    /// <summary>
    /// Builds the layer list and the board-level specs together. Copper layers are counted from
    /// whichever layer source was used, so the count depends on the types that source assigns.
    /// </summary>
    private (IPCBSpecsData pcbSpecs, IEnumerable<ILayerInfoData> layers) GetPCBSpecsAndLayers(IProjectInfo projectInfo, PCB.IPCB_ManufacturingInfo manufacturingInfo, PCB.IPCB_Board board)
    {
        List<ILayerInfoData> layers = new List<ILayerInfoData>();
        // The server is started before the lookup so that GetServerModuleByName can return it. If
        // the lookup returns no ILayerStackManager, layers come from GetLayersFromBoard.
        DXP.GlobalVars.Client.StartServer("LayerStackManager");

        if (DXP.GlobalVars.Client.GetServerModuleByName("LayerStackManager") is PCB.ILayerStackManager layerStackManager)
        {
            // The provider is registered for this board by the manager, and the finally block
            // below removes it again, even when reading a layer throws.
            PCB.ILayerStackProvider layerStackProvider = layerStackManager.GetLayerStackProvider(board);
            try
            {
                // Only the default stack is read; other stacks on a rigid-flex board are not
                // listed.
                PCB.ILayerStackInfo layerStackInfo = layerStackProvider.GetDefaultStack();
                for (int i = 0; i < layerStackInfo.GetLayersCount(); i++)
                {
                    PCB.ILayerInfo layerInfo = layerStackInfo.GetLayerInfo(i);
                    LayerType layerType = LayerType.Unknown;
                    string layerTypeName = string.Empty;

                    // A missing or non-numeric layer number becomes -1 and is then stored as null
                    // in the entry.
                    if (!int.TryParse(layerInfo.GetState_Number(), out int number))
                    {
                        number = -1;
                    }

                    string layerTypeId = layerInfo.GetState_TypeId();
                    // An empty type id leaves the type Unknown with an empty name. A non-empty id
                    // that is not a valid GUID makes Guid.Parse throw.
                    if (!string.IsNullOrEmpty(layerTypeId))
                    {
                        (layerType, layerTypeName) = this.GetLayerTypeByTypeId(Guid.Parse(layerTypeId));
                    }

                    string copperWeight = layerInfo.GetState_CustomProperty("Weight");
                    // Weights that already mention "oz" in any letter case are kept verbatim.
                    // Others are parsed, converted to ounces and rounded to two decimals; e.g. a
                    // value that converts to 1.0 oz becomes "1oz". Text that does not parse is
                    // kept unchanged.
                    if (!string.IsNullOrEmpty(copperWeight) && copperWeight.IndexOf(OunceUnitKey, StringComparison.OrdinalIgnoreCase) == -1)
                    {
                        if (MassValue.TryParse(copperWeight, out var copperMass))
                        {
                            var converted = copperMass.ConvertTo(MassUnit.Ounce);
                            var gramsMass = Math.Round(converted.Value, 2);

                            copperWeight = $"{gramsMass}{OunceUnitKey}";
                        }
                    }

                    layers.Add(new LayerInfoData
                    {
                        Number = number < 0 ? null : number,
                        Name = layerInfo.GetState_Name(),
                        Material = layerInfo.GetState_Material(),
                        DielectricConstant = layerInfo.GetState_DielectricConstant(),
                        Color = layerInfo.GetState_CustomProperty("Material.Color"),
                        CopperWeight = copperWeight,
                        MaterialFrequency = layerInfo.GetState_CustomProperty("Material.Frequency"),
                        MaterialLossTangent = layerInfo.GetState_CustomProperty("LossTangent"),
                        MaterialGlassTransTemp = layerInfo.GetState_CustomProperty("Material.GlassTransTemp"),
                        MaterialSolid = layerInfo.GetState_CustomProperty("Material.Solid"),
                        Process = layerInfo.GetState_CustomProperty("Process"),
                        ComponentPlacement = layerInfo.GetState_CustomProperty("ComponentPlacement"),
                        Type = layerType,
                        TypeName = layerTypeName,
                        Thickness = layerInfo.GetState_Thickness()
                    });
                }
            }
            finally
            {
                // The provider is removed only if one was obtained, which pairs the cleanup with
                // the GetLayerStackProvider call above.
                if (layerStackProvider != null)
                {
                    layerStackManager.RemoveLayerStackProvider(board);
                }
            }
        }
        else
        {
            layers.AddRange(this.GetLayersFromBoard(board));
        }

        PCB.IPCB_ManufacturingInfo_Board boardInfo = manufacturingInfo.GetBoardInfo();
        int copperLayerCount = 0;

        // Counts Conductive, Signal, Plane and Foil entries as copper. In the fallback path only
        // the plane and signal entries (typed Conductive) count; Abstract and Dielectric entries
        // never do.
        foreach (ILayerInfoData layer in layers)
        {
            if (layer.Type is LayerType.Conductive or LayerType.Signal or LayerType.Plane or LayerType.Foil)
            {
                copperLayerCount++;
            }
        }

        (int minComponentPitch, string minComponentPitchComponentName) = this.GetMinComponentPitch(board);
        // Order quantity and colors come from the project settings, while size, thickness, pitch,
        // rigid-flex state and outline are read from the board.
        IPCBSpecsData pcbSpecs = new PCBSpecsData
        {
            OrderQuantity = projectInfo.BoardCount,
            Width = boardInfo.GetWidth(),
            Height = boardInfo.GetHeight(),
            BoardThickness = boardInfo.GetBoardThickness(),
            CopperLayerCount = copperLayerCount,
            SolderMaskColor = projectInfo.BoardPreferences.SolderMaskColor.ToString(),
            SilkScreenColor = projectInfo.BoardPreferences.SilkScreenColor.ToString(),
            IsRigidFlex = this.IsRigidFlex(board),
            MinComponentPitch = minComponentPitch,
            MinComponentPitchComponentName = minComponentPitchComponentName,
            BoardOutline = this.GetBoardOutline(board)
        };

        return (pcbSpecs, layers);
    }

    /// <summary>
    /// Copies one clearance record field for field. It is called twice, once for the inner-layer
    /// minimums and once for the outer-layer minimums.
    /// </summary>
    private IClearanceData GetClearanceData(PCB.IPCB_ManufacturingInfo_Clearance clearanceInfo)
    {
        return new ClearanceData
        {
            MinTraceWidth = clearanceInfo.GetMinTraceWidth(),
            PadInnerLayerInsulation = clearanceInfo.GetPadInnerLayerInsulation(),
            PadAnnularRing = clearanceInfo.GetPadAnnularRing(),
            PadToPadClearance = clearanceInfo.GetPadToPadClearance(),
            SolderMaskExpansion = clearanceInfo.GetSolderMaskExpansion(),
            SolderMaskSliver = clearanceInfo.GetSolderMaskSliver(),
            TraceToBoardEdgeClearance = clearanceInfo.GetTraceToBoardEdgeClearance(),
            TraceToPadClearance = clearanceInfo.GetTraceToPadClearance(),
            TraceToTraceClearance = clearanceInfo.GetTraceToTraceClearance(),
            ViaAnnularRing = clearanceInfo.GetViaAnnularRing(),
            ViaInnerLayerInsulation = clearanceInfo.GetViaInnerLayerInsulation()
        };
    }

    /// <summary>
    /// Each aspect ratio is formatted as "dividend:divisor" only when its getter returns true, e.g.
    /// 10 and 1 give "10:1". Otherwise the field stays an empty string.
    /// </summary>
    private IHolesData GetHolesData(PCB.IPCB_ManufacturingInfo_Holes holesInfo)
    {
        string laserDrillMinAspectRatio = string.Empty;
        // The same out variables are reused for all four ratio calls; each value is read only
        // right after the call that reported success.
        if (holesInfo.GetMinLaserDrillAspectRatio(out int dividend, out int divisor))
        {
            laserDrillMinAspectRatio = $"{dividend}:{divisor}";
        }

        string mechanicalDrillAspectRatio = string.Empty;
        if (holesInfo.GetMinMechanicalDrillAspectRatio(out dividend, out divisor))
        {
            mechanicalDrillAspectRatio = $"{dividend}:{divisor}";
        }

        string nonPlatedThroughHoleAspectRatio = string.Empty;
        if (holesInfo.GetMinNonPlatedThroughHoleAspectRatio(out dividend, out divisor))
        {
            nonPlatedThroughHoleAspectRatio = $"{dividend}:{divisor}";
        }

        string platedThroughHoleAspectRatio = string.Empty;
        if (holesInfo.GetMinPlatedThroughHoleAspectRatio(out dividend, out divisor))
        {
            platedThroughHoleAspectRatio = $"{dividend}:{divisor}";
        }

        return new HolesData
        {
            IsLaserDrillPresent = holesInfo.GetIsLaserDrillPresent(),
            IsMechanicalDrillPresent = holesInfo.GetIsMechanicalDrillPresent(),
            IsNonPlatedThroughHolePresent = holesInfo.GetIsNonPlatedThroughHolePresent(),
            IsPlatedThroughHolePresent = holesInfo.GetIsPlatedThroughHolePresent(),
            LaserDrillHoleCount = holesInfo.GetLaserDrillHoleCount(),
            MechanicalDrillHoleCount = holesInfo.GetMechanicalDrillHoleCount(),
            MinLaserDrillAspectRatio = laserDrillMinAspectRatio,
            MinLaserDrillHoleDiameter = holesInfo.GetMinLaserDrillHoleDiameter(),
            MinMechanicalDrillAspectRatio = mechanicalDrillAspectRatio,
            MinMechanicalDrillHoleDiameter = holesInfo.GetMinMechanicalDrillHoleDiameter(),
            MinNonPlatedThroughHoleAspectRatio = nonPlatedThroughHoleAspectRatio,
            MinNonPlatedThroughHoleDiameter = holesInfo.GetMinNonPlatedThroughHoleDiameter(),
            MinPlatedThroughHoleAspectRatio = platedThroughHoleAspectRatio,
            MinPlatedThroughHoleDiameter = holesInfo.GetMinPlatedThroughHoleDiameter(),
            NonPlatedThroughHoleCount = holesInfo.GetNonPlatedThroughHoleCount(),
            PlatedThroughHoleCount = holesInfo.GetPlatedThroughHoleCount(),
            ViaOptions = holesInfo.GetViaOptions()
        };
    }

    /// <summary>
    /// Character sizes come from the board's silk info, but the color comes from the project's
    /// board preferences, the same source PCBSpecs uses.
    /// </summary>
    private ISilkSpecsData GetSilkSpecs(IProjectInfo projectInfo, PCB.IPCB_ManufacturingInfo_Silk silkInfo)
    {
        return new SilkSpecsData
        {
            MinSilkCharHeight = silkInfo.GetMinSilkCharHeight(),
            MinSilkCharWidth = silkInfo.GetMinSilkCharWidth(),
            SilkScreenColor = projectInfo.BoardPreferences.SilkScreenColor.ToString()
        };
    }

    private IAssemblyData GetAssemblyData(PCB.IPCB_ManufacturingInfo_Assembly assemblyInfo)
    {
        return new AssemblyData
        {
            // The total number of components placed on a board
            TotalPlacements = assemblyInfo.GetTotalPlacedComponentCount(),
            // The count of components with pins that are inserted through holes in the board
            ThroughHolePlacements = 0,
            // Parts placement side used on a board. Component side, Solder side, or both
            PlacementSides = assemblyInfo.GetPlacementSides()
        };
    }

    /// <summary>
    /// Checks if a PCB component is a through-hole type
    /// based on its pads and the number of layers
    /// they are located on.
    /// </summary>
    /// <param name="component">PCB component (package)</param>
    /// <returns>
    /// Returns true if the component has at least one pad
    /// located on 2 or more PCB layers
    /// </returns>
    private bool IsThroughHoleComponent(PCB.IPCB_Component component)
    {
        // Stops at the first multi-layer pad and returns true; the finally block still destroys
        // the iterator on that early return.
        PCB.IPCB_GroupIterator iterator = component.GroupIterator_Create();

        try
        {
            iterator.AddFilter_ObjectSet(new PCB.TObjectSet(PCB.TObjectId.ePadObject));

            PCB.IPCB_Pad2 pad = iterator.FirstPCBObject() as PCB.IPCB_Pad2;
            while (pad != null)
            {
                // A pad on the multi-layer spans all copper layers, which is what marks the part
                // as through-hole here. Components with only single-layer pads count as
                // surface-mount.
                PCB.V7_Layer padLayer = new PCB.V7_Layer(pad.GetState_V7Layer());
                if (padLayer.IsMultiLayer())
                {
                    return true;
                }

                pad = iterator.NextPCBObject() as PCB.IPCB_Pad2;
            }
        }
        finally
        {
            component.GroupIterator_Destroy(ref iterator);
        }

        return false;
    }

    /// <summary>
    /// Gets the rectangle (bounding box) covering
    /// all 3D-model primitives (component bodies) of
    /// the specified component
    /// </summary>
    /// <param name="component">PCB component (package)</param>
    /// <returns>
    /// PCB rectangle covering all component body primitives
    /// of the specified component or, if the component
    /// doesn't have the component body primitives, the global
    /// bounding rectangle of the component
    /// </returns>
    private PCB.CoordRect GetBodyRect(PCB.IPCB_Component component)
    {
        // The rectangle starts as a single point at the component origin, so Union can grow it;
        // the origin therefore always lies inside the result.
        int x = component.GetState_XLocation();
        int y = component.GetState_YLocation();
        PCB.CoordRect bodyRect = new PCB.CoordRect();
        bodyRect.Init(x, y, x, y);
        PCB.IPCB_GroupIterator iterator = component.GroupIterator_Create();

        try
        {
            iterator.AddFilter_ObjectSet(new PCB.TObjectSet(PCB.TObjectId.eComponentBodyObject));

            PCB.IPCB_ComponentBody pcbComponentBody = iterator.FirstPCBObject() as PCB.IPCB_ComponentBody;
            while (pcbComponentBody != null)
            {
                // Each body's bounding box widens the rectangle; the result covers all bodies and
                // the origin.
                bodyRect = bodyRect.Union(pcbComponentBody.BoundingRectangle());
                pcbComponentBody = iterator.NextPCBObject() as PCB.IPCB_ComponentBody;
            }
        }
        finally
        {
            component.GroupIterator_Destroy(ref iterator);
        }

        // If no body was found, the rectangle is still the single starting point, so the bounding
        // box without name and comment is returned instead.
        return bodyRect.IsSinglePoint()
            ? component.BoundingRectangleNoNameComment() : bodyRect;
    }

    /// <summary>
    /// Gets the layer set having all mechanical layer
    /// object where the kind of the layer equals to
    /// eMechanicalLayerKind_CourtyardTop or eMechanicalLayerKind_CourtyardBottom
    /// </summary>
    /// <param name="board">PCB board</param>
    /// <returns>Layer set</returns>
    private PCB.TV6_LayerSet GetCourtyardLayerSet(PCB.IPCB_Board board)
    {
        // The set is built once per board in GetPNPSpecs and reused as a layer filter for every
        // component's courtyard search.
        PCB.TV6_LayerSet courtyardLayerSet = new PCB.TV6_LayerSet();
        PCB.IPCB_LayerObjectIterator pcbLayerObjectIterator = board.MechanicalLayerIterator();
        // Resets the iterator so the following Next calls begin at the first mechanical layer.
        pcbLayerObjectIterator.SetBeforeFirst();

        while (pcbLayerObjectIterator.Next())
        {
            PCB.IPCB_MechanicalLayer mechLayer = pcbLayerObjectIterator.LayerObject() as PCB.IPCB_MechanicalLayer;

            // Objects that are not mechanical layers, or mechanical layers of other kinds, add
            // nothing to the set.
            if (mechLayer != null)
            {
                PCB.TMechanicalLayerKind kind = mechLayer.GetState_Kind();
                if (kind is PCB.TMechanicalLayerKind.eMechanicalLayerKind_CourtyardTop or PCB.TMechanicalLayerKind.eMechanicalLayerKind_CourtyardBottom)
                {
                    courtyardLayerSet.Add(mechLayer.V6_LayerID());
                }
            }
        }

        return courtyardLayerSet;
    }

    /// <summary>
    /// Gets the rectangle (bounding box) covering
    /// all tracks within component courtyards.
    /// </summary>
    /// <param name="component">PCB component (package)</param>
    /// <param name="courtyardLayerSet">Layer set having all courtyard layers (top/bottom)</param>
    /// <returns>
    /// PCB rectangle covering all tracks within courtyard layers of the component.
    /// If there are no tracks within the component courtyards then the component
    /// bounding box without name and comment (which are usually unavailable to
    /// include to the production) is returned.
    /// </returns>
    private PCB.CoordRect GetCourtyardRect(PCB.IPCB_Component component, PCB.TV6_LayerSet courtyardLayerSet)
    {
        int x = component.GetState_XLocation();
        int y = component.GetState_YLocation();
        PCB.CoordRect courtyardRect = new PCB.CoordRect();
        // Same single-point seed as GetBodyRect, so an unchanged rectangle after the loop means no
        // courtyard track was found.
        courtyardRect.Init(x, y, x, y);
        PCB.IPCB_GroupIterator iterator = component.GroupIterator_Create();

        try
        {
            iterator.AddFilter_ObjectSet(new PCB.TObjectSet(PCB.TObjectId.eTrackObject));
            // Combining the object and layer filters limits the search to tracks drawn on
            // courtyard layers within this component.
            iterator.AddFilter_LayerSet(courtyardLayerSet);
            
            PCB.IPCB_Track pcbTrack = iterator.FirstPCBObject() as PCB.IPCB_Track;
            while (pcbTrack != null)
            {
                courtyardRect = courtyardRect.Union(pcbTrack.BoundingRectangle());
                pcbTrack = iterator.NextPCBObject() as PCB.IPCB_Track;
            }
        }
        finally
        {
            component.GroupIterator_Destroy(ref iterator);
        }

        return courtyardRect.IsSinglePoint()
            ? component.BoundingRectangleNoNameComment() : courtyardRect;
    }

    private ILookup<string, EDP.IComponent> GetSchematicComponentsLookup(EDP.IProject project)
    {
        // The flattened document gives one list of components for the whole project; without it
        // the method returns null and every pin count stays 0.
        EDP.IDocument flattenedDocument = project.DM_DocumentFlattened();
        if (flattenedDocument == null)
        {
            return null;
        }

        List<EDP.IComponent> schematicComponents = new List<EDP.IComponent>();
        for (int j = 0; j < flattenedDocument.DM_ComponentCount(); j++)
        {
            schematicComponents.Add(flattenedDocument.DM_Components(j));
        }

        // A lookup tolerates duplicate unique ids, and indexing it with an unknown key returns an
        // empty sequence rather than throwing.
        return schematicComponents.ToLookup(c => c.DM_UniqueId());
    }

    /// <summary>
    /// Walks every component once to build its placement record and to count through-hole and
    /// surface-mount placements. The same records are later matched by designator in GetBOMSpecs.
    /// </summary>
    private IPNPSpecsData GetPNPSpecs(PCB.IPCB_Board board, EDP.IProject project)
    {
        List<IPNPComponentData> components = new List<IPNPComponentData>();
        int totalPlacements = 0;
        int totalThroughHolePlacements = 0;

        ILookup<string, EDP.IComponent> schematicComponents = this.GetSchematicComponentsLookup(project);

        PCB.IPCB_BoardIterator iterator = board.BoardIterator_Create();
        try
        {
            // Courtyard Top and Courtyard Bottom layers from Mechanical Layer
            PCB.TV6_LayerSet courtyardLayerSet = this.GetCourtyardLayerSet(board);

            iterator.AddFilter_ObjectSet(new PCB.TObjectSet(PCB.TObjectId.eComponentObject));
            iterator.AddFilter_AllLayers();

            PCB.IPCB_Component component = iterator.FirstPCBObject() as PCB.IPCB_Component;

            while (component != null)
            {
                totalPlacements++;

                // Components on the top layer are placed on the Component side; every other layer
                // is treated as the Solder side.
                PCB.V7_Layer componentLayer = new PCB.V7_Layer(component.GetState_V7Layer());
                bool isThroughHoleComponent = this.IsThroughHoleComponent(component);
                if (isThroughHoleComponent)
                {
                    totalThroughHolePlacements++;
                }

                int pinCount = 0;
                if (schematicComponents != null)
                {
                    // The PCB component's source unique id links it to its schematic component; no
                    // match leaves the pin count at 0.
                    EDP.IComponent schematicComponent = schematicComponents[component.GetState_SourceUniqueId()].FirstOrDefault();
                    if (schematicComponent != null)
                    {
                        pinCount = schematicComponent.DM_PinCount();
                    }
                }

                components.Add(new PNPComponentData()
                {
                    Designator = component.GetState_Identifier(),
                    Side = componentLayer.IsTopLayer() ? PlacementSide.Component : PlacementSide.Solder,
                    X = component.GetState_XLocation(),
                    Y = component.GetState_YLocation(),
                    PinCount = pinCount,
                    IsThroughHole = isThroughHoleComponent,
                    BoundingRect = component.BoundingRectangleNoNameComment(),
                    BodyRect = this.GetBodyRect(component),
                    CourtyardRect = this.GetCourtyardRect(component, courtyardLayerSet)
                });

                component = iterator.NextPCBObject() as PCB.IPCB_Component;
            }
        }
        finally
        {
            board.BoardIterator_Destroy(ref iterator);
        }

        // Surface-mount placements are whatever is not through-hole, e.g. 40 components with 6
        // through-hole give 34.
        return new PNPSpecsData()
        {
            TotalPlacements = totalPlacements,
            TotalSMDPlacements = totalPlacements - totalThroughHolePlacements,
            TotalThroughHolePlacements = totalThroughHolePlacements,
            PnpCompoments = components
        };
    }

    private IBOMSpecsData GetBOMSpecs(IProjectInfo projectInfo, EDP.IDocument bomDxpDocument, IPNPSpecsData pnpSpecs)
    {
        // Keyed by designator so a BOM line can find its placement record and reuse the
        // through-hole flag taken from pad geometry.
        ILookup<string, IPNPComponentData> pnpComponents = pnpSpecs.PnpCompoments.ToLookup(c => c.Designator);
        EDP.IBomManager bomManager = EDP.Utils.GetBomManagerFactory().GetManagerForDocument(bomDxpDocument);
        EDP.IBomComponentList components = bomManager.GetSchema().GetComponents();

        EDP.IBomManagerOptions bomManagerOptions = bomManager.GetOptions();
        // These options are set before UpdateSupplierData so the supplier refresh runs with the
        // project's board count and with alternatives included.
        bomManagerOptions.SetProductionQuantity(projectInfo.BoardCount);
        bomManagerOptions.SetIncludeAlternatives(true);
        bomManagerOptions.SetAutoSupplierQuantity(true);
        bomManager.UpdateSupplierData();

        List<IBOMComponentData> bomComponents = new List<IBOMComponentData>();
        double singleBoardPrice = 0;
        double totalPrice = 0;
        for (int i = 0; i < components.GetCount(); i++)
        {
            EDP.IBomComponent bomComponent = components.GetItem(i);
            EDP.IBomParameterDictionary parameters = bomComponent.GetParameters();

            EDP.IBomGroup group = null;
            if (bomComponent.IsGroup())
            {
                group = bomComponent.AsGroup();
            }

            // Group lines report their own quantity; a line that is not a group counts as one part
            // per board.
            int boardQuantity = group?.GetQuantity() ?? 1;

            double component1UnitPrice = parameters.GetFloatValue("Supplier Unit Price 1");
            double component1SubtotalPrice = parameters.GetFloatValue("Supplier Subtotal 1");

            // Example: a unit price of 0.25 with a board quantity of 4 adds 1.0 to the
            // single-board price, while the total simply adds the supplier subtotal for the line.
            singleBoardPrice += component1UnitPrice * boardQuantity;
            totalPrice += component1SubtotalPrice;

            // A missing or non-numeric pin count is stored as 0.
            if (!int.TryParse(parameters.GetStrValue("Pins"), out int pinCount))
            {
                pinCount = 0;
            }

            // A designator list such as "R1, R2" becomes ["R1","R2"]. Only the first designator is
            // used for the placement lookup, and an empty list becomes [""], which finds nothing.
            string[] designators = parameters.GetStrValue("Designator")?.Split(',').Select(s => s.Trim()).ToArray();
            IPNPComponentData foundComponentData = designators != null ? pnpComponents[designators.FirstOrDefault()].FirstOrDefault() : null;
            bool isThroughHole = false;

            // Pad geometry from the placement record wins. Otherwise the Mount or Mounting
            // Technology text decides, and it counts as through-hole when it contains "thr" in any
            // case.
            if (foundComponentData != null)
            {
                isThroughHole = foundComponentData.IsThroughHole;
            }
            else
            {
                string mount = parameters.GetStrValue("Mount");
                if (string.IsNullOrEmpty(mount))
                {
                    mount = parameters.GetStrValue("Mounting Technology");
                }

                if (!string.IsNullOrEmpty(mount))
                {
                    isThroughHole = mount.ToLower().Contains("thr");
                }
            }

            bomComponents.Add(new BOMComponentData
            {
                UniqueId = parameters.GetStrValue("UniqueId"),
                RevisionGuid = parameters.GetStrValue("RevisionGUID")?.ToLower(),
                DesignItemId = parameters.GetStrValue("DesignItemId"),
                Designators = designators,
                Description = parameters.GetStrValue("Description"),
                PinCount = pinCount,
                IsThroughHole = isThroughHole,
                BoardQuantity = boardQuantity,
                OrderQuantity = boardQuantity * projectInfo.BoardCount,
                PartChoices = this.GetBOMPartChoices(bomComponent)
            });
        }

        // The line count includes every BOM entry, groups included, and matches the number of
        // entries in BomCompoments.
        return new BOMSpecsData
        {
            BOMLineCount = components.GetCount(),
            SingleBoardPrice = singleBoardPrice,
            TotalPrice = totalPrice,
            BomCompoments = bomComponents
        };
    }

    /// <summary>
    /// Lazy: the part choices are read from the BOM only when PartChoices is enumerated later, for
    /// example during serialization.
    /// </summary>
    private IEnumerable<IBOMPartChoice> GetBOMPartChoices(EDP.IBomComponent component)
    {
        EDP.IBomPartChoiceList partChoices = component.GetPartChoices();
        for (int j = 0; j < partChoices.GetCount(); j++)
        {
            EDP.IBomPartChoice partChoice = partChoices.GetItem(j);
            yield return new BomPartChoiceData
            {
                Manufacturer = partChoice.GetManufacturer(),
                ManufacturerPartNo = partChoice.GetManufacturerPartNo(),
                AlnevioId = partChoice.GetAlnevioId(),
                Supplier = partChoice.GetSupplier(),
                SupplierPartNo = partChoice.GetSupplierPartNo(),
                AvailableQuantity = partChoice.GetAvailableQuantity(),
                Currency = partChoice.GetCurrency(),
                LastUpdatedAt = DateTime.FromOADate(partChoice.GetLastUpdatedAt()),
                Rank = partChoice.GetRank(),
                BestUnitPrice = partChoice.GetBestUnitPrice()
            };
        }
    }

    /// <summary>
    /// Returns null when no board path is set, or when neither the stored path nor the repository's
    /// corrected path yields both a board and a project. Placement specs are built before BOM specs
    /// because the BOM step needs them.
    /// </summary>
    public IProjectDesignData GetProjectDesignData(IProjectInfo projectInfo, IRepository repository)
    {
        PCB.IPCB_Board board = null;
        EDP.IProject project = null;

        if (!string.IsNullOrEmpty(projectInfo.PCBBoardDocumentPath))
        {
            (EDP.IDocument pcbDocument, DXP.IServerDocument serverDocument) = DxpHelper.LoadServerDocument(projectInfo.PCBBoardDocumentPath);
            project = pcbDocument?.DM_Project();
            board = serverDocument?.GetPCBBoard();

            // A failed first load is retried once with the path the repository resolves; that pair
            // replaces both values.
            if (board == null || project == null)
            {
                (pcbDocument, serverDocument) = repository.TryActualizeProjectDocumentPath(projectInfo);
                project = pcbDocument?.DM_Project();
                board = serverDocument?.GetPCBBoard();
            }
        }

        if (board == null || project == null)
        {
            return null;
        }

        IPNPSpecsData pnpSpecs = this.GetPNPSpecs(board, project);

        IBOMSpecsData bomSpecs = null;
        // No BOM path, or a BOM path that loads no document, leaves BOMSpecs null while the rest
        // is still built.
        if (!string.IsNullOrEmpty(projectInfo.ActiveBOMDocumentPath))
        {
            (EDP.IDocument bomDocument, DXP.IServerDocument _) = DxpHelper.LoadServerDocument(projectInfo.ActiveBOMDocumentPath);
            // The project is replaced by the BOM document's project. A BOM path that loads no
            // document leaves the BOM specs empty.
            if (bomDocument != null)
            {
                project = bomDocument.DM_Project();
                bomSpecs = this.GetBOMSpecs(projectInfo, bomDocument, pnpSpecs);
            }
        }

        // Checked again because the BOM step may have replaced the project with one that is null.
        if (board == null || project == null)
        {
            return null;
        }

        // Manufacturing info comes from the board through the provider interface, and its
        // sub-records feed the clearance, holes, silk, assembly and size sections.
        PCB.IPCB_ManufacturingInfoProvider provider = board as PCB.IPCB_ManufacturingInfoProvider;
        PCB.IPCB_ManufacturingInfo manufacturingInfo = provider.GetManufacturingInfo();

        PCB.IPCB_ManufacturingInfo_ClearanceOnLayer clearanceOnLayerInfo = manufacturingInfo.GetClearanceInfo();
        PCB.IPCB_ManufacturingInfo_Holes holesInfo = manufacturingInfo.GetHolesInfo();
        PCB.IPCB_ManufacturingInfo_Silk silkInfo = manufacturingInfo.GetSilkInfo();
        PCB.IPCB_ManufacturingInfo_Assembly assemblyInfo = manufacturingInfo.GetAssemblyInfo();
        (IPCBSpecsData pcbSpecs, IEnumerable<ILayerInfoData> layers) = this.GetPCBSpecsAndLayers(projectInfo, manufacturingInfo, board);

        IProjectDesignData result = new ProjectDesignData
        {
            PCBSpecs = pcbSpecs,
            Layers = layers,
            InnerLayersClearance = this.GetClearanceData(clearanceOnLayerInfo.GetMinInnerLayerClearance()),
            OuterLayersClearance = this.GetClearanceData(clearanceOnLayerInfo.GetMinOuterLayerClearance()),
            HolesData = this.GetHolesData(holesInfo),
            SilkSpecs = this.GetSilkSpecs(projectInfo, silkInfo),
            Assembly = this.GetAssemblyData(assemblyInfo),
            PNPSpecs = pnpSpecs,
            BOMSpecs = bomSpecs
        };
        Logger.Info("Design data constructed");
        // Logs the complete serialized result, which also enumerates the lazy part-choice lists.
        Logger.Info(this.logSerializer.Serialize(result, true));

        return result;
    }

    /// <summary>
    /// Built once for the class. Several GUIDs map to the same type and name (Isolation, Core and
    /// Prepreg appear twice), so lookups by any of them give the same entry.
    /// </summary>
    private static readonly Dictionary<Guid, Tuple<LayerType, string>> LayerTypeToNameMap = new ()
    {
        { Guid.Parse("{5EE2359D-AD77-4DAD-BD77-5A2334695235}"), Tuple.Create(LayerType.Abstract, "Abstract") },
        { Guid.Parse("{4AF561F4-6919-43D8-942A-D3579B371C26}"), Tuple.Create(LayerType.Unknown, "Unknown") },
        { Guid.Parse("{DAA9ECCC-0064-462D-854E-0B9E829EF563}"), Tuple.Create(LayerType.Physical, "Physical") },
        { Guid.Parse("{56EB1CA5-014A-4387-A43E-1485F44F081E}"), Tuple.Create(LayerType.Dielectric, "Dielectric") },
        { Guid.Parse("{C7EF040E-8D00-490B-B00C-A7E7823FF174}"), Tuple.Create(LayerType.Overlay, "Overlay") },
        { Guid.Parse("{7B384237-13D8-4318-8BCB-ACCD8D9A51E7}"), Tuple.Create(LayerType.SolderMask, "SolderMask") },
        { Guid.Parse("{8DE65238-89ED-47C5-BBF8-0F6F02D1899C}"), Tuple.Create(LayerType.Coverlay, "Coverlay") },
        { Guid.Parse("{E6A36257-B90F-45E5-9F8D-A213ECDB687C}"), Tuple.Create(LayerType.PasteMask, "PasteMask") },
        { Guid.Parse("{7A47E6B3-B591-41F7-A27B-8C6B0477E458}"), Tuple.Create(LayerType.Mechanical, "Mechanical") },
        { Guid.Parse("{31E48829-E750-4C28-95E0-1A8313F0158E}"), Tuple.Create(LayerType.Foil, "Foil") },
        { Guid.Parse("{F59FAB94-C5ED-467D-94CD-F60A323C5D5B}"), Tuple.Create(LayerType.Plane, "Plane") },
        { Guid.Parse("{F4ECCD87-2CFB-4F37-BE50-4F3A272B4D01}"), Tuple.Create(LayerType.Signal, "Signal") },
        { Guid.Parse("{B0827674-798C-4CF8-807C-8E6C2A11C145}"), Tuple.Create(LayerType.SurfaceFinish, "SurfaceFinish") },
        { Guid.Parse("{92B02D5E-8D69-48A8-880E-AC4B77DB099D}"), Tuple.Create(LayerType.Isolation, "Isolation") },
        { Guid.Parse("{136C62EF-1FA6-4897-AE71-7E797B632B92}"), Tuple.Create(LayerType.Core, "Core") },
        { Guid.Parse("{1A79611A-039D-4D40-A204-53C26C50F8B5}"), Tuple.Create(LayerType.Prepreg, "Prepreg") },
        { Guid.Parse("{90B89AA0-A48A-45F4-82F5-B3ECA4EC8CCE}"), Tuple.Create(LayerType.Plating, "Plating") },
        { Guid.Parse("{448F9952-79BA-41D8-A8F4-4713EE7A3828}"), Tuple.Create(LayerType.Adhesive, "Adhesive") },
        { Guid.Parse("{9FD889FA-C97A-401C-A066-E5F746678381}"), Tuple.Create(LayerType.Stiffener, "Stiffener") },
        { Guid.Parse("{786B5F28-F093-4084-BBA7-46E8F4F24F55}"), Tuple.Create(LayerType.Misc, "Misc") },
        { Guid.Parse("{886956F5-B2E9-4114-93F3-F69AF872BFFB}"), Tuple.Create(LayerType.Marking, "Marking") },
        { Guid.Parse("{8053A284-8886-43E8-BAA0-5AA1D8DE97D1}"), Tuple.Create(LayerType.PELayer, "PELayer") },
        { Guid.Parse("{C558FE3F-D914-4761-9D82-A12591CEB133}"), Tuple.Create(LayerType.Conductive, "Conductive") },
        { Guid.Parse("{18BE3C27-BFEB-4BBA-8E9A-DF4CAEEE1731}"), Tuple.Create(LayerType.NonConductive, "NonConductive") },
        { Guid.Parse("{8590CC63-42D8-48CB-8307-72991910BCC9}"), Tuple.Create(LayerType.Isolation, "Isolation") },
        { Guid.Parse("{E9A93AD8-17EE-438C-A1B6-92A3995DFDA8}"), Tuple.Create(LayerType.Core, "Core") },
        { Guid.Parse("{743DE2F9-2902-4E35-B39C-BACD385F87DD}"), Tuple.Create(LayerType.Prepreg, "Prepreg") }
    };

    /// <summary>
    /// Pairs a pad's layer with its center so the pitch calculation can skip top/bottom pairs.
    /// </summary>
    private class LayerPoint
    {
        public PCB.TV6_Layer Layer { get; set; }

        public DXP.SPoint Point { get; set; }
    }
}
