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

        // 053's decal maker reads a layer model's change under ModelData3D (a decal model matched by its display name,
        // the model that is new) and ModelDataBinding (the other model change it takes with it); 022's change detection
        // writes these as DecalModel and CopperModel (designator: the model's name, HRID: the layer's). No other part
        // names either.
        ModelData3D = DecalModel,
        ModelDataBinding = CopperModel,

        // 046's decal maker reads a layer model's change (designator = model name, matched to a decal model's name)
        // under these two names, which no other part uses; 022's DetectCopperLayerChanges writes it as DecalModel for a
        // decal and as CopperModel for a copper model (an SVG, which is drawn as a decal too).
        Board3DBodyModel = DecalModel,
        Component3DBodyModelData = CopperModel,

        // 050's decal maker redraws the board's decals on a change of a layer's decal models, which 022's
        // DetectCopperLayerChanges writes as DecalModel (a PNG decal) and CopperModel (an SVG model, which the maker
        // draws as a decal too: IsDecalModel takes PNG and SVG). It reads them as DecalLayerObject and
        // DecalLayerGeometry, names no other part uses.
        DecalLayerObject = DecalModel,
        DecalLayerGeometry = CopperModel
    }
}
