/*
 * Dispatch contract for the host user interface. It covers hotkey buffering and launching, tree
 * and menu popups, transparent toolbars, status bar slots, panel visibility, pinning, size and
 * position, floating windows, drag images, and process launchers addressed by PLID strings. Every
 * call is bound by its DispId, so the gaps and jumps in the numbers are part of the contract and
 * must not be renumbered. Panels are named by view-name strings, and most panel queries are
 * limited to the current form, while GetPanelIsOpenInAnyForm and GetPanelIsVisibleInAnyForm widen
 * the check to all forms.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IGUIManager
    {
        [DispId(156)] void LaunchCurrentHotkey();
        [DispId(157)] bool AddKeyStrokeAndLaunch(ushort argKey);
        /// <summary>
        /// Returns a bool instead of launching anything, unlike AddKeyStrokeAndLaunch, which takes
        /// a single ushort key code rather than a key id and three modifier flags.
        /// </summary>
        [DispId(158)] bool AddKeyToBuffer(int argKeyId, bool arglt, bool argShift, bool argCtrl);
        [DispId(159)] void ShowTreeAsPopup(string argTreeID);
        /// <summary>
        /// Only the Init call takes a view rectangle; Done and Update take no arguments, so the
        /// rectangle is supplied once, at initialisation.
        /// </summary>
        [DispId(160)][EditorBrowsable(EditorBrowsableState.Never)] void InitTransparentToolbars(IRect argViewRect);
        [DispId(161)] void DoneTransparentToolbars();
        [DispId(162)] void UpdateTransparentToolbars();
        /// <summary>
        /// Status bar slots are addressed by an integer index and hold plain strings, which the
        /// getter and setter at 163 and 164 read and write.
        /// </summary>
        [DispId(163)] string StatusBar_GetState(int argIndex);
        [DispId(164)] void StatusBar_SetState(int argIndex, string argS);
        [DispId(165)] bool IsPanelVisibleInCurrentForm(string argViewName);
        [DispId(166)] bool IsPanelValidInCurrentForm(string argViewName);
        [DispId(167)] void SetPanelVisibleInCurrentForm(string argViewName, bool argIsVisible);
        [DispId(168)] void SetPanelActiveInCurrentForm(string argViewName);
        [DispId(169)] bool GetPanelIsOpen(string argViewName);
        [DispId(170)] bool CanResizePanel(string argViewName);
        [DispId(171)] void ResizePanel(string argViewName, int argWidth, int argHeight);
        [DispId(172)] bool IsSysLevelHotKey(int argKeyId, bool arglt, bool argShift, bool argCtrl);
        [DispId(173)][EditorBrowsable(EditorBrowsableState.Never)] void RegisterFloatingWindow(object argFloatingWindow);
        [DispId(174)][EditorBrowsable(EditorBrowsableState.Never)] void UnregisterFloatingWindow(object argFloatingWindow);
        [DispId(175)] void UpdateInterfaceState();
        [DispId(176)] void SetFocusLock(bool argLocked);
        [DispId(177)] string GetFocusedPanelName();
        [DispId(178)][EditorBrowsable(EditorBrowsableState.Never)] void BeginDragDrop(object argDragDropInfo);
        [DispId(179)][EditorBrowsable(EditorBrowsableState.Never)] object Internal_GetProcessLauncherInfoByID(string argPLID);
        [DispId(180)][EditorBrowsable(EditorBrowsableState.Never)] object Internal_GetActivePLByCommand(string argDocumentKind, string argCommand, string argParams);
        [DispId(181)] bool CurrentProcessLauncherAvailable();
        [DispId(182)] bool ShowCurrentProcessLauncherHelp();
        [DispId(183)] string GetShortcutTextForPLID(string argPLID);
        /// <summary>
        /// Both results come back through out parameters as single strings, so callers must split
        /// them themselves and keep hotkeys and descriptions paired.
        /// </summary>
        [DispId(184)] void GetAllAvailableHotkeys(out string argHotkeys, out string argDescriptions);
        [DispId(185)] string DXPShortcutToDelphiShortcut(string argShortcutText);
        [DispId(186)] bool GetPanelIsOpenInAnyForm(string argViewName);
        [DispId(187)] bool GetPanelIsVisibleInAnyForm(string argViewName);
        [DispId(188)] bool HasTreeShownAsPopup();
        [DispId(189)][EditorBrowsable(EditorBrowsableState.Never)] void ShowTreeAsPopupAt(string argTreeID, IPoint argPosition);
        [DispId(190)] void ShowDragImage();
        [DispId(191)] void HideDragImage();
        [DispId(192)] bool Dragging();
        [DispId(193)] void SetTitleBarErrorMessage(string argErrorMessage);
        /// <summary>
        /// Returns the form handle as a 32-bit unsigned integer.
        /// </summary>
        [DispId(194)] uint GetCurrentFormHandle();
        /// <summary>
        /// The message is passed by reference, so the host can change it in place; the bool result
        /// is returned alongside.
        /// </summary>
        [DispId(722)][EditorBrowsable(EditorBrowsableState.Never)] bool ProcessMessage(ref IMessage argMsg);
        [DispId(828)] bool DesignspaceUISupports(string argUIFeature);
        [DispId(1852)] string DesignspaceValue(string argSectionName, string argValueName);
        /// <summary>
        /// Takes eight string arguments, including a preferred ID, the server command, its
        /// parameters and two shortcut texts, and returns the registration as an untyped object.
        /// The matching UnregisterUserProcessLauncher takes only a PLID string.
        /// </summary>
        [DispId(3221)][EditorBrowsable(EditorBrowsableState.Never)] object Internal_RegisterUserProcessLauncher(string argPreferredID, string argServerCommand, string argParameters, string argCaption, string argDescription, string argImageFile, string argShortcutText, string argShortcut2Text);
        [DispId(3222)] void UnregisterUserProcessLauncher(string argPLID);
        [DispId(4450)][EditorBrowsable(EditorBrowsableState.Never)] void ShowStandardMenuAsPopup(object argMenuWrapper, IPoint argPosition);
        [DispId(4907)][EditorBrowsable(EditorBrowsableState.Never)] object Internal_StatusBarManager();
        [DispId(4981)][EditorBrowsable(EditorBrowsableState.Never)] object Internal_GetActionListFromTree(string argTreeID);
        [DispId(5433)] void MovePanelTo(string argViewName, int argLeft, int argTop);
        [DispId(5434)] bool CanMovePanel(string argViewName);
        [DispId(5507)] bool IsPanelPinned(string argViewName);
        [DispId(5508)] void SetPanelPinned(string argViewName, bool argIsPinned);
        /// <summary>
        /// The docked width and height setters each take one dimension, unlike ResizePanel, which
        /// sets both at once.
        /// </summary>
        [DispId(5509)] void SetPanelDockedWidth(string argViewName, int argWidth);
        [DispId(5510)] void SetPanelDockedHeight(string argViewName, int argHeight);
        [DispId(5511)] int GetPanelDockedWidth(string argViewName);
        [DispId(5512)] int GetPanelDockedHeight(string argViewName);
    }
}
