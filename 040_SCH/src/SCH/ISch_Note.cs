/*
 * Adds an author string and a collapsed flag to a note, which already inherits the text-frame and
 * rectangle members, each with a setter and getter.
 */
namespace SCH
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ISch_Note : ISch_TextFrame, ISch_Rectangle, ISch_GraphicalObject, ISch_BasicContainer
    {
        [DispId(0x7ac61)]
        void SetState_Author(string argValue);
        [DispId(0x7ac62)]
        void SetState_Collapsed(bool argValue);
        [DispId(0x7ac63)]
        string GetState_Author();
        [DispId(0x7ac64)]
        bool GetState_Collapsed();
    }
}
