using System.Runtime.InteropServices;
using System.ComponentModel;

namespace SCH;

/// <summary>
/// The ISch_Iterator points to the collection of objects filtered from the active ISch_Document editing window.
/// Created from an ISch_Document object.
/// </summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface ISch_Iterator
{
    /// <summary>
    /// Invokes method Sch_Iterator::FilterAll.
    /// </summary>
    [DispId(502293)]
    void SetState_FilterAll();

    /// <summary>
    /// Invokes method Sch_Iterator::AddFilter_ObjectSet.
    /// </summary>
    /// <param name="argObjectSet"></param>
    [DispId(502294)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void AddFilter_ObjectSet(DXP.ITransportSet argObjectSet);

    /// <summary>
    /// Invokes method Sch_Iterator::AddFilter_CurrentPartPrimitives.
    /// </summary>
    [DispId(502295)]
    void AddFilter_CurrentPartPrimitives();

    /// <summary>
    /// Invokes method Sch_Iterator::AddFilter_CurrentDisplayModePrimitives.
    /// </summary>
    [DispId(502296)]
    void AddFilter_CurrentDisplayModePrimitives();

    /// <summary>
    /// Invokes method Sch_Iterator::AddFilter_PartPrimitives.
    /// </summary>
    [DispId(502297)]
    void AddFilter_PartPrimitives(int argPartId, byte argDisplayMode);

    /// <summary>
    /// Invokes method Sch_Iterator::AddFilter_Area.
    /// </summary>
    [DispId(502298)]
    void AddFilter_Area(int argx1, int argy1, int argx2, int argy2);

    /// <summary>
    /// Invokes method Sch_Iterator::SetState_IterationDepth.
    /// </summary>
    [DispId(502299)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_IterationDepth(int argIterationDepth);

    /// <summary>
    /// Invokes method Sch_Iterator::FirstSchObject.
    /// </summary>
    [DispId(502300)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_FirstSchObject();

    /// <summary>
    /// Invokes method Sch_Iterator::NextSchObject.
    /// </summary>
    [DispId(502301)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_NextSchObject();
}
