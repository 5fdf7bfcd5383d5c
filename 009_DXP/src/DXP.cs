/*
 * Declares IDispatch interfaces for drag and drop and for custom help content. IDragDropObject
 * holds the state shared by every dragged object: a cancel flag plus cursor, drag image and source
 * window as uint values. Three interfaces extend it for library components, vault components and
 * vault objects, and IDragDropTarget receives the drag events with the drag info as an untyped
 * object. IDynamicHelpManager adds, removes and lists custom help sections.
 */
namespace DXP
{
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Extends IDragDropObject, whose DispIds are 1 to 8, with DispIds 14 to 25. IDragDropTarget
    /// uses 9 to 13, so the three never collide.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IDragDropLibraryComponent : IDragDropObject
    {
        /// <summary>
        /// GetFootprintParameters and GetSymbolParameters write into a ref string.
        /// GetFootprintParametersSafe and GetSymbolParametersSafe return the string instead.
        /// </summary>
        [DispId(14)]
        void GetFootprintParameters(ref string argParams);
        [DispId(15)]
        void GetSymbolParameters(ref string argParams);
        [DispId(16)]
        bool GetFootPrintDrawn();
        [DispId(17)]
        bool GetSymbolDrawn();
        [DispId(18)]
        bool GetSymbolLoaded();
        [DispId(19)]
        bool GetFootPrintLoaded();
        [DispId(20)]
        void SetFootprintLoaded(bool argValue);
        [DispId(21)]
        void SetFootprintDrawn(bool argValue);
        [DispId(22)]
        void SetSymbolDrawn(bool argValue);
        [DispId(23)]
        void SetSymbolLoaded(bool argValue);
        [DispId(24)]
        string GetFootprintParametersSafe();
        [DispId(25)]
        string GetSymbolParametersSafe();
    }

    /// <summary>
    /// Each state value has a get and a set pair, for example GetCursor with SetCursor, so a drag
    /// source and a target can both read and change it.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IDragDropObject
    {
        [DispId(1)]
        bool GetCancelDragDrop();
        [DispId(2)]
        uint GetCursor();
        [DispId(3)]
        uint GetDragImage();
        [DispId(4)]
        uint GetSourceWindow();
        [DispId(5)]
        void SetCancelDragDrop(bool argValue);
        [DispId(6)]
        void SetCursor(uint argValue);
        [DispId(7)]
        void SetDragImage(uint argValue);
        [DispId(8)]
        void SetSourceWindow(uint argValue);
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("00020400-0000-0000-C000-000000000046")]
    public interface IDragDropTarget
    {
        [EditorBrowsable(EditorBrowsableState.Never), DispId(9)]
        void HandleDragOver(object argDragDropInfo);
        [DispId(10), EditorBrowsable(EditorBrowsableState.Never)]
        void HandleDragDrop(object argDragDropInfo);
        [EditorBrowsable(EditorBrowsableState.Never), DispId(11)]
        void HandleDragEnter(object argDragDropInfo);
        [DispId(12), EditorBrowsable(EditorBrowsableState.Never)]
        void HandleDragLeave(object argDragDropInfo);
        /// <summary>
        /// The key arrives as an int and the modifier state as an ITransportSet. The bool result is
        /// returned to the dispatcher.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), DispId(13)]
        bool HandleKeyPress(object argDragDropInfo, int argKey, ITransportSet argShift);
        [EditorBrowsable(EditorBrowsableState.Never), DispId(2510)]
        void HandleDragPaint(object argDragDropInfo, ItagMSG argMsg);
    }

    /// <summary>
    /// Uses the same member names as IDragDropLibraryComponent but different DispIds. For example,
    /// GetFootPrintDrawn is DispId 16 there and 724 here, so under dispatch they are two separate
    /// calls.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("00020400-0000-0000-C000-000000000046")]
    public interface IDragDropVaultComponent : IDragDropObject
    {
        [DispId(724)]
        bool GetFootPrintDrawn();
        [DispId(725)]
        bool GetSymbolDrawn();
        [DispId(726)]
        bool GetSymbolLoaded();
        [DispId(727)]
        bool GetFootPrintLoaded();
        [DispId(728)]
        void SetFootprintLoaded(bool argValue);
        [DispId(729)]
        void SetFootprintDrawn(bool argValue);
        [DispId(730)]
        void SetSymbolDrawn(bool argValue);
        [DispId(731)]
        void SetSymbolLoaded(bool argValue);
        [DispId(732)]
        string GetFootprintParametersSafe();
        [DispId(733)]
        string GetSymbolParametersSafe();
        [EditorBrowsable(EditorBrowsableState.Never), DispId(2515)]
        object Internal_GetSelectedItems();
        [DispId(2516), EditorBrowsable(EditorBrowsableState.Never)]
        void SetSelectedItems(object argValue);
        [DispId(2517), EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetSelectedRevisions();
        [EditorBrowsable(EditorBrowsableState.Never), DispId(2518)]
        void SetSelectedRevisions(object argValue);
    }

    /// <summary>
    /// Adds read-only identity strings for a vault object: content type, item, revision and vault
    /// GUIDs, and HRIDs. Selected items and revisions come back untyped.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IDragDropVaultObject : IDragDropObject
    {
        [DispId(3169)]
        string GetContentTypeGUID();
        [DispId(3170)]
        string GetItemGUID();
        [DispId(3171)]
        string GetItemHRID();
        [DispId(3172)]
        string GetParameters();
        [DispId(3173)]
        string GetRevisionGUID();
        [DispId(3174)]
        string GetRevisionHRID();
        [EditorBrowsable(EditorBrowsableState.Never), DispId(3175)]
        object Internal_GetSelectedItems();
        [EditorBrowsable(EditorBrowsableState.Never), DispId(3176)]
        object Internal_GetSelectedRevisions();
        [DispId(3177)]
        string GetVaultGUID();
    }

    /// <summary>
    /// AddCustomContent returns an int, and RemoveCustomContent takes an int ID. Existing sections
    /// are listed by index using GetCustomSectionsCount with GetCustomSectionName and
    /// GetCustomSectionBody.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IDynamicHelpManager
    {
        [DispId(298)]
        int AddCustomContent(string argSectionName, string argSectionBody);
        [DispId(299)]
        void RemoveCustomContent(int argnID);
        [DispId(300)]
        string GetCustomSectionName(int argIndex);
        [DispId(301)]
        string GetCustomSectionBody(int argIndex);
        [DispId(302)]
        int GetCustomSectionsCount();
    }
}
