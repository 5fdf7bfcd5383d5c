namespace Melnotro.Designer.Mechatronic.Contracts
{
    /// <summary>
    /// Kind of change found between two versions of a design. The members are the ones the change detection, indication and apply code of the ECAD and MCAD parts name.
    /// </summary>
    public enum DataChangeType
    {
        // The kinds 022's change detection writes (New first: a change item's default is an addition).
        New,
        Removed,
        Updated,
        PropertiesUpdated,
        LockChanged,
        Region,
        ShapeChanged,
        OutlineChanged,

        // Kinds no detection writes; the names whose uses differ between parts keep values of their own (Modified is
        // a board area or variant colour change in 051, a variant component in 050, a harness change in 050, a move in
        // 054; Changed a region shape in 046, a harness change in 024; Update the board variant in 053; Modify a
        // harness change in 050). The board pulls read the kinds the detection writes, but for those the README lists
        // as left as they are.
        Modified,
        Accept,
        Appearance,
        BoardComponentUpdate,
        BoardCutoutAdd,
        BoardCutoutDelete,
        BoardCutoutUpdate,
        BoardInfo,
        BoardPrimitiveAdd,
        BoardPrimitiveUpdate,
        BodyShape,
        ChangeCopper,
        Changed,
        ClearAll,
        DefinedBodyShape,
        DeleteBegin,
        DeleteEnd,
        DisplayNew,
        DisplayOld,
        ItemRevisionOrUnitVariantChanged,
        Layer,
        LayerChange,
        Modify,
        ModifyModelData,
        ObjectSwap,
        PartialSystemReuse,
        ProductVariantChanged,
        Renamed,
        Replaced,
        Rotation,
        Sweep,
        ThirdModelFile,
        TransferData,
        Update,
        UpdateModel,
        UpdateSize,
        Variant,

        // Other names parts use for the kinds above; the same values, so a switch or test on either name matches the
        // change. 022's own bend-line helper writes Add/Remove/UpdateAttributes/UpdateContent where the detection
        // writes New/Removed/PropertiesUpdated/OutlineChanged for the same bends and outline; the hosts' apply code
        // takes the detection's kinds under these names (holes: 046 Add/Delete/Move/Notify, 051 New/Deleted/Moved/
        // Modified, 053 Addition/Removal/Placement/Properties, 050 CREATE/DELETE/PLACEMENT/SHAPE/PROPERTY; components:
        // 046 Add/Remove/Placement/LockedState/ComponentShape/Properties and AddComponent/.../BoardRegionChange, 050
        // Component*, 051 ComponentAdded/ComponentDeletion/MoveComponent/ComponentChangedProperty/ComponentLocked/
        // ComponentShapeChanged, 053 AddComponent/RemoveComponent/MoveComponent/ChangeComponent/...; 027 Added/Removed/
        // PlacementChanged/PropertiesChanged/StateChanged, ComponentMove for the move to another region, ShapeChanged3D
        // for the outline; multiboard parts: 022 Add/Unchanged/Remove (Unchanged is applied as the position change),
        // 046 Addition/Transformation/Removal, 024 Add/Change/Remove and ObjectAdded/ObjectMoved/ObjectRemoved, 050
        // Added/Moved/Removed).
        Added = New,
        Add = New,
        ADDED = New,
        AddComponent = New,
        AddObject = New,
        Addition = New,
        Create = New,
        CREATE = New,
        ComponentAdded = New,
        ObjectAdded = New,
        Insert = New,
        Inserted = New,
        Remove = Removed,
        REMOVED = Removed,
        Delete = Removed,
        DELETE = Removed,
        Deleted = Removed,
        Removal = Removed,
        RemoveComponent = Removed,
        RemoveObject = Removed,
        ComponentDeleted = Removed,
        ComponentDeletion = Removed,
        ObjectRemoved = Removed,
        ElementRemoved = Removed,
        Placement = Updated,
        PLACEMENT = Updated,
        PlacementChanged = Updated,
        PlacementChange = Updated,
        ComponentPlacementChanged = Updated,
        ChangeObjectPlacement = Updated,
        Move = Updated,
        Moved = Updated,
        MoveComponent = Updated,
        ObjectMoved = Updated,
        Transformation = Updated,
        Unchanged = Updated,
        Change = Updated,
        UpdateAttributes = PropertiesUpdated,
        Properties = PropertiesUpdated,
        PROPERTY = PropertiesUpdated,
        Property = PropertiesUpdated,
        PropertiesChanged = PropertiesUpdated,
        ComponentPropertiesChanged = PropertiesUpdated,
        ComponentChangedProperty = PropertiesUpdated,
        ChangeComponentTypeProperties = PropertiesUpdated,
        ChangeComponent = PropertiesUpdated,
        ChangeNonGeometricProperty = PropertiesUpdated,
        DesignatorChanged = PropertiesUpdated,
        ChangeComponentDesignator = PropertiesUpdated,
        Notify = PropertiesUpdated,
        Metadata = PropertiesUpdated,
        LockedState = LockChanged,
        LockStateChange = LockChanged,
        ComponentLockStateChanged = LockChanged,
        ComponentLocked = LockChanged,
        ComponentLockedState = LockChanged,
        ChangeComponentLockedState = LockChanged,
        StateChanged = LockChanged,
        BoardRegionChange = Region,
        ComponentBoardRegionChanged = Region,
        ComponentMove = Region,
        Shape = ShapeChanged,
        SHAPE = ShapeChanged,
        ComponentShape = ShapeChanged,
        ComponentShapeChanged = ShapeChanged,
        ChangeComponentShape = ShapeChanged,
        ChangeObjectShape = ShapeChanged,
        ComponentTypeChanged = ShapeChanged,
        AlterShape = ShapeChanged,

        // The outline item (no object; its details name "Shape", "Thickness", "Color", region and bend changes): the
        // hosts build or preview the outline from it (046 BoardOutlineChanges/Outline and ModifyProperties for the
        // thickness, 053 Modification/BoardOutline and Board for the thickness, 050 Edit for the regions' outline, 051
        // BoardOutline/BoardReinitializeReplace, 024/020 BoardOutline, 026 ChangeBoardOutline).
        BoardOutline = OutlineChanged,
        BoardOutlineChanged = OutlineChanged,
        BoardOutlineChanges = OutlineChanged,
        ChangeBoardOutline = OutlineChanged,
        Outline = OutlineChanged,
        UpdateContent = OutlineChanged,
        ShapeChanged3D = OutlineChanged,
        ModifyProperties = OutlineChanged,
        Modification = OutlineChanged,
        Board = OutlineChanged,
        Edit = OutlineChanged,
        BoardReinitializeReplace = OutlineChanged,

        // Parallel code of the add-ins under other names: the decal makers keep the added layers as "not Remove" (046)
        // and "not UndoRedo" (053), the removed ones as "not Add"/"not AddOperation"; the copper workshops take the
        // changed holes as Updated (050) and DetailsChanged (053); a component's appearance (model shown, hidden,
        // changed) is 046's Appearance, 053's AppearanceChanged, 050's ComponentAppearanceChanged, 051's
        // ComponentVisibilityChanged; the board variant change whose id the models are downloaded for or stored is
        // 046's Variant/VariantChange, 051's VariantName/BoardData, 050's SelectionChanged/Rebuild, 053's
        // DatabaseChange; 053's ModelLoad previews a component as 046's ThirdModelFile; 026's Preview is
        // Changed (027's like branch reads ShapeChanged).
        UndoRedo = Removed,
        AddOperation = New,
        DetailsChanged = Updated,
        AppearanceChanged = Appearance,
        ComponentAppearanceChanged = Appearance,
        ChangeComponentAppearance = Appearance,
        ComponentVisibilityChanged = Appearance,
        VariantChange = Variant,
        VariantName = Variant,
        BoardData = Variant,
        SelectionChanged = Variant,
        DatabaseChange = Variant,
        Rebuild = Variant,
        ModelLoad = ThirdModelFile,
        Preview = Changed
    }
}
