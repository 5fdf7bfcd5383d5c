/*
 * Typed wrappers over the GUI manager. They cover floating window registration, starting a drag,
 * process launcher lookup and registration, popup trees and menus, the status bar, tree action
 * lists and message processing. Interface arguments are passed on as object, Point and Rect are
 * converted to IPoint and IRect, and returned objects are cast with as, so a wrong-typed result
 * arrives as null. ProcessMessage is the only call where a value goes in and comes back out by
 * reference.
 */
namespace DXP;

public static class IGUIManagerHelper
{
    public static void InitTransparentToolbars(this IGUIManager guimanagerIntf, Rect argViewRect)
    {
        IRect i = argViewRect;
        guimanagerIntf.InitTransparentToolbars(i);
    }
    public static void RegisterFloatingWindow(this IGUIManager guimanagerIntf, IFloatingWindow argFloatingWindow)
    {
        object i = argFloatingWindow;
        guimanagerIntf.RegisterFloatingWindow(i);
    }
    public static void UnregisterFloatingWindow(this IGUIManager guimanagerIntf, IFloatingWindow argFloatingWindow)
    {
        object i = argFloatingWindow;
        guimanagerIntf.UnregisterFloatingWindow(i);
    }
    public static void BeginDragDrop(this IGUIManager guimanagerIntf, IDragDropObject argDragDropInfo)
    {
        object i = argDragDropInfo;
        guimanagerIntf.BeginDragDrop(i);
    }
    public static IProcessLauncherInfo GetProcessLauncherInfoByID(this IGUIManager guimanagerIntf, string argPLID)
    {
        return guimanagerIntf.Internal_GetProcessLauncherInfoByID(argPLID) as IProcessLauncherInfo;
    }
    public static IProcessLauncherInfo GetActivePLByCommand(this IGUIManager guimanagerIntf, string argDocumentKind, string argCommand, string argParams)
    {
        return guimanagerIntf.Internal_GetActivePLByCommand(argDocumentKind, argCommand, argParams) as IProcessLauncherInfo;
    }
    public static void ShowTreeAsPopupAt(this IGUIManager guimanagerIntf, string argTreeID, Point argPosition)
    {
        IPoint i = argPosition;
        guimanagerIntf.ShowTreeAsPopupAt(argTreeID, i);
    }
    public static bool ProcessMessage(this IGUIManager guimanagerIntf, ref Message argMsg)
    {
        // The Message is converted to IMessage so it can be passed by reference to the manager,
        // which may replace it.
        IMessage i = argMsg;
        bool b = guimanagerIntf.ProcessMessage(ref i);
        // If the manager left a different IMessage implementation in the ref slot, it is wrapped
        // in a new Message so the cast back to Message succeeds. For example, an IMessage of
        // another class becomes new Message(i) before it is written to argMsg. The bool result is
        // returned after that.
        if (i is not Message) i = new Message(i);argMsg = (Message)i;return b;
    }
    public static IProcessLauncherInfo RegisterUserProcessLauncher(this IGUIManager guimanagerIntf, string argPreferredID, string argServerCommand, string argParameters, string argCaption, string argDescription, string argImageFile, string argShortcutText, string argShortcut2Text)
    {
        return guimanagerIntf.Internal_RegisterUserProcessLauncher(argPreferredID, argServerCommand, argParameters, argCaption, argDescription, argImageFile, argShortcutText, argShortcut2Text) as IProcessLauncherInfo;
    }
    public static void ShowStandardMenuAsPopup(this IGUIManager guimanagerIntf, IMenuWrapper argMenuWrapper, Point argPosition)
    {
        object i = argMenuWrapper;
        IPoint j = argPosition;
        guimanagerIntf.ShowStandardMenuAsPopup(i, j);
    }
    public static IStatusBarManager StatusBarManager(this IGUIManager guimanagerIntf)
    {
        return guimanagerIntf.Internal_StatusBarManager() as IStatusBarManager;
    }
    public static IExternalActionItemList GetActionListFromTree(this IGUIManager guimanagerIntf, string argTreeID)
    {
        return guimanagerIntf.Internal_GetActionListFromTree(argTreeID) as IExternalActionItemList;
    }
}
