/*
 * Wraps a native host library's window functions behind a small managed class. The static methods
 * ask the library for a window id and wrap it in a ProWindow, returning null when the id is
 * negative, while the instance methods pass the stored Id back to the library. OpenedWindows
 * collects ids through a callback that native code calls, and ReadHarnessContext has the library
 * fill one sequential struct by reference, then copies it into a plain snapshot object.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace CreoApp.CreoHost
{
    /// <summary>
    /// A Creo window, addressed by its integer window id (-1 is no window).
    /// </summary>
    public class ProWindow
    {
        /// <summary>
        /// Window state around a harness (cabling) assembly read in one native call: the current window and
        /// model, the harness assembly's window and the top assembly's window, each with the toolkit status
        /// of its query (0 = success).
        /// </summary>
        public class HarnessWindowContextSnapshot
        {
            public int CurrentWindow { get; set; }
            public int CurrentWindowStatus { get; set; }
            public IntPtr CurrentModelHandle { get; set; }
            public int CurrentModelStatus { get; set; }
            public IntPtr CurrentWindowModelHandle { get; set; }
            public int CurrentWindowModelStatus { get; set; }
            public int HarnessWindow { get; set; }
            public int HarnessWindowStatus { get; set; }
            public int TopWindow { get; set; }
            public int TopWindowStatus { get; set; }
        }

        /// <summary>
        /// Native code fills this struct directly, so its field order and types must match the
        /// native layout one for one; Sequential layout marshals fields in declaration order, and
        /// moving or adding a field would shift every value after it.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        struct NativeHarnessContext
        {
            public int CurrentWindow;
            public int CurrentWindowStatus;
            /// <summary>
            /// IntPtr takes the pointer width of the process, so the struct's size and padding
            /// differ between 32-bit and 64-bit hosts.
            /// </summary>
            public IntPtr CurrentModel;
            public int CurrentModelStatus;
            public IntPtr CurrentWindowModel;
            public int CurrentWindowModelStatus;
            public int HarnessWindow;
            public int HarnessWindowStatus;
            public int TopWindow;
            public int TopWindowStatus;
        }

        /// <summary>
        /// ApiIdsGet calls this with one window id each time, and OpenedWindows supplies an
        /// instance that adds each id to its list.
        /// </summary>
        delegate void WindowIdCallBack(int windowId);

        /// <summary>
        /// Each DllImport below resolves its entry point by name from this library and uses the
        /// cdecl calling convention.
        /// </summary>
        const string LibraryName = "Melnotro.Designer.PtcCreo.HostLib.dll";

        [DllImport(LibraryName, EntryPoint = "ProWindowWrapper_CurrentGet", CallingConvention = CallingConvention.Cdecl)]
        static extern int ApiCurrentGet();
        [DllImport(LibraryName, EntryPoint = "ProWindowWrapper_CurrentSet", CallingConvention = CallingConvention.Cdecl)]
        static extern int ApiCurrentSet(int windowId);
        [DllImport(LibraryName, EntryPoint = "ProWindowWrapper_Activate", CallingConvention = CallingConvention.Cdecl)]
        static extern int ApiActivate(int windowId);
        [DllImport(LibraryName, EntryPoint = "ProWindowWrapper_Delete", CallingConvention = CallingConvention.Cdecl)]
        static extern int ApiDelete(int windowId);
        [DllImport(LibraryName, EntryPoint = "ProWindowWrapper_Refresh", CallingConvention = CallingConvention.Cdecl)]
        static extern int ApiRefresh(int windowId);
        [DllImport(LibraryName, EntryPoint = "ProWindowWrapper_Repaint", CallingConvention = CallingConvention.Cdecl)]
        static extern int ApiRepaint(int windowId);
        [DllImport(LibraryName, EntryPoint = "ProWindowWrapper_Refit", CallingConvention = CallingConvention.Cdecl)]
        static extern int ApiRefit(int windowId);
        [DllImport(LibraryName, EntryPoint = "ProWindowWrapper_CurrentClose", CallingConvention = CallingConvention.Cdecl)]
        static extern int ApiCurrentClose();
        /// <summary>
        /// CharSet.Unicode marshals modelName as a UTF-16 wide string.
        /// </summary>
        [DllImport(LibraryName, EntryPoint = "ProWindowWrapper_ObjectwindowCreate", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        static extern int ApiObjectwindowCreate(string modelName, int modelType);
        [DllImport(LibraryName, EntryPoint = "ProWindowWrapper_MdlGet", CallingConvention = CallingConvention.Cdecl)]
        static extern IntPtr ApiMdlGet(int windowId);
        [DllImport(LibraryName, EntryPoint = "ProWindowWrapper_IdsGet", CallingConvention = CallingConvention.Cdecl)]
        static extern void ApiIdsGet(WindowIdCallBack callBack);
        /// <summary>
        /// The context is passed by ref so the native side writes its results straight into the
        /// managed struct.
        /// </summary>
        [DllImport(LibraryName, EntryPoint = "ProWindowWrapper_HarnessContextGet", CallingConvention = CallingConvention.Cdecl)]
        static extern void ApiHarnessContextGet(IntPtr cablingAssembly, IntPtr topAssembly, ref NativeHarnessContext context);

        public ProWindow(int windowId)
        {
            Id = windowId;
        }

        public int Id { get; }

        /// <summary>The current window, null when there is none.</summary>
        public static ProWindow CurrentGet()
        {
            int id = ApiCurrentGet();
            // Any negative id, not only -1, counts as no window.
            return id < 0 ? null : new ProWindow(id);
        }

        /// <summary>Opens a window showing the model of this name and type; null when none can be opened.</summary>
        public static ProWindow Create(string modelName, ProModel.MdlType modelType)
        {
            int id = ApiObjectwindowCreate(modelName, (int)modelType);
            // The model type is passed as its enum's integer value, so the enum values must match
            // the numbers the native side expects.
            return id < 0 ? null : new ProWindow(id);
        }

        /// <summary>Closes the current window.</summary>
        public static void CurrentClose()
        {
            ApiCurrentClose();
        }

        /// <summary>The open windows in the order the host lists them.</summary>
        public static List<ProWindow> OpenedWindows()
        {
            var windows = new List<ProWindow>();
            // The lambda captures the windows list, so each callback adds to the same list this
            // method returns.
            WindowIdCallBack callBack = id => windows.Add(new ProWindow(id));
            ApiIdsGet(callBack);
            // The list is returned as soon as ApiIdsGet returns, so it holds only the ids reported
            // during that call.
            return windows;
        }

        public static HarnessWindowContextSnapshot ReadHarnessContext(ProAssembly cablingAssembly, ProAssembly topAssembly)
        {
            var context = new NativeHarnessContext();
            // A null assembly is passed as IntPtr.Zero, because ?. yields null and ?? then
            // substitutes the zero handle.
            ApiHarnessContextGet(cablingAssembly?.Handle ?? IntPtr.Zero, topAssembly?.Handle ?? IntPtr.Zero, ref context);
            // Each status field sits next to its value, and a status other than StatusCode.Success
            // (0) marks that value as not read.
            return new HarnessWindowContextSnapshot
            {
                CurrentWindow = context.CurrentWindow,
                CurrentWindowStatus = context.CurrentWindowStatus,
                CurrentModelHandle = context.CurrentModel,
                CurrentModelStatus = context.CurrentModelStatus,
                CurrentWindowModelHandle = context.CurrentWindowModel,
                CurrentWindowModelStatus = context.CurrentWindowModelStatus,
                HarnessWindow = context.HarnessWindow,
                HarnessWindowStatus = context.HarnessWindowStatus,
                TopWindow = context.TopWindow,
                TopWindowStatus = context.TopWindowStatus,
            };
        }

        /// <summary>The model shown in the window, null for an empty window.</summary>
        public ProModel GetModel()
        {
            IntPtr handle = ApiMdlGet(Id);
            // A zero handle stands for an empty window, so no ProModel is made for it.
            return handle == IntPtr.Zero ? null : new ProModel(handle);
        }

        public void SetCurrent()
        {
            // This method and the other instance methods below pass only Id. They return nothing
            // to the caller, so the native status is not available here.
            ApiCurrentSet(Id);
        }

        public void Activate()
        {
            ApiActivate(Id);
        }

        /// <summary>Updates the window's display list from its model.</summary>
        public void Refresh()
        {
            ApiRefresh(Id);
        }

        /// <summary>Redraws the window.</summary>
        public void Repaint()
        {
            ApiRepaint(Id);
        }

        /// <summary>Fits the view of the window to its model.</summary>
        public void Refit()
        {
            ApiRefit(Id);
        }

        public void Delete()
        {
            ApiDelete(Id);
        }
    }

    /// <summary>Toolkit status codes the window queries report (the toolkit's PRO_TK_NO_ERROR is 0).</summary>
    public static class StatusCode
    {
        /// <summary>
        /// The constant is taken from the enum member with a cast, so comparisons against the
        /// status fields stay plain int comparisons.
        /// </summary>
        public const int Success = (int)ProError.PRO_TK_NO_ERROR;
    }
}
