using System.Runtime.InteropServices;
using System.ComponentModel;

namespace SCH;

/// <summary>
/// Exposes the functions to read the hit test results and also gives you the
/// ability to read the hit test results from one document to paste them to
/// another document (via serializing and deserializing).
/// Created from an ISch_Document object.
/// </summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface ISch_HitTest
{
    /// <summary>
    /// Returns the State of property Sch_HitTest::HitTestCount.
    /// </summary>
    [DispId(502291)]
    int GetState_HitTestCount();

    /// <summary>
    /// Returns the State of property Sch_HitTest::HitObject.
    /// </summary>
    [DispId(502292)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetState_HitObject(int argI);
}
