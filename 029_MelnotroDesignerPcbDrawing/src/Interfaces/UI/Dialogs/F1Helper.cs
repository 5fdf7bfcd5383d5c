using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Interfaces.UI.Dialogs
{
    /// <summary>
    /// Opens the host's help page for a dialog, the way the host's WinForms dialogs do it (039's
    /// FormWithHelp): the alias is "&lt;server name&gt;.Dlg.&lt;topic&gt;", the host maps it to a
    /// topic, and the topic is opened by the shell. Outside the host nothing happens.
    /// </summary>
    internal static class F1Helper
    {
        [DllImport("DXP.exe", CallingConvention = CallingConvention.StdCall)]
        private static extern bool ClientAPI_GetHelpTopic([MarshalAs(UnmanagedType.BStr)] string helpTopicID, [MarshalAs(UnmanagedType.BStr)] out string helpTopicName);

        [DllImport("DXP.exe", CallingConvention = CallingConvention.StdCall)]
        private static extern bool ClientAPI_GetServerName([MarshalAs(UnmanagedType.BStr)] string dllName, [MarshalAs(UnmanagedType.BStr)] out string serverName);

        public static void DisplayDialogHelp(string topicId)
        {
            try
            {
                var module = typeof(F1Helper).Assembly.GetModules()[0];
                ClientAPI_GetServerName(Path.GetFileNameWithoutExtension(module.Name), out var serverName);
                if (ClientAPI_GetHelpTopic((serverName ?? "") + ".Dlg." + topicId, out var topicName) && !string.IsNullOrEmpty(topicName))
                {
                    Process.Start(topicName);
                }
            }
            catch (DllNotFoundException)
            {
            }
            catch (EntryPointNotFoundException)
            {
            }
        }
    }

    /// <summary>
    /// Holds the composition service for the drill symbol pictures of the drill symbol dialog;
    /// DialogService hands it over before any dialog is shown.
    /// </summary>
    internal static class DrillSymbolConverter
    {
        public static IComponentCompositionService CompositionService { get; private set; }

        public static void Initialize(IComponentCompositionService componentCompositionService)
        {
            CompositionService = componentCompositionService;
        }
    }
}
