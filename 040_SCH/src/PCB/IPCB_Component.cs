/*
 * Declares the late-bound COM contract for a board component. Paired GetState_ and SetState_
 * methods read and write its placement, text visibility and autoposition codes, source and library
 * links, swap flags and stored GUID strings. Other members act on the component as a whole: they
 * rotate, flip and rebuild it, load it from a library and save its model. Members marked
 * EditorBrowsable Never can still be called but are hidden from IntelliSense, and several of them
 * pass host objects as plain object or exchange int codes. Each call goes through
 * IDispatch::Invoke with the DispId on the member.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using DXP;

namespace PCB;

/// <summary>
/// This Guid is shared by every interface in these files, so late binding goes through
/// InterfaceIsIDispatch and the DispIds rather than through a distinct interface identity.
/// </summary>
[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_Component : IPCB_Group, IPCB_Primitive
{
    /// <summary>
    /// Getters and setters are separate methods with separate DispIds rather than properties, so
    /// changing one side never rebinds the other.
    /// </summary>
    [DispId( 505588 )]
    int GetState_ChannelOffset();

    [DispId( 505589 )]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetState_ComponentKind();

    [DispId( 505590 )]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetState_Name();

    [DispId( 505591 )]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetState_Comment();

    [DispId( 505592 )]
    string GetState_Pattern();

    [DispId( 505593 )]
    bool GetState_NameOn();

    [DispId( 505594 )]
    bool GetState_CommentOn();

    [DispId( 505595 )]
    bool GetState_LockStrings();

    [DispId( 505596 )]
    int GetState_GroupNum();

    /// <summary>
    /// Rotation crosses the interface as a double, while coordinates and height are ints.
    /// </summary>
    [DispId( 505597 )]
    double GetState_Rotation();

    [DispId( 505598 )]
    int GetState_Height();

    [DispId( 505599 )]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetState_NameAutoPos();

    [DispId( 505600 )]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetState_CommentAutoPos();

    [DispId( 505601 )]
    string GetState_SourceDesignator();

    [DispId( 505602 )]
    string GetState_SourceUniqueId();

    [DispId( 505603 )]
    string GetState_SourceHierarchicalPath();

    [DispId( 505604 )]
    string GetState_SourceFootprintLibrary();

    [DispId( 505605 )]
    string GetState_SourceComponentLibrary();

    [DispId( 505606 )]
    string GetState_SourceLibReference();

    [DispId( 505607 )]
    string GetState_SourceDescription();

    [DispId( 505608 )]
    string GetState_FootprintDescription();

    [DispId( 505609 )]
    string GetState_DefaultPCB3DModel();

    [DispId( 505610 )]
    bool GetState_IsBGA();

    [DispId( 505611 )]
    [EditorBrowsable(EditorBrowsableState.Never)]
    ICoordRect Internal_BoundingRectangleNoNameComment();

    [DispId( 505612 )]
    [EditorBrowsable(EditorBrowsableState.Never)]
    ICoordRect Internal_BoundingRectangleNoNameCommentForSignals();

    [DispId( 505613 )]
    void SetState_ChannelOffset(int argValue);

    [DispId( 505614 )]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_ComponentKind(int argValue);

    [DispId( 505615 )]
    void SetState_Pattern(string argValue);

    [DispId( 505616 )]
    void SetState_NameOn(bool argValue);

    [DispId( 505617 )]
    void SetState_CommentOn(bool argValue);

    [DispId( 505618 )]
    void SetState_LockStrings(bool argValue);

    [DispId( 505619 )]
    void SetState_GroupNum(int argValue);

    [DispId( 505620 )]
    void SetState_Rotation(double argValue);

    [DispId( 505621 )]
    void SetState_Height(int argValue);

    [DispId( 505622 )]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_NameAutoPos(int argValue);

    [DispId( 505623 )]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_CommentAutoPos(int argValue);

    [DispId( 505624 )]
    void SetState_SourceDesignator(string argValue);

    [DispId( 505625 )]
    void SetState_SourceUniqueId(string argValue);

    [DispId( 505626 )]
    void SetState_SourceHierarchicalPath(string argValue);

    [DispId( 505627 )]
    void SetState_SourceFootprintLibrary(string argValue);

    [DispId( 505628 )]
    void SetState_SourceComponentLibrary(string argValue);

    [DispId( 505629 )]
    void SetState_SourceLibReference(string argValue);

    [DispId( 505630 )]
    void SetState_SourceDescription(string argValue);

    [DispId( 505631 )]
    void SetState_FootprintDescription(string argValue);

    [DispId( 505632 )]
    void SetState_DefaultPCB3DModel(string argValue);

    [DispId( 505633 )]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool ChangeNameAutoposition(int argValue);

    [DispId( 505634 )]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool ChangeCommentAutoposition(int argValue);

    /// <summary>
    /// Despite its SetState_ prefix, this method takes no argument and returns a bool.
    /// </summary>
    [DispId( 505635 )]
    bool SetState_XSizeYSize_1();

    /// <summary>
    /// The centre is given as int X and Y and the angle as a double. IPCB_ConfinementConstraint and
    /// IPCB_Connection declare the same signature under their own DispIds.
    /// </summary>
    [DispId( 505636 )]
    void RotateAroundXY(int argX, int argY, double argngle);

    [DispId( 505637 )]
    void FlipComponent();

    [DispId( 505638 )]
    void Rebuild();

    /// <summary>
    /// The pad is looked up by a string and comes back as a plain object, so the caller has to cast
    /// it to whatever type the host returns.
    /// </summary>
    [DispId( 505639 )]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_Getstate_PadByName(string argS);

    [DispId( 505640 )]
    bool LoadCompFromLibrary();

    /// <summary>
    /// Unlike LoadCompFromLibrary, this method takes its options as a single string; both report
    /// their outcome as a bool.
    /// </summary>
    [DispId( 505641 )]
    bool LoadFromLibrary(string argParams);

    [DispId( 505642 )]
    void AutoPosition_NameComment();

    [DispId( 505643 )]
    void SetState_EnablePinSwapping(bool argValue);

    [DispId( 505644 )]
    void SetState_EnablePartSwapping(bool argValue);

    [DispId( 505645 )]
    bool GetState_EnablePinSwapping();

    [DispId( 505646 )]
    bool GetState_EnablePartSwapping();

    [DispId( 505647 )]
    string GetState_SourceCompDesignItemID();

    [DispId( 505648 )]
    void SetState_SourceCompDesignItemID(string argValue);

    [DispId( 505649 )]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_FPGADisplayMode(int argValue);

    [DispId( 505650 )]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetState_FPGADisplayMode();

    [DispId( 505651 )]
    void AutoPosition_NameComment_APILike();

    [DispId( 505652 )]
    void ChangeAutopositionNameComment();

    /// <summary>
    /// Axes are addressed by int index, alongside the count from GetState_AxisCount.
    /// Internal_AddAxis and ClearAxes are the members that act on that set.
    /// </summary>
    [DispId( 505653 )]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetState_Axis(int argI);

    [DispId( 505654 )]
    int GetState_AxisCount();

    [DispId( 505655 )]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_AddAxis();

    [DispId( 505656 )]
    void ClearAxes();

    [DispId( 505657 )]
    void ResetDisplacement();

    [DispId( 505658 )]
    bool IsConfigurableFootprint();

    [DispId( 505659 )]
    string GetState_FootprintConfiguratorName();

    [DispId( 505660 )]
    void SetState_FootprintConfiguratorName(string argValue);

    [DispId( 505661 )]
    string GetState_FootprintConfigurableParameters_Encoded();

    [DispId( 505662 )]
    void SetState_FootprintConfigurableParameters_Encoded(string argValue);

    /// <summary>
    /// The vault, item and revision identifiers are stored as plain strings with separate setters
    /// and getters, so nothing on the managed side checks their format.
    /// </summary>
    [DispId( 505663 )]
    void SetState_VaultGUID(string argValue);

    [DispId( 505664 )]
    void SetState_ItemGUID(string argValue);

    [DispId( 505665 )]
    void SetState_ItemRevisionGUID(string argValue);

    [DispId( 505666 )]
    string GetState_VaultGUID();

    [DispId( 505667 )]
    string GetState_ItemGUID();

    [DispId( 505668 )]
    string GetState_ItemRevisionGUID();

    [DispId( 510150 )]
    void SetState_FlippedOnLayer(bool argValue);

    [DispId( 510151 )]
    bool GetState_FlippedOnLayer();

    [DispId( 510366 )]
    void SetState_JumpersVisible(bool argValue);

    [DispId( 510367 )]
    bool GetState_JumpersVisible();

    /// <summary>
    /// The save methods return a bool result. A failure in the COM call itself still reaches
    /// managed code as an exception, not as false.
    /// </summary>
    [DispId( 510674 )]
    bool SaveModelToFile(string argFullPath);

    [DispId( 515311 )]
    bool SaveModelToFileAsPart(string argFullPath);

    /// <summary>
    /// The target document is typed as object, so any value compiles and only the host checks it
    /// when the call is made.
    /// </summary>
    [DispId( 520209 )]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool SaveModelToOccDoc(object argOccDoc);

    [DispId( 520680 )]
    string GetState_ModelHash();

    [DispId( 525594 )]
    bool IsFitted();

    [DispId( 526135 )]
    string GetState_PackageSpecificHash();

    /// <summary>
    /// The other component is passed as object. IsPackageEqualEx adds an ITransportSet of options
    /// to the same comparison.
    /// </summary>
    [DispId( 526220 )]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool IsPackageEqual(object argComp);

    [DispId( 526473 )]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool IsPackageEqualEx(object argComp, ITransportSet argOptions);
}
