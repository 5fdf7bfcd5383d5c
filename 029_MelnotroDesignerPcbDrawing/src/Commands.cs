/*
 * Sends host commands through the message router to show the Messages panel, to compile the
 * current project without showing that panel, and to open a document by path.
 */
using System;

namespace Melnotro.Designer.PcbDrawing
{
    public static class Commands
    {
        public static void ShowMessagePanel()
        {
            DXP.Utils.MessageRouterSendCommandToModule("Client:CustomizeResources", "ObjectKind=Panel|Action=Show|Id=Messages", null);
        }

        public static void SilentCompileProject()
        {
            var arguments = string.Empty;
            // arguments is passed by reference so each call can build up the parameter string that
            // is then sent with the compile command.
            DXP.Utils.SetParamterValue(ref arguments, "ObjectKind", "Project");
            DXP.Utils.SetParamterValue(ref arguments, "Action", "Compile");
            DXP.Utils.SetParamterValue(ref arguments, "SuppressMessagesPanel", "True");
            DXP.Utils.MessageRouterSendCommandToModule("WorkspaceManager:Compile", ref arguments, null);
        }

        public static void OpenAndActivateDocument(string path)
        {
            // The path is inserted as it is after FileName=.
            DXP.Utils.MessageRouterSendCommandToModule("WorkspaceManager:OpenObject", $"FileName={path}", null);
        }
    }
}
