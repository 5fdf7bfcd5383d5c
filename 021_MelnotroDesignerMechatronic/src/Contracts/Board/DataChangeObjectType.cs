namespace Melnotro.Designer.Mechatronic.Contracts
{
    /// <summary>
    /// Kind of object a design change is about. The members are the ones the change detection, indication and apply code of the ECAD and MCAD parts name.
    /// </summary>
    public enum DataChangeObjectType
    {
        // The change detection writes its board outline changes without an object type, and the add-ins read them as
        // BoardOutline: it is the default.
        BoardOutline,
        Component,
        ComponentType,
        Hole,
        Cutout,
        BendingLine,
        Board,
        Board3DBody,
        BoardArea,
        BoardColor,
        BoardComponent,
        BoardComponentFromTo,
        BoardHoleFromTo,
        BoardInMBA,
        BoardInfo,
        BoardLayerImage,
        BoardLayerModel,
        BoardPart,
        BoardRegion,
        BoardVariant,
        Body,
        BomInMBA,
        Bundle,
        BundleSegment,
        Cable,
        CablePin,
        Child,
        Component3dBodyModel,
        ComponentClass,
        ComponentModel,
        ComponentTypePart,
        ComponentTypeShape,
        ConnectionPoint,
        Connector,
        CopperCollaborationLayer,
        CopperLayer,
        CopperModel,
        CutoutHole,
        CutoutHoleForPlane,
        DecalModel,
        Document,
        ElectricalComponent,
        Enclosure,
        Free3DBodyType,
        Free3DBodyTypeIconUpdate,
        FreeBoardBody,
        Harness,
        Layer,
        MbaBoard,
        MbaHarnessConnectionPoint,
        MbaHarnessWire,
        MbaPart,
        MbaUnit,
        Model,
        Models,
        MultiboardProperty,
        Net,
        NewComponent,
        Origin,
        OriginAndBoundPoint,
        Pad,
        Parameter,
        Part,
        PcbDoc,
        PcbLib,
        Pin,
        Project,
        ProjectParameters,
        ProjectVariant,
        RetainedCutoutHoleForPlane,
        SplitLine,
        Variant,
        VariantAdded,
        VariantColor,
        VariantComponent,
        VariantComponentType,
        VariantName,
        VariantRemoved,
        VariantUnit,
        Wire,

        // The multiboard change detection (022) writes MBAObject for a changed part of the assembly, the ECAD panel's
        // multiboard pull (048) reads it as MbaPart: one member.
        MBAObject = MbaPart,

        // Other names the hosts give the objects 022's change detection writes (and its bend helper, BoardBendingLine):
        // the hosts sort the detection's holes and cutouts under these (046 BoardHole/BoardCutout, 053 BoardHole/
        // BoardCutouts, 050 HOLE/CUTOUT, 027 BoardHole/BoardCutout, whose copper switch takes CopperModelDecal where the
        // detection writes DecalModel), the component type whose shape changed (051 BoardComponentType), bends (050
        // FlexBend: added, removed, properties as the detection's BendingLine) and regions (046 Region), a variant's
        // component (027 ComponentVariation, 046 ComponentVariant, 053 ComponentInVariant), board areas (050 AREA/
        // BOARD_AREA, 053's keepouts) and the free 3D bodies the add-ins' change policies refuse (046 Free3dBody, 051
        // FreeBody, 053 Free3DModel; the detection checks the policy under Free3DBodyType).
        BoardHole = Hole,
        HOLE = Hole,
        BoardCutout = Cutout,
        CUTOUT = Cutout,
        BoardCutouts = Cutout,
        BoardComponentType = ComponentType,
        BoardBendingLine = BendingLine,
        FlexBend = BendingLine,
        Region = BoardRegion,
        AREA = BoardArea,
        BOARD_AREA = BoardArea,
        Keepout = BoardArea,
        Free3dBody = Free3DBodyType,
        FreeBody = Free3DBodyType,
        Free3DModel = Free3DBodyType,
        CopperModelDecal = DecalModel,
        ComponentVariation = VariantComponent,
        ComponentVariant = VariantComponent,
        ComponentInVariant = VariantComponent,

        // The decal makers read a layer model's change under a pair of names no other part uses, each pair being
        // DecalModel and CopperModel: 053's ModelData3D and ModelDataBinding, 046's Board3DBodyModel and
        // Component3DBodyModelData, 050's DecalLayerObject and DecalLayerGeometry. 022's DetectCopperLayerChanges writes
        // the change as DecalModel for a PNG decal and as CopperModel for an SVG copper model (designator: the model's
        // name, HRID: the layer's).
        ModelData3D = DecalModel,
        ModelDataBinding = CopperModel,
        Board3DBodyModel = DecalModel,
        Component3DBodyModelData = CopperModel,
        DecalLayerObject = DecalModel,
        DecalLayerGeometry = CopperModel
    }
}
