/*
 * Bridges native notification callbacks into .NET events through one lazily created shared
 * instance. The private constructor ties each supported NotifyType to a static callback method. It
 * turns that method into an unmanaged function pointer and stores it in a table indexed by the
 * type's number. ActivateNotification passes that pointer to the native set call, and
 * DeactivateNotification passes only the type number to the unset call. When the native side calls
 * back, the static method wraps the raw handles, ids or strings in managed objects, raises the
 * matching event on the shared instance and returns 0.
 */
using Melnotro.Designer.Mechatronic.Contracts;

using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace CreoApp.CreoHost
{
    public class ProNotify
    {
        /// <summary>
        /// Each member's number is sent as an int to the native set and unset calls and also
        /// indexes the actions table, so the numbers must match what the native side expects.
        /// Numbers with no member, such as 84, 87 and 93, have no entry.
        /// </summary>
        public enum NotifyType
        {
            PRO_NOTIFY_UNASSIGNED = 0,
            PRO_MDL_SAVE_PRE = 1,
            PRO_MDL_SAVE_POST = 2,
            PRO_MDL_SAVE_POST_ALL = 3,
            PRO_MDL_COPY_PRE = 4,
            PRO_MDL_COPY_POST = 5,
            PRO_MDL_COPY_POST_ALL = 6,
            PRO_MDL_RENAME_PRE = 7,
            PRO_MDL_RENAME_POST = 8,
            PRO_MDL_ERASE_PRE = 9,
            PRO_MDL_ERASE_POST = 10,
            PRO_MDL_ERASE_POST_ALL = 11,
            PRO_MDL_PURGE_PRE = 12,
            PRO_MDL_PURGE_POST = 13,
            PRO_MDL_DELETE_PRE = 14,
            PRO_MDL_DELETE_POST = 15,
            PRO_MDL_DELETE_POST_ALL = 16,
            PRO_DUMMY_NOTIFY_1 = 17,
            PRO_MDL_RETRIEVE_POST = 18,
            PRO_MDL_RETRIEVE_POST_ALL = 19,
            PRO_MDL_DBMS_FAILURE = 20,
            PRO_SOLID_REGEN_PRE = 21,
            PRO_SOLID_REGEN_POST = 22,
            PRO_DIRECTORY_CHANGE_POST = 23,
            PRO_WINDOW_CHANGE_POST = 24,
            PRO_MDL_DISPLAY_PRE = 25,
            PRO_MDL_DISPLAY_POST = 26,
            PRO_NCSEQ_CL_POST = 27,
            PRO_MFGOPER_CL_POST = 28,
            PRO_FEATURE_CREATE_POST = 29,
            PRO_FEATURE_COPY_POST = 30,
            PRO_FEATURE_DELETE_PRE = 31,
            PRO_FEATURE_DELETE_POST = 32,
            PRO_FEATURE_SUPPRESS_PRE = 33,
            PRO_FEATURE_SUPPRESS_POST = 34,
            PRO_FEATURE_REGEN_PRE = 35,
            PRO_FEATURE_REGEN_POST = 36,
            PRO_PARAM_CREATE_PRE = 37,
            PRO_PARAM_MODIFY_PRE = 38,
            PRO_PARAM_DELETE_PRE = 39,
            PRO_DUMMY_NOTIFY_2 = 40,
            PRO_MDL_CREATE_POST = 41,
            PRO_FEATURE_REGEN_FAILURE = 42,
            PRO_NCL_COMMAND_EXPAND = 43,
            PRO_NCL_COMMAND_GET_LOC = 44,
            PRO_RMDT_CREATE_IMM_PRE = 45,
            PRO_RMDT_BOUND_BOX_PRE = 46,
            PRO_RMDT_CAV_LAYOUT_PRE = 47,
            PRO_RMDT_CREATE_WP_PRE = 48,
            PRO_RMDT_MATERIAL_PRE = 49,
            PRO_RMDT_MBASE_SELECT_PRE = 50,
            PRO_FEATURE_CREATE_PRE = 51,
            PRO_FEATURE_REDEFINE_PRE = 52,
            PRO_FILE_OPEN_OK = 53,
            PRO_MDL_CREATE_PRE = 54,
            PRO_MDL_RETRIEVE_PRE = 55,
            PRO_MDL_BACKUP_PRE = 56,
            PRO_MDL_BACKUP_POST = 57,
            PRO_SOLID_UNIT_CONVERT_PRE = 58,
            PRO_SOLID_UNIT_CONVERT_POST = 59,
            PRO_DRAWING_WELD_SYMPATH_GET = 60,
            PRO_DRAWING_WELD_GROUPS_GET = 61,
            PRO_DRAWING_WELD_SYMTEXT_GET = 62,
            PRO_MDL_CREATE_CANCEL = 63,
            PRO_DIM_MODIFY_VALUE_PRE = 64,
            PRO_FEATURE_REDEFINE_POST = 65,
            PRO_FEATURE_REROUTE_PRE = 66,
            PRO_FEATURE_REROUTE_POST = 67,
            PRO_FEATURE_REPLACE_PRE = 68,
            PRO_FEATURE_REPLACE_POST = 69,
            PRO_MDL_START = 70,
            PRO_GLOBAL_INTERF_CALC_POST = 71,
            PRO_POPUPMENU_CREATE_POST = 72,
            PRO_POPUPMENU_DESTROY_PRE = 73,
            PRO_ASMCOMP_ACTIVATE_PRE = 74,
            PRO_ASMCOMP_ACTIVATE_POST = 75,
            PRO_SOLID_PRINC_SYS_UNITS_RENAMED_POST = 76,
            PRO_GROUP_UNGROUP_PRE = 77,
            PRO_GROUP_UNGROUP_POST = 78,
            PRO_UDF_LIB_COMPLETE_POST = 79,
            PRO_PARAM_CREATE_POST = 80,
            PRO_PARAM_MODIFY_POST = 81,
            PRO_PARAM_DELETE_POST = 82,
            PRO_CHECKIN_UI_PRE = 83,
            PRO_DWGTABLE_DELETE_PRE = 85,
            PRO_DWGTABLE_DELETE_POST = 86,
            PRO_DWGTABLE_ROW_DELETE_PRE = 88,
            PRO_DWGTABLE_ROW_DELETE_POST = 89,
            PRO_WINDOW_OCCUPY_POST = 90,
            PRO_WINDOW_VACATE_PRE = 91,
            PRO_FEATURE_NEEDS_REGEN_GET = 92,
            PRO_RIBBON_TAB_SWITCH = 94,
            /* reserved = 95 */
            /* reserved = 96 */
            PRO_MODEL_SAVE_POST = 97,
            PRO_MODEL_SAVE_POST_ALL = 98,
            PRO_MODEL_ERASE_POST_ALL = 99,
            PRO_MODEL_RETRIEVE_POST_ALL = 100,
            PRO_MODEL_DBMS_FAILURE = 101,
            PRO_MODEL_RETRIEVE_PRE = 102,
            PRO_MODEL_SAVE_PRE = 103,
            PRO_MODEL_COPY_PRE = 104,
            PRO_MODEL_COPY_POST = 105,
            PRO_MODEL_COPY_POST_ALL = 106,
            PRO_MODEL_RENAME_PRE = 107,
            PRO_MODEL_RENAME_POST = 108,
            PRO_MODEL_ERASE_POST = 109,
            PRO_MODEL_RETRIEVE_POST = 110,
            PRO_PARAM_CREATE_W_UNITS_PRE = 111,
            PRO_PARAM_MODIFY_W_UNITS_PRE = 112,
            PRO_PARAM_MODIFY_W_UNITS_POST = 113,
            PRO_PARAM_DELETE_W_UNITS_POST = 114,
            /* reserved = 115 */
            /* reserved = 116 */
            PRO_MODEL_REPLACE_POST = 117,
            PRO_MODEL_SAVE_PRE_ALL = 118,
            /* reserved = 119 */
            /* reserved = 120 */
            /* reserved = 121 */
            PRO_MODEL_RENAME_POST_ALL = 122,
            /* reserved = 123 */
            PRO_WINDOW_OCCUPY_MODEL_POST = 124,
            /// <summary>
            /// TOTAL_COUNT sizes the actions table, so every number that can be registered must
            /// stay below it.
            /// </summary>
            TOTAL_COUNT = 125,
        }

        #region Api notification actions
        /// <summary>
        /// Raised for both the PRO_MODEL_RETRIEVE_POST and PRO_MDL_RETRIEVE_POST registrations,
        /// since both point at the same callback method.
        /// </summary>
        public event Action<ProModel> ModelRetrieved;
        /// <summary>
        /// Carries the model type and subtype as raw ints, plus the model name read from native
        /// memory.
        /// </summary>
        public event Action<int, int, string> FileOpened;
        public event Action ActiveWindowChanged;
        public event Action<ProWindow> ActiveWindowOccupied;
        public event Action<ProWindow> ActiveWindowPreVacate;
        public event Action<string, string> RibbonTabSwitched;
        public event Action<ProFeature> FeaturePreReplace;
        public event Action<ProFeature> FeaturePostReplace;
        public event Action<ProSolid, ProFeature> SolidPreRegenerate;
        public event Action<ProSolid, ProFeature, ProError> SolidPostRegenerate;
        public event Action<ProFeature, ProElement> FeaturePreRegenerate;
        public event Action<ProFeature> FeaturePostRegenerate;
        public event Action<ProAsmcomppath, ProSolid> AsmcompActivatePre;
        public event Action<ProAsmcomppath, ProSolid, ProError> AsmcompActivatePost;
        public event Action<ProFeature> FeaturePreRedefine;
        public event Action<ProFeature> FeaturePostRedefine;
        public event Action<ProFeature> FeatureCreatePost;
        public event Action<ProFeature> FeatureCreatePre;
        public event Action<ProModel> MdlPurgePost;

        /// <summary>
        /// Each callback builds new wrapper objects on every call, so a handler gets fresh
        /// instances each time. With no subscribers the ?.Invoke does nothing, and the method
        /// returns 0 whether or not any handler ran.
        /// </summary>
        static private int SolidRegeneratePreAction(IntPtr solid, IntPtr feature)
        {
            instance.SolidPreRegenerate?.Invoke(
                new ProSolid(solid),
                new ProFeature(feature));
            return 0;
        }

        /// <summary>
        /// The native status int is cast straight to ProError, so any value the native side sends,
        /// defined member or not, reaches the handler unchanged.
        /// </summary>
        static private int SolidRegeneratePostAction(IntPtr solid, IntPtr feature, int status)
        {
            instance.SolidPostRegenerate?.Invoke(
                new ProSolid(solid),
                new ProFeature(feature),
                (ProError)status);
            return 0;
        }

        static private int FeatureRedefinePreAction(IntPtr feature)
        {
            instance.FeaturePreRedefine?.Invoke(new ProFeature(feature));
            return 0;
        }

        static private int FeatureRedefinePostAction(IntPtr feature)
        {
            instance.FeaturePostRedefine?.Invoke(new ProFeature(feature));
            return 0;
        }

        static private int FeatureCreatePostAction(IntPtr feature)
        {
            instance.FeatureCreatePost?.Invoke(new ProFeature(feature));
            return 0;
        }

        static private int FeatureCreatePreAction(IntPtr feature)
        {
            instance.FeatureCreatePre?.Invoke(new ProFeature(feature));
            return 0;
        }

        static private int ModelReplacePostAction(IntPtr model)
        {
            return 0;
        }

        /// <summary>
        /// Its five pointer parameters make GetMethodHandle bind it to NotifyCallbackPtr5. That
        /// binding is the only one of the seven delegate shapes this signature fits.
        /// </summary>
        static private int ParameterModifyWithUnitsPreAction(IntPtr newParam, IntPtr newValue, IntPtr newUnits, IntPtr oldValue, IntPtr oldUnits)
        {
            return 0;
        }

        static private int DimModifyValuePreAction(IntPtr dimension)
        {
            return 0;
        }

        static private int AsmcompActivatePreAction(IntPtr compPath, IntPtr solid)
        {
            instance.AsmcompActivatePre?.Invoke(
                new ProAsmcomppath(compPath),
                new ProSolid(solid));
            return 0;
        }

        static private int AsmcompActivatePostAction(IntPtr compPath, IntPtr solid, int status)
        {
            instance.AsmcompActivatePost?.Invoke(
                new ProAsmcomppath(compPath),
                new ProSolid(solid),
                (ProError)status);
            return 0;
        }

        static private int FeaturePreRegenerateAction(IntPtr feature, IntPtr element)
        {
            instance.FeaturePreRegenerate?.Invoke(new ProFeature(feature), new ProElement(element));
            return 0;
        }

        static private int FeaturePostRegenerateAction(IntPtr feature)
        {
            instance.FeaturePostRegenerate?.Invoke(new ProFeature(feature));
            return 0;
        }

        static private int ModelRetrievedAction(IntPtr modelHandle)
        {
            instance.ModelRetrieved?.Invoke(new ProModel(modelHandle));
            return 0;
        }

        /// <summary>
        /// Marshal.PtrToStringAnsi reads a null-terminated ANSI string and returns null for
        /// IntPtr.Zero, so handlers may receive a null name.
        /// </summary>
        static private int FileOpenedOkAction(int mdlType, int subType, IntPtr modelName)
        {
            string modelNameText = Marshal.PtrToStringAnsi(modelName);
            instance.FileOpened?.Invoke(mdlType, subType, modelNameText);
            return 0;
        }

        static private int WindowChangedAction()
        {
            instance.ActiveWindowChanged?.Invoke();
            return 0;
        }

        /// <summary>
        /// The window arrives as an int id, not a pointer, so this method binds to
        /// NotifyCallbackInt.
        /// </summary>
        static private int WindowOccupiedAction(int windowId)
        {
            instance.ActiveWindowOccupied?.Invoke(new ProWindow(windowId));
            return 0;
        }

        static private int WindowPreVacateAction(int windowId)
        {
            instance.ActiveWindowPreVacate?.Invoke(new ProWindow(windowId));
            return 0;
        }

        /// <summary>
        /// Both tab names are copied into managed strings before the event is raised, so handlers
        /// never hold the native pointers.
        /// </summary>
        static private int RibbonTabSwitchedAction(IntPtr fromTab, IntPtr toTab)
        {
            string fromTabText = Marshal.PtrToStringAnsi(fromTab);
            string toTabText = Marshal.PtrToStringAnsi(toTab);
            instance.RibbonTabSwitched?.Invoke(fromTabText, toTabText);
            return 0;
        }

        static private int FeaturePreReplaceAction(IntPtr feature)
        {
            instance.FeaturePreReplace?.Invoke(new ProFeature(feature));
            return 0;
        }

        static private int FeaturePostReplaceAction(IntPtr feature)
        {
            instance.FeaturePostReplace?.Invoke(new ProFeature(feature));
            return 0;
        }

        static private int MdlPurgePostAction(IntPtr model)
        {
            instance.MdlPurgePost?.Invoke(new ProModel(model));
            return 0;
        }
        #endregion

        /// <summary>
        /// Reads the pointer stored by Associate. A type that was never associated leaves its slot
        /// null, and reading .Action then throws NullReferenceException. The feature-create types
        /// therefore need AssociateFeatureCreateNotifications to run first.
        /// </summary>
        public void ActivateNotification(NotifyType notifyType)
        {
            var actionHandle = actions[(int)notifyType].Action;
            ApiNotificationSet((int)notifyType, actionHandle);
        }

        /// <summary>
        /// Does not check the actions table, so it can be called for any type, including one that
        /// was never activated.
        /// </summary>
        public void DeactivateNotification(NotifyType notifyType)
        {
            ApiNotificationUnset((int)notifyType);
        }

        #region Private interface

        /// <summary>
        /// Keeps the method name next to its function pointer. Only the pointer is read by
        /// ActivateNotification.
        /// </summary>
        private class RegisteredAction
        {
            public string Name { get; set; }
            public IntPtr Action { get; set; }
        }

        /// <summary>
        /// Static and indexed by NotifyType number. Slots stay null until Associate fills them.
        /// </summary>
        private static RegisteredAction[] actions = new RegisteredAction[(int)NotifyType.TOTAL_COUNT];

        /// <summary>
        /// The static callbacks read this field directly. The native side can only call them after
        /// ActivateNotification, which needs Instance, so the field is set by then.
        /// </summary>
        private static ProNotify instance;
        public static ProNotify Instance
        {
            get
            {
                // No locking, so two threads that first reach this getter at the same moment could
                // each construct an instance.
                if (instance == null)
                {
                    instance = new ProNotify();
                }
                return instance;
            }
        }

        /// <summary>
        /// Registration only builds delegates and function pointers and does not call the native
        /// side. This is why it can run before the instance field is assigned.
        /// </summary>
        private ProNotify()
        {
            RegisterSupportedActions();
        }

        /// <summary>
        /// Walks every slot below TOTAL_COUNT and activates only those filled so far.
        /// Feature-create notifications are included only if AssociateFeatureCreateNotifications
        /// ran earlier.
        /// </summary>
        public void DebugActivateAll()
        {
            for (int i = 0; i < (int)NotifyType.TOTAL_COUNT; ++i)
            {
                if (actions[i] != null)
                {
                    var type = (NotifyType)i;
                    ActivateNotification(type);
                }
            }
        }

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ProNotifyWrapper_NotificationSet")]
        private static extern void ApiNotificationSet(int type, IntPtr callbackDelegate);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ProNotifyWrapper_NotificationUnset")]
        private static extern void ApiNotificationUnset(int notifyType);

        /// <summary>
        /// Looks the method up by name. A name that does not match a static non-public method makes
        /// GetMethod return null, and CreateDelegate then throws. nameof keeps the callers' names
        /// in step with renames.
        /// </summary>
        private IntPtr GetMethodHandle(string methodName)
        {
            // Tries the delegate types in callbackTypes order. With throwOnBindFailure set to
            // false, CreateDelegate returns null for a shape that does not fit, so the first
            // matching shape wins. For example, FileOpenedOkAction(int, int, IntPtr) fails the
            // first five shapes and binds to NotifyCallbackIntIntPtr.
            var method = GetType().GetMethod(methodName, System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic);
            foreach (var callbackType in callbackTypes)
            {
                var callback = Delegate.CreateDelegate(callbackType, method, false);
                if (callback != null)
                {
                    // The delegate is stored before its pointer is returned, so the function
                    // pointer handed to native code stays backed by a live delegate.
                    callbacks.Add(callback);
                    return Marshal.GetFunctionPointerForDelegate(callback);
                }
            }
            throw new InvalidOperationException("No callback signature matches " + methodName);
        }

        /// <summary>
        /// All callbacks use Cdecl and return int, which must agree with how the native wrapper
        /// calls them. Parameter shapes differ only in how many IntPtr and int arguments they take
        /// and in what order.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)] private delegate int NotifyCallbackNone();
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)] private delegate int NotifyCallbackInt(int a);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)] private delegate int NotifyCallbackPtr(IntPtr a);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)] private delegate int NotifyCallbackPtrPtr(IntPtr a, IntPtr b);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)] private delegate int NotifyCallbackPtrPtrInt(IntPtr a, IntPtr b, int c);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)] private delegate int NotifyCallbackIntIntPtr(int a, int b, IntPtr c);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)] private delegate int NotifyCallbackPtr5(IntPtr a, IntPtr b, IntPtr c, IntPtr d, IntPtr e);

        /// <summary>
        /// Order matters only if one method could fit two shapes. Every shape here differs in its
        /// parameter list, so each method matches at most one.
        /// </summary>
        private static readonly Type[] callbackTypes =
        {
            typeof(NotifyCallbackNone), typeof(NotifyCallbackInt), typeof(NotifyCallbackPtr), typeof(NotifyCallbackPtrPtr),
            typeof(NotifyCallbackPtrPtrInt), typeof(NotifyCallbackIntIntPtr), typeof(NotifyCallbackPtr5),
        };

        // Keeps every delegate handed to the native side alive for the life of the process.
        private static readonly List<Delegate> callbacks = new List<Delegate>();

        /// <summary>
        /// Runs once, from the constructor. Each call fills one slot and adds one delegate to
        /// callbacks. ModelRetrievedAction is associated twice, so two separate delegates are
        /// created and kept alive for it.
        /// </summary>
        private void RegisterSupportedActions()
        {
            Associate(NotifyType.PRO_WINDOW_OCCUPY_POST, nameof(WindowOccupiedAction));
            Associate(NotifyType.PRO_WINDOW_CHANGE_POST, nameof(WindowChangedAction));
            Associate(NotifyType.PRO_MODEL_RETRIEVE_POST, nameof(ModelRetrievedAction));
            Associate(NotifyType.PRO_MDL_RETRIEVE_POST, nameof(ModelRetrievedAction));
            Associate(NotifyType.PRO_FEATURE_REDEFINE_PRE, nameof(FeatureRedefinePreAction));
            Associate(NotifyType.PRO_WINDOW_VACATE_PRE, nameof(WindowPreVacateAction));
            Associate(NotifyType.PRO_FEATURE_REDEFINE_POST, nameof(FeatureRedefinePostAction));
            Associate(NotifyType.PRO_FILE_OPEN_OK, nameof(FileOpenedOkAction));
            Associate(NotifyType.PRO_FEATURE_REGEN_PRE, nameof(FeaturePreRegenerateAction));
            Associate(NotifyType.PRO_FEATURE_REGEN_POST, nameof(FeaturePostRegenerateAction));
            Associate(NotifyType.PRO_SOLID_REGEN_PRE, nameof(SolidRegeneratePreAction));
            Associate(NotifyType.PRO_SOLID_REGEN_POST, nameof(SolidRegeneratePostAction));
            Associate(NotifyType.PRO_FEATURE_REPLACE_PRE, nameof(FeaturePreReplaceAction));
            Associate(NotifyType.PRO_FEATURE_REPLACE_POST, nameof(FeaturePostReplaceAction));
            Associate(NotifyType.PRO_RIBBON_TAB_SWITCH, nameof(RibbonTabSwitchedAction));
            Associate(NotifyType.PRO_ASMCOMP_ACTIVATE_PRE, nameof(AsmcompActivatePreAction));
            Associate(NotifyType.PRO_ASMCOMP_ACTIVATE_POST, nameof(AsmcompActivatePostAction));
            Associate(NotifyType.PRO_DIM_MODIFY_VALUE_PRE, nameof(DimModifyValuePreAction));
            Associate(NotifyType.PRO_PARAM_MODIFY_W_UNITS_PRE, nameof(ParameterModifyWithUnitsPreAction));
            Associate(NotifyType.PRO_MODEL_REPLACE_POST, nameof(ModelReplacePostAction));
            Associate(NotifyType.PRO_MDL_PURGE_POST, nameof(MdlPurgePostAction));
        }

        /// <summary>
        /// Calling it again for the same type replaces the slot with a new pointer. Earlier
        /// delegates remain in callbacks, so a pointer already handed to native code stays valid.
        /// </summary>
        private void Associate(NotifyType notifyType, string method)
        {
            actions[(int)notifyType] = new RegisteredAction { Name = method, Action = GetMethodHandle(method) };
        }

        /// <summary>
        /// Kept out of the constructor, so these two types stay unregistered until a caller in the
        /// same assembly runs this method before activating them.
        /// </summary>
        internal void AssociateFeatureCreateNotifications()
        {
            Associate(NotifyType.PRO_FEATURE_CREATE_POST, nameof(FeatureCreatePostAction));
            Associate(NotifyType.PRO_FEATURE_CREATE_PRE, nameof(FeatureCreatePreAction));
        }

        #endregion
    }
}
