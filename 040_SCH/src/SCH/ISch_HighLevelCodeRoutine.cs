using System.Runtime.InteropServices;
using System.ComponentModel;

namespace SCH;

/// <summary>
/// Internal use only.
/// </summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface ISch_HighLevelCodeRoutine
{
    /// <summary>
    /// Sets the State of property Sch_HighLevelCodeRoutine::InterfaceMode.
    /// </summary>
    [DispId(510204)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_InterfaceMode(int argValue);

    /// <summary>
    /// Sets the State of property Sch_HighLevelCodeRoutine::RoutineName.
    /// </summary>
    [DispId(510205)]
    void SetState_RoutineName(string argValue);

    /// <summary>
    /// Sets the State of property Sch_HighLevelCodeRoutine::Scope.
    /// </summary>
    [DispId(510206)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_Scope(int argValue);

    /// <summary>
    /// Sets the State of property Sch_HighLevelCodeRoutine::NoWait.
    /// </summary>
    [DispId(510207)]
    void SetState_NoWait(bool argValue);

    /// <summary>
    /// Sets the State of property Sch_HighLevelCodeRoutine::IsLinked.
    /// </summary>
    [DispId(510208)]
    void SetState_IsLinked(bool argValue);

    /// <summary>
    /// Sets the State of property Sch_HighLevelCodeRoutine::LinkTarget.
    /// </summary>
    [DispId(510209)]
    void SetState_LinkTarget(string argValue);

    /// <summary>
    /// Sets the State of property Sch_HighLevelCodeRoutine::Pipelined.
    /// </summary>
    [DispId(510210)]
    void SetState_Pipelined(bool argValue);

    /// <summary>
    /// Sets the State of property Sch_HighLevelCodeRoutine::AllowStalls.
    /// </summary>
    [DispId(510211)]
    void SetState_AllowStalls(bool argValue);

    /// <summary>
    /// Sets the State of property Sch_HighLevelCodeRoutine::PipelineLatency.
    /// </summary>
    [DispId(510212)]
    void SetState_PipelineLatency(string argValue);

    /// <summary>
    /// Sets the State of property Sch_HighLevelCodeRoutine::PipelineII.
    /// </summary>
    [DispId(510213)]
    void SetState_PipelineII(string argValue);

    /// <summary>
    /// Returns the State of property Sch_HighLevelCodeRoutine::InterfaceMode.
    /// </summary>
    [DispId(510214)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetState_InterfaceMode();

    /// <summary>
    /// Returns the State of property Sch_HighLevelCodeRoutine::RoutineName.
    /// </summary>
    [DispId(510215)]
    string GetState_RoutineName();

    /// <summary>
    /// Returns the State of property Sch_HighLevelCodeRoutine::Scope.
    /// </summary>
    [DispId(510216)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetState_Scope();

    /// <summary>
    /// Returns the State of property Sch_HighLevelCodeRoutine::NoWait.
    /// </summary>
    [DispId(510217)]
    bool GetState_NoWait();

    /// <summary>
    /// Returns the State of property Sch_HighLevelCodeRoutine::IsLinked.
    /// </summary>
    [DispId(510218)]
    bool GetState_IsLinked();

    /// <summary>
    /// Returns the State of property Sch_HighLevelCodeRoutine::LinkTarget.
    /// </summary>
    [DispId(510219)]
    string GetState_LinkTarget();

    /// <summary>
    /// Returns the State of property Sch_HighLevelCodeRoutine::Pipelined.
    /// </summary>
    [DispId(510220)]
    bool GetState_Pipelined();

    /// <summary>
    /// Returns the State of property Sch_HighLevelCodeRoutine::AllowStalls.
    /// </summary>
    [DispId(510221)]
    bool GetState_AllowStalls();

    /// <summary>
    /// Returns the State of property Sch_HighLevelCodeRoutine::PipelineLatency.
    /// </summary>
    [DispId(510222)]
    string GetState_PipelineLatency();

    /// <summary>
    /// Returns the State of property Sch_HighLevelCodeRoutine::PipelineII.
    /// </summary>
    [DispId(510223)]
    string GetState_PipelineII();

    /// <summary>
    /// Returns the State of property Sch_HighLevelCodeRoutine::Entries.
    /// </summary>
    [DispId(510224)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetEntries();

    /// <summary>
    /// Invokes method Sch_HighLevelCodeRoutine::DeclarationString.
    /// </summary>
    /// <param name="argWithQualifiers"></param>
    [DispId(510225)]
    string DeclarationString(bool argWithQualifiers);
}
