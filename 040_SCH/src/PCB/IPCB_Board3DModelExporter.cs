/*
 * Declares the late-bound dispatch contract for exporting a board as a 3D model. Folded-board,
 * component, model, hole, copper and suffix options are read and written through separate
 * GetState_/SetState_ pairs on the same object. The export calls themselves take no option
 * arguments, only a target, the board and the project. Each member is bound through IDispatch by
 * its DispId, so changing a DispId breaks existing callers.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace PCB;

/// <summary>
/// Every interface in these files carries this same Guid, so it cannot tell them apart; with
/// InterfaceIsIDispatch each call is resolved by the DispId on the member.
/// </summary>
[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_Board3DModelExporter
{
    /// <summary>
    /// argFormat is a plain int with no enum here, and argBoard and argProject are typed as object,
    /// so their types are not checked before the dispatch call.
    /// </summary>
    [DispId(511104)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void ExportBoard3DModel(string argFileName, int argFormat, object argBoard, object argProject);

    // Property: ExportFoldedBoard
    [DispId(511105)]
    bool GetState_ExportFoldedBoard();
    /// <summary>
    /// In this block each setter's DispId is its getter's plus one, from 511105 through 511132.
    /// </summary>
    [DispId(511106)]
    void SetState_ExportFoldedBoard(bool argValue);

    // Property: ExportFoldedBoardRate
    [DispId(511107)]
    int GetState_ExportFoldedBoardRate();
    [DispId(511108)]
    void SetState_ExportFoldedBoardRate(int argValue);

    // Property: ExportComponentOptions
    [DispId(511109)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetState_ExportComponentOptions();
    /// <summary>
    /// For the int-valued options the getter carries the Internal_ prefix and the setter does not,
    /// yet both are hidden by EditorBrowsable Never and stay callable.
    /// </summary>
    [DispId(511110)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_ExportComponentOptions(int argValue);

    // Property: ExportModelsOption
    [DispId(511111)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetState_ExportModelsOption();
    [DispId(511112)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_ExportModelsOption(int argValue);

    // Property: ExportHolesOption
    [DispId(511113)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetState_ExportHolesOption();
    [DispId(511114)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_ExportHolesOption(int argValue);

    // Property: ExportCopperOption
    [DispId(511115)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetState_ExportCopperOption();
    [DispId(511116)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_ExportCopperOption(int argValue);

    // Property: ExportCopperLayer
    [DispId(511117)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    IV7_Layer Internal_GetState_ExportCopperLayer();
    [DispId(511118)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_ExportCopperLayer(IV7_Layer argValue);

    // Property: CanSelectPrimitives
    [DispId(511119)]
    bool GetState_CanSelectPrimitives();
    [DispId(511120)]
    void SetState_CanSelectPrimitives(bool argValue);

    // Property: IncludeMechanicalPadHoles
    [DispId(511121)]
    bool GetState_IncludeMechanicalPadHoles();
    [DispId(511122)]
    void SetState_IncludeMechanicalPadHoles(bool argValue);

    // Property: IncludeElectricalPadHoles
    [DispId(511123)]
    bool GetState_IncludeElectricalPadHoles();
    [DispId(511124)]
    void SetState_IncludeElectricalPadHoles(bool argValue);

    // Property: IncludeFreePadHoles
    [DispId(511125)]
    bool GetState_IncludeFreePadHoles();
    [DispId(511126)]
    void SetState_IncludeFreePadHoles(bool argValue);

    // Property: ComponentSuffixType
    [DispId(511127)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetState_ComponentSuffixType();
    [DispId(511128)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_ComponentSuffixType(int argValue);

    // Property: ComponentSuffix
    [DispId(511129)]
    string GetState_ComponentSuffix();
    [DispId(511130)]
    void SetState_ComponentSuffix(string argValue);

    // Property: ExportPadAndViaBarrelsOnly
    [DispId(511131)]
    bool GetState_ExportPadAndViaBarrelsOnly();
    [DispId(511132)]
    void SetState_ExportPadAndViaBarrelsOnly(bool argValue);

    // Property: IncludeCoverLayer
    [DispId(515264)]
    bool GetState_IncludeCoverLayer();
    /// <summary>
    /// IncludeCoverLayer uses 515264 and 515265, outside the 5111xx block, so its DispIds cannot be
    /// derived from its neighbours.
    /// </summary>
    [DispId(515265)]
    void SetState_IncludeCoverLayer(bool argValue);

    /// <summary>
    /// Takes the same board and project as ExportBoard3DModel, but the target is an object
    /// argOccDoc instead of a file name, and there is no format argument.
    /// </summary>
    [DispId(520190)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void ExportBoard3DModelToOCCDoc(object argOccDoc, object argBoard, object argProject);

    // Method: GetCopperBodyList
    [DispId(520722)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetCopperBodyList(object argBoard, int argOptions, int argMaxVertexPerBody);

    // Method: GetCopperBodyList2
    [DispId(520825)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetCopperBodyList2(object argBoard, int argOptions);
}
