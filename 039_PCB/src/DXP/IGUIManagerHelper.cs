/*
 * Typed extension methods for the GUI manager. Rectangles and points are cast to IRect or IPoint,
 * windows and drag objects are passed as Object, and Object results for process launchers are
 * narrowed to IProcessLauncherInfo. ProcessMessage is the only method that also converts a value
 * back after the call.
 */
using Melnotro;
using System;

namespace DXP
{
  public static class IGUIManagerHelper
  {
    public static void InitTransparentToolbars(this IGUIManager guimanagerIntf, Rect argViewRect)
    {
      IRect argViewRectIRect = ((IRect) argViewRect);
      guimanagerIntf.InitTransparentToolbars(argViewRectIRect);
    }

    public static void RegisterFloatingWindow(this IGUIManager guimanagerIntf, IFloatingWindow argFloatingWindow)
    {
      Object argFloatingWindowObject = ((Object) argFloatingWindow);
      guimanagerIntf.RegisterFloatingWindow(argFloatingWindowObject);
    }

    public static void UnregisterFloatingWindow(this IGUIManager guimanagerIntf, IFloatingWindow argFloatingWindow)
    {
      Object argFloatingWindowObject = ((Object) argFloatingWindow);
      guimanagerIntf.UnregisterFloatingWindow(argFloatingWindowObject);
    }

    public static void BeginDragDrop(this IGUIManager guimanagerIntf, IDragDropObject argDragDropInfo)
    {
      Object argDragDropInfoObject = ((Object) argDragDropInfo);
      guimanagerIntf.BeginDragDrop(argDragDropInfoObject);
    }

    public static IProcessLauncherInfo GetProcessLauncherInfoByID(this IGUIManager guimanagerIntf, String argPLID)
    {
      Object result = guimanagerIntf.Internal_GetProcessLauncherInfoByID(argPLID);

      return ((result) as IProcessLauncherInfo);
    }

    /// <summary>
    /// The active launcher is chosen from the document kind, command and parameters together, and
    /// all three strings are forwarded unchanged.
    /// </summary>
    public static IProcessLauncherInfo GetActivePLByCommand(this IGUIManager guimanagerIntf, String argDocumentKind, String argCommand, String argParams)
    {
      Object result = guimanagerIntf.Internal_GetActivePLByCommand(argDocumentKind,argCommand,argParams);

      return ((result) as IProcessLauncherInfo);
    }

    public static void ShowTreeAsPopupAt(this IGUIManager guimanagerIntf, String argTreeID, Point argPosition)
    {
      IPoint argPositionIPoint = ((IPoint) argPosition);
      guimanagerIntf.ShowTreeAsPopupAt(argTreeID,argPositionIPoint);
    }

    public static bool ProcessMessage(this IGUIManager guimanagerIntf, ref Message argMsg)
    {
      // The message is passed by ref as IMessage, so the GUI manager may put a different IMessage
      // implementation in its place.
      IMessage argMsgIMessage = ((IMessage) argMsg);
      bool result = guimanagerIntf.ProcessMessage(ref argMsgIMessage);

      // Anything that is not a Message, null included, is passed to the Message constructor, so
      // the cast below cannot fail; an existing Message instance is kept as it is.
      if(!(argMsgIMessage is Message))
      {
        argMsgIMessage = new Message(argMsgIMessage);
      }

      // Writing back through ref lets the caller see the message as it may have been changed, and
      // the boolean result is returned unchanged.
      argMsg = (Message)argMsgIMessage;
      return result;
    }

    public static IProcessLauncherInfo RegisterUserProcessLauncher(this IGUIManager guimanagerIntf, String argPreferredID, String argServerCommand, String argParameters, String argCaption, String argDescription, String argImageFile, String argShortcutText, String argShortcut2Text)
    {
      // All eight strings are forwarded in order, and the result is narrowed like the other
      // launcher lookups.
      Object result = guimanagerIntf.Internal_RegisterUserProcessLauncher(argPreferredID,argServerCommand,argParameters,argCaption,argDescription,argImageFile,argShortcutText,argShortcut2Text);

      return ((result) as IProcessLauncherInfo);
    }
  }
}
