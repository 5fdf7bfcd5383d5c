/*
 * Adds menus and push buttons to the Creo menu bar by passing the arguments straight to native
 * entry points of the host library. Strings are marshalled as ANSI, and the add-after flag is
 * converted to 1 for true or 0 for false. MenubarMenuAdd places a menu beside a neighbor, and
 * MenubarmenuMenuAdd nests one under a parent menu. MenubarmenuPushbuttonAdd attaches a button to
 * a ProUICommand, so that command must be created first.
 */
using System;
using System.Runtime.InteropServices;

namespace CreoApp.CreoHost
{
    class ProMenubar
    {
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProMenubarWrapper_MenuAdd",
        CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        static extern void ApiMenubarMenuAdd(string menuName, string menuLabel, string neighbor, int addAfterNeighbour, string filename);

        public static void MenubarMenuAdd(string menuName, string menuLabel, string neighbor, bool addAfterNeighbour, string filename)
        {
            ApiMenubarMenuAdd(menuName, menuLabel, neighbor, addAfterNeighbour ? 1 : 0, filename);
        }
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProMenubarmenuWrapper_MenuAdd",
         CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        static extern void ApiMenubarmenuMenuAdd(string parentMenu, string menuName, string menuLabel, string neighbor, int addAfterNeighbour, string filename);

        public static void MenubarmenuMenuAdd(string parentMenu, string menuName, string menuLabel, string neighbor, bool addAfterNeighbour, string filename)
        {
            ApiMenubarmenuMenuAdd(parentMenu, menuName, menuLabel, neighbor, addAfterNeighbour ? 1 : 0, filename);
        }

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint="ProMenubarmenuWrapper_PushbuttonAdd",
             CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        static extern void ApiMenubarmenuPushbuttonAdd(string parentMenu, string pushButtonName, string pushButtonLabel, string oneLineHelp, string neighbor, int addAfterNeighbour, IntPtr actionId, string filename);

        /// <summary>
        /// Only the command's native handle is passed; a click reaches the command's CommandEvent
        /// through ProUICommand's static registry of handles.
        /// </summary>
        public static void MenubarmenuPushbuttonAdd(string parentMenu, string pushButtonName, string pushButtonLabel, string oneLineHelp, string neighbor, bool addAfterNeighbour, ProUICommand action, string filename)
        {
            ApiMenubarmenuPushbuttonAdd(parentMenu, pushButtonName, pushButtonLabel, oneLineHelp, neighbor, addAfterNeighbour ? 1 : 0, action.Handle, filename);
        }
    }
}
