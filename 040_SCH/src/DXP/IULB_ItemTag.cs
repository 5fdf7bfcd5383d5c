/*
 * Links an item to a tag by holding two GUIDs, one for the item and one for the tag. Each is
 * written and read through late-bound calls dispatched by DispId.
 */
using System;
using System.Runtime.InteropServices;

namespace DXP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IULB_ItemTag : IEDM_Record, IEDM_Object
    {
        [DispId(3557)]
        void SetItemGUID(string argValue);

        [DispId(3558)]
        void SetTagGUID(string argValue);

        [DispId(3559)]
        string GetItemGUID();

        [DispId(3560)]
        string GetTagGUID();
    }
}
