/*
 * Links a model to a data file through entity name, location and file kind strings, each with a
 * setter and getter, plus a read-only library identifier and its kind. It extends no other
 * interface, so it has no graphical or container members.
 */
namespace SCH
{
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("00020400-0000-0000-C000-000000000046")]
    public interface ISch_ModelDatafileLink
    {
        [DispId(0x7aa29)]
        void SetState_EntityName(string argValue);
        [DispId(0x7aa2a)]
        void SetState_Location(string argValue);
        [DispId(0x7aa2b)]
        void SetState_FileKind(string argValue);
        [DispId(0x7aa2c)]
        string GetState_EntityName();
        [DispId(0x7aa2d)]
        string GetState_Location();
        [DispId(0x7aa2e)]
        string GetState_FileKind();
        [DispId(0x7aa2f), EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetState_LibIdentifierKind();
        [DispId(0x7aa30)]
        string GetState_LibraryIdentifier();
    }
}
