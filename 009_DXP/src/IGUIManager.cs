/*
 * Reaches the host user interface manager. It covers hotkeys and the key buffer, popup trees,
 * transparent toolbars, status bar slots, and panels in the current form or any form. It also
 * handles floating window registration, drag and drop state, process launcher lookup and
 * registration, and designspace settings. Members hidden from IntelliSense take or return untyped
 * objects or structure interfaces, so their arguments need casting care.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
namespace DXP
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IGUIManager
    {
        [DispId(156)]
        void LaunchCurrentHotkey();

        /// <summary>
        /// Takes a ushort key, while AddKeyToBuffer and IsSysLevelHotKey take an int key id with
        /// three modifier flags, the first of them spelled arglt.
        /// </summary>
        [DispId(157)]
        bool AddKeyStrokeAndLaunch(ushort argKey);

        [DispId(158)]
        bool AddKeyToBuffer(int argKeyId, bool arglt, bool argShift, bool argCtrl);

        [DispId(159)]
        void ShowTreeAsPopup(string argTreeID);

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(160)]
        void InitTransparentToolbars(IRect argViewRect);

        [DispId(161)]
        void DoneTransparentToolbars();

        [DispId(162)]
        void UpdateTransparentToolbars();

        /// <summary>
        /// Status bar state is read and written as one string per int slot index.
        /// </summary>
        [DispId(163)]
        string StatusBar_GetState(int argIndex);

        [DispId(164)]
        void StatusBar_SetState(int argIndex, string argS);

        /// <summary>
        /// IsPanelVisibleInCurrentForm and IsPanelValidInCurrentForm are separate checks on the
        /// same view name; the AnyForm variants further down ask about open and visible panels
        /// across any form instead of the current one.
        /// </summary>
        [DispId(165)]
        bool IsPanelVisibleInCurrentForm(string argViewName);

        [DispId(166)]
        bool IsPanelValidInCurrentForm(string argViewName);

        [DispId(167)]
        void SetPanelVisibleInCurrentForm(string argViewName, bool argIsVisible);

        [DispId(168)]
        void SetPanelActiveInCurrentForm(string argViewName);

        [DispId(169)]
        bool GetPanelIsOpen(string argViewName);

        /// <summary>
        /// Answers for the same view name string that ResizePanel takes along with a width and
        /// height.
        /// </summary>
        [DispId(170)]
        bool CanResizePanel(string argViewName);

        [DispId(171)]
        void ResizePanel(string argViewName, int argWidth, int argHeight);

        [DispId(172)]
        bool IsSysLevelHotKey(int argKeyId, bool arglt, bool argShift, bool argCtrl);

        [DispId(173)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void RegisterFloatingWindow(object argFloatingWindow);

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(174)]
        void UnregisterFloatingWindow(object argFloatingWindow);

        [DispId(175)]
        void UpdateInterfaceState();

        [DispId(176)]
        void SetFocusLock(bool argLocked);

        [DispId(177)]
        string GetFocusedPanelName();

        [DispId(178)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void BeginDragDrop(object argDragDropInfo);

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(179)]
        object Internal_GetProcessLauncherInfoByID(string argPLID);

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(180)]
        object Internal_GetActivePLByCommand(string argDocumentKind, string argCommand, string argParams);

        [DispId(181)]
        bool CurrentProcessLauncherAvailable();

        [DispId(182)]
        bool ShowCurrentProcessLauncherHelp();

        [DispId(183)]
        string GetShortcutTextForPLID(string argPLID);

        /// <summary>
        /// Both results are out strings, returned together from a single call.
        /// </summary>
        [DispId(184)]
        void GetAllAvailableHotkeys(out string argHotkeys, out string argDescriptions);

        [DispId(185)]
        string DXPShortcutToDelphiShortcut(string argShortcutText);

        [DispId(186)]
        bool GetPanelIsOpenInAnyForm(string argViewName);

        [DispId(187)]
        bool GetPanelIsVisibleInAnyForm(string argViewName);

        [DispId(188)]
        bool HasTreeShownAsPopup();

        [DispId(189)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void ShowTreeAsPopupAt(string argTreeID, IPoint argPosition);

        [DispId(190)]
        void ShowDragImage();

        [DispId(191)]
        void HideDragImage();

        [DispId(192)]
        bool Dragging();

        [DispId(193)]
        void SetTitleBarErrorMessage(string argErrorMessage);

        /// <summary>
        /// Window handles in this interface, like this one, come back as 32-bit unsigned values.
        /// </summary>
        [DispId(194)]
        uint GetCurrentFormHandle();

        /// <summary>
        /// The message is passed by reference, so the call can replace the caller's IMessage value
        /// as well as return a bool.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(722)]
        bool ProcessMessage(ref IMessage argMsg);

        [DispId(828)]
        bool DesignspaceUISupports(string argUIFeature);

        [DispId(1852)]
        string DesignspaceValue(string argSectionName, string argValueName);

        /// <summary>
        /// Takes a preferred ID along with the command, parameters, caption, description, image
        /// file and two shortcut texts, and returns the registration as an untyped object;
        /// UnregisterUserProcessLauncher takes a PLID string instead.
        /// </summary>
        [DispId(3221)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_RegisterUserProcessLauncher(string argPreferredID, string argServerCommand, string argParameters, string argCaption, string argDescription, string argImageFile, string argShortcutText, string argShortcut2Text);

        [DispId(3222)]
        void UnregisterUserProcessLauncher(string argPLID);
    }
}
