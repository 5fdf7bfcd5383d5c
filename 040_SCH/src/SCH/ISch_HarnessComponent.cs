using System.ComponentModel;
using System.Runtime.InteropServices;

namespace SCH
{
    /// <summary>
    /// Host interface that the declarations here name but no file declared; written from its uses.
    /// A harness component (a connector, or a part in a pin's cavity or associated with an object) is a
    /// schematic component: its designator, unique id, design item id and its pins and parameters are
    /// the component's.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface ISch_HarnessComponent : ISch_Component
    {
    }
}
