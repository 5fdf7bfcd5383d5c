/*
 * Extends IPartCatalog2Ext with two hidden permission queries, one general and one for a component
 * GUID list; both return an untyped object rather than a bool.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using DXP;
namespace SCH
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPartCatalog2Ext2 : IPartCatalog2Ext
    {
        [DispId(526343)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_CanChangePartChoices();

        [DispId(526344)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_CanChangeComponentsPartChoices(object argComponentGuidList);
    }
}
