/*
 * Declares read-only part choice details: lifecycle status as a hidden int ID, a status name and a
 * status string, a product photo URL, and supporting documents, manufacturer aliases and
 * parameters returned as untyped objects. There are no setters, so this interface can only read
 * these values.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using DXP;
namespace SCH
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPartChoice3
    {
        [DispId(515258)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetLifeCycleStatusID();

        [DispId(515259)]
        string GetLifeCycleStatusName();

        [DispId(515263)]
        string GetLifeCycleStatus();

        [DispId(515398)]
        string GetProductPhotoURL();

        [DispId(515572)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetSupportingDocuments();

        [DispId(515573)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetManufacturerAliases();

        [DispId(515581)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetParameters();
    }
}
