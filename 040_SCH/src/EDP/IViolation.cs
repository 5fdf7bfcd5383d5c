/*
 * Describes one reported violation as a dispatch interface over IDMObject. It carries its kind,
 * level and compilation stage as raw ints, descriptor and detail text, two connection codes, a
 * suppression flag, and an indexed list of related objects.
 */
using System.Runtime.InteropServices;
using System;
using System.ComponentModel;

namespace EDP
{
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-c000-000000000046")]
    public interface IViolation : IDMObject
    {
        [DispId(500586)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_DM_ErrorKind();

        [DispId(500587)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_DM_ErrorLevel();

        [DispId(500588)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_DM_CompilationStage();

        /// <summary>
        /// DM_AddRelatedObject adds to the list that DM_RelatedObjectCount sizes and
        /// Internal_DM_RelatedObjects indexes, so the count bounds the index passed there.
        /// </summary>
        [DispId(500589)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void DM_AddRelatedObject(object argnObject);

        [DispId(500590)]
        int DM_RelatedObjectCount();

        [DispId(500591)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_DM_RelatedObjects(int argIndex);

        [DispId(500592)]
        string DM_DescriptorString();

        [DispId(500593)]
        string DM_DetailString();

        [DispId(500594)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_DM_ConnectionCode1();

        [DispId(500595)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_DM_ConnectionCode2();

        [DispId(500596)]
        bool DM_IsSuppressed();
    }
}
