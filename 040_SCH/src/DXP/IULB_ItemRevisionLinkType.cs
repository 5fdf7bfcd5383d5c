/*
 * Declares a link type record that pairs a parent content type GUID with a child content type
 * GUID, through late-bound Set/Get calls addressed by DispId.
 */
using System;
using System.Runtime.InteropServices;

namespace DXP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IULB_ItemRevisionLinkType : IEDM_ParameterizedRecord, IEDM_Record, IEDM_Object
    {
        [DispId(4278)]
        void SetParentContentTypeGUID(string argValue);

        [DispId(4279)]
        void SetChildContentTypeGUID(string argValue);

        [DispId(4280)]
        string GetChildContentTypeGUID();

        [DispId(4281)]
        string GetParentContentTypeGUID();
    }
}
