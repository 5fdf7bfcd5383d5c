/*
 * Describes a shareable life cycle definition made of a few settings plus three indexed lists:
 * stages, state transitions and content type links. Each list uses the same pattern: a count to
 * bound indexes, a hidden getter, a setter at an index, a delete, an add and a clear. Records are
 * passed as untyped objects. Stages can also be found by GUID, and content type links by content
 * type GUID.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace DXP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IULB_LifeCycleDefinition : IEDM_ShareableRecord, IEDM_Record, IEDM_Object
    {
        /// <summary>
        /// Life cycle management is set as a bare int and read back through the hidden
        /// Internal_GetLifeCycleManagement, and no enum here names its values.
        /// </summary>
        [DispId(1551)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetLifeCycleManagement(int argValue);

        [DispId(1552)]
        void SetLinkToRevisionScheme(bool argValue);

        [DispId(1553)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetLifeCycleManagement();

        [DispId(1554)]
        bool GetLinkToRevisionScheme();

        [DispId(1555)]
        int GetStageCount();

        /// <summary>
        /// argIndex is passed on as is, so use GetStageCount to keep it in range.
        /// </summary>
        [DispId(1556)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetStage(int argIndex);

        [DispId(1557)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetStageByGUID(string argGUID);

        [DispId(1558)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetStage(int argIndex, object argRecord);

        [DispId(1559)]
        void DeleteStage(int argIndex);

        [DispId(1560)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void AddStage(object argRecord);

        [DispId(1561)]
        void ClearStages();

        [DispId(1562)]
        int GetStateTransitionCount();

        [DispId(1563)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetStateTransition(int argIndex);

        [DispId(1564)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetStateTransition(int argIndex, object argRecord);

        [DispId(1565)]
        void DeleteStateTransition(int argIndex);

        [DispId(1566)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void AddStateTransition(object argRecord);

        [DispId(1567)]
        void ClearStateTransitions();

        [DispId(3104)]
        int GetContentTypeLinkCount();

        [DispId(3105)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetContentTypeLink(int argIndex);

        [DispId(3106)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetContentTypeLink(int argIndex, object argRecord);

        [DispId(3107)]
        void DeleteContentTypeLink(int argIndex);

        [DispId(3108)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void AddContentTypeLink(object argRecord);

        [DispId(3109)]
        void ClearContentTypeLinks();

        /// <summary>
        /// Per-content-type control is a flag kept separate from the content type link list, which
        /// Internal_FindContentTypeLink searches by content type GUID.
        /// </summary>
        [DispId(3143)]
        void SetControlPerContentType(bool argValue);

        [DispId(3144)]
        bool GetControlPerContentType();

        [DispId(3198)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_FindContentTypeLink(string argContentTypeGUID);
    }
}
