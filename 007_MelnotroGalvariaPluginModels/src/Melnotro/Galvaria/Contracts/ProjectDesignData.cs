// Galvaria contracts (Melnotro.Galvaria.Contracts, an assembly no part holds): the design-data interfaces the
// plug-in's ProjectDesignData classes implement, with the properties those classes declare.
using System;
using System.Collections.Generic;
using Melnotro.Galvaria.Contracts.Enums;
using PCB;

namespace Melnotro.Galvaria.Contracts.Model.ProjectDesignData
{
    public interface IAssemblyData
    {
        int TotalPlacements { get; set; }
        int ThroughHolePlacements { get; set; }
        /// <summary>
        /// PlacementSides is an int, not the PlacementSide enum.
        /// </summary>
        int PlacementSides { get; set; }
    }

    public interface IBOMComponentData
    {
        /// <summary>
        /// A BOM line carries an array of designators, while IPNPComponentData places a single
        /// Designator.
        /// </summary>
        string[] Designators { get; set; }
        string RevisionGuid { get; set; }
        string DesignItemId { get; set; }
        string Description { get; set; }
        int PinCount { get; set; }
        bool IsThroughHole { get; set; }
        /// <summary>
        /// BoardQuantity and OrderQuantity are separate values; nothing in the contract derives one
        /// from the other.
        /// </summary>
        int BoardQuantity { get; set; }
        int OrderQuantity { get; set; }
        string UniqueId { get; set; }
        IEnumerable<IBOMPartChoice> PartChoices { get; set; }
    }

    public interface IBOMSpecsData
    {
        int BOMLineCount { get; set; }
        double SingleBoardPrice { get; set; }
        double TotalPrice { get; set; }
        /// <summary>
        /// The property is spelled BomCompoments, and implementers must match that spelling exactly
        /// for the interface to be satisfied.
        /// </summary>
        IEnumerable<IBOMComponentData> BomCompoments { get; set; }
    }

    public interface IBOMPartChoice
    {
        string Manufacturer { get; set; }
        string ManufacturerPartNo { get; set; }
        string AlnevioId { get; set; }
        string Supplier { get; set; }
        string SupplierPartNo { get; set; }
        string Currency { get; set; }
        int AvailableQuantity { get; set; }
        DateTime LastUpdatedAt { get; set; }
        /// <summary>
        /// Rank is a plain int; the contract imposes no range or ordering on part choices.
        /// </summary>
        int Rank { get; set; }
        double BestUnitPrice { get; set; }
    }

    /// <summary>
    /// The same shape serves both OuterLayersClearance and InnerLayersClearance in
    /// IProjectDesignData, with every value an int.
    /// </summary>
    public interface IClearanceData
    {
        int TraceToTraceClearance { get; set; }
        int TraceToPadClearance { get; set; }
        int PadToPadClearance { get; set; }
        int TraceToBoardEdgeClearance { get; set; }
        int PadAnnularRing { get; set; }
        int ViaAnnularRing { get; set; }
        int PadInnerLayerInsulation { get; set; }
        int ViaInnerLayerInsulation { get; set; }
        int SolderMaskExpansion { get; set; }
        int SolderMaskSliver { get; set; }
        int MinTraceWidth { get; set; }
    }

    public interface ICostBreakdownItem
    {
        CostBreakdownType CostType { get; }
        double Value { get; }
    }

    public interface IHolesData
    {
        /// <summary>
        /// The presence flags are stored alongside the hole counts, and nothing in the contract
        /// keeps a flag consistent with its count.
        /// </summary>
        bool IsMechanicalDrillPresent { get; set; }
        bool IsLaserDrillPresent { get; set; }
        bool IsNonPlatedThroughHolePresent { get; set; }
        bool IsPlatedThroughHolePresent { get; set; }
        int MechanicalDrillHoleCount { get; set; }
        int LaserDrillHoleCount { get; set; }
        int NonPlatedThroughHoleCount { get; set; }
        int PlatedThroughHoleCount { get; set; }
        /// <summary>
        /// Being an ISet, ViaOptions holds each host via option at most once.
        /// </summary>
        ISet<TManufacturingViaOption> ViaOptions { get; set; }
        int MinMechanicalDrillHoleDiameter { get; set; }
        /// <summary>
        /// Aspect ratios are strings while hole diameters are ints.
        /// </summary>
        string MinMechanicalDrillAspectRatio { get; set; }
        int MinLaserDrillHoleDiameter { get; set; }
        string MinLaserDrillAspectRatio { get; set; }
        int MinNonPlatedThroughHoleDiameter { get; set; }
        string MinNonPlatedThroughHoleAspectRatio { get; set; }
        int MinPlatedThroughHoleDiameter { get; set; }
        string MinPlatedThroughHoleAspectRatio { get; set; }
    }

