/*
 * Wraps a native Creo UI command handle and turns callbacks from a UiCommandListener into its own
 * CommandEvent, which carries the command name. Designate and SetIcon pass labels, help text and
 * icon names to native code, with Designate always using the shared message file.
 */
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting;
using System;
using System.Runtime.InteropServices;

namespace CreoApp.CreoHost
{
    public class PfcUiCommand : CreoApiObject
    {
        /// <summary>
        /// Message file name passed on every Designate call.
        /// </summary>
        public const string DefaultMessageFile = "melnotro_msg_user.txt";

        private readonly string commandName;
        private UiCommandListener listener;

        #region externs
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "PfcUICommand_delete", CallingConvention = CallingConvention.Cdecl)]
        private static extern void ApiDelete(IntPtr pfcUiCommandHandler);

        /// <summary>
        /// CharSet.Auto marshals the four strings as Unicode on current Windows.
        /// </summary>
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "PfcUICommand_Designate", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
        private static extern void ApiDesignate(IntPtr pfcUiCommandHandler, string messageFile, string label, string help, string description);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "PfcUICommand_SetIcon", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
        private static extern void ApiIconSet(IntPtr pfcUiCommandHandler, string iconName);

        #endregion
   
        public delegate void OnCommandHandler(string commandName);

        public event PfcUiCommand.OnCommandHandler CommandEvent;

        public PfcUiCommand(IntPtr handle, UiCommandListener listener, string commandName) :
            base(handle, ApiDelete)
        {
            this.listener = listener;
            this.commandName = commandName;
            // Subscribes once per instance; from then on the listener holds a reference to this
            // command.
            listener.CommandEvent += this.ListenerCommandEvent;
        }

        public void Designate(string label, string help, string description)
        {
            ApiDesignate(this.Handle, DefaultMessageFile, label, help, description);
        }

        public void SetIcon(string iconName)
        {
            ApiIconSet(this.Handle, iconName);
        }

        private void ListenerCommandEvent()
        {
            // With no subscriber the callback is dropped; otherwise the name fixed at construction
            // is sent.
            if (CommandEvent != null)
            {
                CommandEvent(this.commandName);
            }
        }
    }
}
