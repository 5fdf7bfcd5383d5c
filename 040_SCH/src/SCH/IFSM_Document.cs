/*
 * Extends the schematic document, parametrized group, graphical object and container interfaces
 * with string getters for the default state ID and for the reset and clock port IDs.
 */
using System.Runtime.InteropServices;

namespace SCH;

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IFSM_Document : ISch_Document, ISch_ParametrizedGroup, ISch_GraphicalObject, ISch_BasicContainer
{
    [DispId(510261)]
    string GetState_DefaultStateID();

    [DispId(510262)]
    string GetState_PortID_Reset();

    [DispId(510263)]
    string GetState_PortID_Clock();
}