    public interface ILayerInfoData
    {
        /// <summary>
        /// Number is nullable, so a layer may have no number at all.
        /// </summary>
        int? Number { get; set; }
        string Name { get; set; }
        string Material { get; set; }
        string MaterialLossTangent { get; set; }
        string MaterialFrequency { get; set; }
        string MaterialGlassTransTemp { get; set; }
        string MaterialSolid { get; set; }
        string DielectricConstant { get; set; }
        string CopperWeight { get; set; }
        string Process { get; set; }
        string ComponentPlacement { get; set; }
        string Color { get; set; }
        /// <summary>
        /// TypeName is a free string stored next to the Type enum; the contract does not tie one to
        /// the other.
        /// </summary>
        string TypeName { get; set; }
        LayerType Type { get; set; }
        int Thickness { get; set; }
    }

    public interface IPCBSpecsData
    {
        int OrderQuantity { get; set; }
        int Width { get; set; }
        int Height { get; set; }
        int CopperLayerCount { get; set; }
        string SolderMaskColor { get; set; }
        string SilkScreenColor { get; set; }
        int BoardThickness { get; set; }
        bool IsRigidFlex { get; set; }
        int MinComponentPitch { get; set; }
        string MinComponentPitchComponentName { get; set; }
        /// <summary>
        /// The outline is an array of the host's SPolySegment structures rather than a type of this
        /// contract.
        /// </summary>
        SPolySegment[] BoardOutline { get; set; }
    }

    public interface IPNPComponentData
    {
        string Designator { get; set; }
        int X { get; set; }
        int Y { get; set; }
        PlacementSide Side { get; set; }
        /// <summary>
        /// Three separate rectangles use the host's CoordRect type.
        /// </summary>
        CoordRect BoundingRect { get; set; }
        CoordRect BodyRect { get; set; }
        CoordRect CourtyardRect { get; set; }
        int PinCount { get; set; }
        bool IsThroughHole { get; set; }
    }

    public interface IPNPSpecsData
    {
        /// <summary>
        /// The totals are stored separately from the component list, so nothing in the contract
        /// makes TotalPlacements equal the SMD and through-hole totals added together.
        /// </summary>
        int TotalPlacements { get; set; }
        int TotalSMDPlacements { get; set; }
        int TotalThroughHolePlacements { get; set; }
        IEnumerable<IPNPComponentData> PnpCompoments { get; set; }
    }

    /// <summary>
    /// This is the aggregate that IProjectInfo exposes; every section is a settable reference, so
    /// any of them may be left unset by whatever fills it.
    /// </summary>
    public interface IProjectDesignData
    {
        IPCBSpecsData PCBSpecs { get; set; }
        IEnumerable<ILayerInfoData> Layers { get; set; }
        IClearanceData OuterLayersClearance { get; set; }
        IClearanceData InnerLayersClearance { get; set; }
        IHolesData HolesData { get; set; }
        ISilkSpecsData SilkSpecs { get; set; }
        IPNPSpecsData PNPSpecs { get; set; }
        IBOMSpecsData BOMSpecs { get; set; }
        IAssemblyData Assembly { get; set; }
    }

    public interface ISilkSpecsData
    {
        int MinSilkCharWidth { get; set; }
        int MinSilkCharHeight { get; set; }
        /// <summary>
        /// The silk colour is a string here, while IBoardPreferences uses the SilkScreenColor enum.
        /// </summary>
        string SilkScreenColor { get; set; }
    }

}
