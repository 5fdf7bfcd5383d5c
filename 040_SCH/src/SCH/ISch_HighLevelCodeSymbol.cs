using System.Runtime.InteropServices;
using System.ComponentModel;

namespace SCH;

/// <summary>
/// The ISch_HighLevelCodeSymbol exposes the High-Level code-specific attributes of a Sheet Symbol object.
/// </summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface ISch_HighLevelCodeSymbol : ISch_SheetSymbol, ISch_RectangularGroup, ISch_ParametrizedGroup, ISch_GraphicalObject, ISch_BasicContainer
{
    /// <summary>
    /// Returns the State of property Sch_HighLevelCodeSymbol::AdditionalFileCount.
    /// </summary>
    [DispId(502901)]
    int GetState_AdditionalFileCount();

    /// <summary>
    /// Returns the State of property Sch_HighLevelCodeSymbol::AdditionalFile.
    /// </summary>
    [DispId(502902)]
    string GetState_AdditionalFile(int argI);

    /// <summary>
    /// Returns the State of property Sch_HighLevelCodeSymbol::ReserveAddressZero.
    /// </summary>
    [DispId(502903)]
    bool GetState_ReserveAddressZero();

    /// <summary>
    /// Returns the State of property Sch_HighLevelCodeSymbol::EnableResetLogic.
    /// </summary>
    [DispId(502904)]
    bool GetState_EnableResetLogic();

    /// <summary>
    /// Returns the State of property Sch_HighLevelCodeSymbol::ResetUninitializedVariables.
    /// </summary>
    [DispId(502905)]
    bool GetState_ResetUninitializedVariables();

    /// <summary>
    /// Returns the State of property Sch_HighLevelCodeSymbol::JtagDebugInterface.
    /// </summary>
    [DispId(502906)]
    bool GetState_JtagDebugInterface();

    /// <summary>
    /// Returns the State of property Sch_HighLevelCodeSymbol::JtagLossless.
    /// </summary>
    [DispId(502907)]
    bool GetState_JtagLossless();

    /// <summary>
    /// Returns the State of property Sch_HighLevelCodeSymbol::JtagBufferDepth.
    /// </summary>
    [DispId(502908)]
    int GetState_JtagBufferDepth();

    /// <summary>
    /// Returns the State of property Sch_HighLevelCodeSymbol::JtagBufferWidth.
    /// </summary>
    [DispId(502909)]
    int GetState_JtagBufferWidth();

    /// <summary>
    /// Returns the State of property Sch_HighLevelCodeSymbol::ToolchainC_Int16.
    /// </summary>
    [DispId(502910)]
    bool GetState_ToolchainC_Int16();

    /// <summary>
    /// Returns the State of property Sch_HighLevelCodeSymbol::ToolchainC_Misc.
    /// </summary>
    [DispId(502911)]
    string GetState_ToolchainC_Misc();

    /// <summary>
    /// Returns the State of property Sch_HighLevelCodeSymbol::ToolchainHdl_Misc.
    /// </summary>
    [DispId(502912)]
    string GetState_ToolchainHdl_Misc();

    /// <summary>
    /// Invokes method Sch_HighLevelCodeSymbol::TopLevel_Name.
    /// </summary>
    [DispId(502913)]
    string TopLevel_Name();

    /// <summary>
    /// Invokes method Sch_HighLevelCodeSymbol::TopLevel_InterfaceMode.
    /// </summary>
    [DispId(502914)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_TopLevel_InterfaceMode();

    /// <summary>
    /// Invokes method Sch_HighLevelCodeSymbol::TopLevel_WishboneWidth.
    /// </summary>
    [DispId(502915)]
    int TopLevel_WishboneWidth();

    /// <summary>
    /// Invokes method Sch_HighLevelCodeSymbol::GenerateLSLFile.
    /// </summary>
    /// <param name="argFileName"></param>
    [DispId(502916)]
    bool GenerateLSLFile(string argFileName);

    /// <summary>
    /// Invokes method Sch_HighLevelCodeSymbol::GenerateQualifierFile.
    /// </summary>
    [DispId(502917)]
    bool GenerateQualifierFile(string argFileName);

    /// <summary>
    /// Invokes method Sch_HighLevelCodeSymbol::GenerateHeaderFile.
    /// </summary>
    [DispId(502918)]
    bool GenerateHeaderFile(string argFileName);

    /// <summary>
    /// Returns the State of property Sch_HighLevelCodeSymbol::RoutineCount.
    /// </summary>
    [DispId(510251)]
    int GetState_RoutineCount();

    /// <summary>
    /// Returns the State of property Sch_HighLevelCodeSymbol::SchRoutine.
    /// </summary>
    [DispId(510252)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetState_SchRoutine(int argI);

    /// <summary>
    /// Returns the State of property Sch_HighLevelCodeSymbol::MemoryCount.
    /// </summary>
    [DispId(510253)]
    int GetState_MemoryCount();

    /// <summary>
    /// Returns the State of property Sch_HighLevelCodeSymbol::SchMemory.
    /// </summary>
    [DispId(510254)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetState_SchMemory(int argI);

    /// <summary>
    /// Returns the State of property Sch_HighLevelCodeSymbol::StartOnRisingEdge.
    /// </summary>
    [DispId(510353)]
    bool GetState_StartOnRisingEdge();

    /// <summary>
    /// Returns the State of property Sch_HighLevelCodeSymbol::RegisterOutputs.
    /// </summary>
    [DispId(510354)]
    bool GetState_RegisterOutputs();

    /// <summary>
    /// Returns the State of property Sch_HighLevelCodeSymbol::InternalMemoryCount.
    /// </summary>
    [DispId(510355)]
    int GetState_InternalMemoryCount();

    /// <summary>
    /// Returns the State of property Sch_HighLevelCodeSymbol::InternalMemorySize.
    /// </summary>
    [DispId(510356)]
    string GetState_InternalMemorySize();
}
