using System.Runtime.InteropServices;

namespace SCH;

/// <summary>
/// The ISch_Hyperlink exposes the attributes of a Schematic Hyperlink object.
/// The Schematic Hyperlink serves as a references to an external file (URL), external program or a logical object in the design,
/// such as a project parameter, net label, designator, comment etc.
/// </summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface ISch_Hyperlink : ISch_Label, ISch_GraphicalObject, ISch_BasicContainer
{
    /// <summary>
    /// Returns the State of property Sch_Hyperlink::Url.
    /// </summary>
    [DispId(502867)]
    string GetState_Url();

    /// <summary>
    /// Sets the State of property Sch_Hyperlink::Url.
    /// </summary>
    [DispId(502868)]
    void SetState_Url(string argUrl);
}
