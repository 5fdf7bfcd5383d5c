/*
 * Bridges native UI command callbacks to a managed event. Each listener gets an id from a static
 * counter and is registered in a static map. The native listener is created with that id and a
 * delegate to OnCommand. When a command fires, the native side passes the id back, and OnCommand
 * looks up the listener and raises CommandEvent.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace CreoApp.CreoHost
{
    public class UiCommandListener : CreoApiObject
    {
        // Listeners counter.
        static int counter = 0;
        static Dictionary<int, UiCommandListener> listeners = new Dictionary<int, UiCommandListener>();
        /// <summary>
        /// Holds the delegate handed to native code so it stays reachable and is not collected
        /// while native code may still call it.
        /// </summary>
        readonly OnUiCommandDelegate commandDelegate;        

        public delegate void CommandEventHandler();
        public event CommandEventHandler CommandEvent;

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "UICommandListener_create", CallingConvention = CallingConvention.Cdecl)]
        static extern IntPtr ApiCreate(OnUiCommandDelegate commandHandler, int listenerID);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "UICommandListener_delete", CallingConvention = CallingConvention.Cdecl)]
        static extern void ApiDelete(IntPtr handler);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "otkSection2DCreate", CallingConvention = CallingConvention.Cdecl)]
        static extern int ApiSection2DCreate();

        protected UiCommandListener(int id, OnUiCommandDelegate commandDelegate)
        : base(ApiCreate(commandDelegate, id), ApiDelete)
        {
            this.commandDelegate = commandDelegate;
        }

        public static UiCommandListener CreateCommandListener()
        {
            // Ids start at 0 and grow by one per listener, so each id maps to exactly one entry in
            // listeners.
            var id = counter++;
            OnUiCommandDelegate commandDelegate = new OnUiCommandDelegate(OnCommand);
            UiCommandListener listener = new UiCommandListener(id, commandDelegate);
            listeners.Add(id, listener);
            return listener;
        }

        //Delegate
        public static int OnCommand(int listenerId)
        {
            // An id missing from the map throws KeyNotFoundException. The return value 0 goes back
            // to the native caller.
            listeners[listenerId].RaiseCommandEvent();
            return 0;
        }

        private void RaiseCommandEvent()
        {
            if (CommandEvent != null) {
                CommandEvent();
            }
        }
    }
}
