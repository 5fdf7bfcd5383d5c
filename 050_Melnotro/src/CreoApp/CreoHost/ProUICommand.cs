/*
 * Registers a named Creo UI action with the native host library and turns its callbacks into a
 * .NET CommandEvent. The constructor passes one shared static callback to ApiActionAdd and records
 * the returned handle in a static dictionary. When Creo invokes the action, CommandAction looks up
 * the handle and raises the event on the matching instance. Designate and SetIcon then give the
 * registered action its label, help text and icon.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace CreoApp.CreoHost
{
    /// <summary>
    /// Command object used for creo commands
    /// Inits new ProUICmdWrapper_Action and Command handler
    /// </summary>
    class ProUICommand : CreoApiObject
    {
        public delegate void OnCommandHandler(string commandName);

        public event OnCommandHandler CommandEvent;

        /// <summary>
        /// Maps native action handles to their commands. Entries are never removed, and a new
        /// command whose handle is already registered makes Dictionary.Add throw.
        /// </summary>
        static Dictionary<System.IntPtr, ProUICommand> registeredCommands = new Dictionary<System.IntPtr, ProUICommand>();

        public string CommandName { get; private set; }

        /// <summary>
        /// No access function is passed, both window flags are 1, and the destructor handed to the
        /// base does nothing.
        /// </summary>
        public ProUICommand(string commandName) : base( ApiActionAdd(commandName, commandHandler, null, 1, 1), EmptyDestructor)
        {
            CommandName = commandName;
            registeredCommands.Add(Handle, this);
        }

        protected void RaiseCommandEvent()
        {
            if (CommandEvent != null)
            {
                CommandEvent(CommandName);
            }
        }

        #region PInvokes
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProUICmdWrapper_ActionAdd",
             CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        static extern System.IntPtr ApiActionAdd(string actionName, CommandDelegate actionCB, AccessDelegate accessFunc, int allowInNonActiveWindow, int allowInAccessoryWindow);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProUICmdWrapper_Designate",
             CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        static extern void ApiDesignate(System.IntPtr commandId, string button_label, string one_line_help, string description, string msg_file);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProUICmdWrapper_IconSet",
             CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        internal static extern void ApiIconSet(System.IntPtr pfcUiCommandHandler, string iconName);
        #endregion

        #region interface
        public void Designate(string button_label, string one_line_help, string description)
        {
            ApiDesignate(Handle, button_label, one_line_help, description, "melnotro_msg_user.txt");
        }

        public void SetIcon(string iconName)
        {
            ApiIconSet(Handle, iconName);
        }

        #endregion

        #region Delagates
        private delegate int AccessDelegate(int accessMode);


        private delegate int CommandDelegate(System.IntPtr commandId, System.IntPtr commandValue, System.IntPtr commandData);

        /// <summary>
        /// Kept in a static field so the delegate whose function pointer native code holds stays
        /// reachable and is not garbage-collected.
        /// </summary>
        static CommandDelegate commandHandler = new CommandDelegate(CommandAction);
        #endregion
        private static void EmptyDestructor(System.IntPtr handle)
        {
        }

        /// <summary>
        /// Handles with no registered command are ignored, and 0 is returned in every case.
        /// </summary>
        private static int CommandAction(System.IntPtr commandId, System.IntPtr commandValue, System.IntPtr commandData)
        {
            if (registeredCommands.ContainsKey(commandId))
            {
                registeredCommands[commandId].RaiseCommandEvent();
            }
            return 0;
        }
    }
}
