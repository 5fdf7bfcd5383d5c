/*
 * Gives static access to the host's selection buffer: clear it, remove an entry by index, add a
 * selection, or read its contents as ProSelection wrappers. Clear, Remove and Add pass the native
 * boolean straight through.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace CreoApp.CreoHost
{
    public static class ProSelectionBuffer
    {
        /// <summary>
        /// Capacity of the handle array that Get passes to the native side.
        /// </summary>
        private const int MaxSelectionSize = 100;

        public static bool Clear()
        {
            return ProSelectionBufferWrapper_Clear();
        }

        public static bool Remove(int idx)
        {
            return ProSelectionBufferWrapper_Remove(idx);
        }

        public static bool Add(ProSelection selection)
        {
            return ProSelectionBufferWrapper_Add(selection.Handle);
        }

        /// <summary>
        /// Passes a 100-slot array and its length by reference. The native return value, not the
        /// updated count, decides how many leading handles get wrapped. For example, a return of 2
        /// wraps handles[0] and handles[1].
        /// </summary>
        public static List<ProSelection> Get()
        {
            IntPtr[] handles = new IntPtr[MaxSelectionSize];
            int sizeArray = handles.Length;
            int size = ProSelectionBufferWrapper_Get(handles, ref sizeArray);
            var Handles = new List<ProSelection>();
            for (int i = 0; i < size; i++)
                Handles.Add(new ProSelection(handles[i]));
            return Handles;
        }

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern bool ProSelectionBufferWrapper_Clear();
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern bool ProSelectionBufferWrapper_Remove(int index);
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern bool ProSelectionBufferWrapper_Add(IntPtr selectionHandle);
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int ProSelectionBufferWrapper_Get(IntPtr[] handles, ref int count);
    }
}
