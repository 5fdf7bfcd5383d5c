/*
 * Wraps native parameter handles for models and model items: it finds, creates, deletes and visits
 * parameters, and reads and writes their values and names. Every lookup and create returns a new
 * ProParameter that owns its handle and frees it through ApiFree, or returns null when the native
 * call gives IntPtr.Zero. CollectParameters passes a callback to the native visit, and that
 * callback clones each visited handle into a shared static list. The list is then copied for the
 * caller. Values move in and out through ProParameterValue handles, with an optional unit handle
 * where IntPtr.Zero stands for no unit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace CreoApp.CreoHost
{
    /// <summary>
    /// Wrapper class to handle Creo tasks related to parameters handling
    /// </summary>
    public class ProParameter : CreoApiObject
    {
        #region API
        /// <summary>
        /// Matches the native visit callback. The handle is only valid while the callback runs, and
        /// returning 0 lets the visit continue.
        /// </summary>
        private delegate int ParameterActionCallback(IntPtr proParameterHandle, int errorStatus, IntPtr appData);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ProParameterWrapper_InitModelitem", CharSet = CharSet.Unicode)]
        private static extern IntPtr ApiInitModelitem(IntPtr modelItem, string name);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ProParameterWrapper_InitModel", CharSet = CharSet.Unicode)]
        private static extern IntPtr ApiInitModel(IntPtr modelItem, string name);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ProParameterWrapper_WithUnitsCreate", CharSet = CharSet.Unicode)]
        private static extern IntPtr ApiWithUnitsCreate(IntPtr modelItem, string name, IntPtr paramValue, IntPtr unitItem);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ProParameterWrapper_Free")]
        private static extern void ApiFree(IntPtr parameter);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ProParameterWrapper_Delete")]
        private static extern void ApiDelete(IntPtr parameter);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ProParameterWrapper_ValueWithUnitsSet")]
        private static extern void ApiValueWithUnitsSet(IntPtr parameter, IntPtr parameterValue, IntPtr unitItem);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ProParameterWrapper_ValueWithUnitsGet")]
        private static extern void ApiValueWithUnitsGet(IntPtr parameter, IntPtr parameterValue, IntPtr unitItem);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ProParameterWrapper_Visit")]
        private static extern void ApiVisit(IntPtr modelItem, ParameterActionCallback visitFunction, IntPtr data);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ProParameterWrapper_CreateModelStringParameter", CharSet = CharSet.Unicode)]
        private static extern IntPtr ApiCreateModelStringParameter(IntPtr model, string parameterName, string parameterValue);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ProParameterWrapper_CreateModelitemStringParameter", CharSet = CharSet.Unicode)]
        private static extern IntPtr ApiCreateModelitemStringParameter(IntPtr modelItem, string parameterName, string parameterValue);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ProParameterWrapper_ParameterTypeGet")]
        private static extern int ApiParameterTypeGet(IntPtr parameter);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ProParameterWrapper_ParameterNameGet", CharSet = CharSet.Unicode)]
        private static extern void ApiParameterNameGet(IntPtr parameter, StringBuilder buffer);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ProParameterWrapper_Clone")]
        private static extern IntPtr ApiClone(IntPtr parameter);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ProParameterWrapper_Test")]
        private static extern void ApiTest();

        #endregion API

        /// <summary>
        /// Passes ApiFree to the base class as the release function for the handle it now owns.
        /// </summary>
        public ProParameter(IntPtr handle) : base(handle, ApiFree) { }

        #region Static methods

        /// <summary>
        /// Returns null rather than throwing when the native lookup gives IntPtr.Zero, so callers
        /// must check before use.
        /// </summary>
        public static  ProParameter GetModelItemParameter(ProModelitem modelItem, string parameterName)
        {
            var paramHandle = ApiInitModelitem(modelItem.Handle, parameterName);
            return paramHandle != IntPtr.Zero ? new ProParameter(paramHandle) : null;
        }

        public static ProParameter GetModelParameter(ProModel model, string parameterName)
        {
            var paramHandle = ApiInitModel(model.Handle, parameterName);
            return paramHandle != IntPtr.Zero ? new ProParameter(paramHandle) : null;
        }

        /// <summary>
        /// A null unitItem is sent as IntPtr.Zero. parameterValue itself must not be null, because
        /// its Handle is read directly.
        /// </summary>
        public static ProParameter CreateParameter(ProModelitem modelItem, string parameterName, ProParameterValue parameterValue, ProUnitItem unitItem = null)
        {
            var paramHandle = ApiWithUnitsCreate(modelItem.Handle, parameterName, parameterValue.Handle, 
                unitItem == null ? IntPtr.Zero : unitItem.Handle);
            return paramHandle != IntPtr.Zero ? new ProParameter(paramHandle) : null;
        }

        public static ProParameter CreateModelStringParameter(ProModel model, string parameterName, string parameterValue)
        {
            var paramHandle = ApiCreateModelStringParameter(model.Handle, parameterName, parameterValue);
            return paramHandle != IntPtr.Zero ? new ProParameter(paramHandle) : null;
        }

        public static ProParameter CreateModelItemStringParameter(ProModelitem modelItem, string parameterName, string parameterValue)
        {
            var paramHandle = ApiCreateModelitemStringParameter(modelItem.Handle, parameterName, parameterValue);
            return paramHandle != IntPtr.Zero ? new ProParameter(paramHandle) : null;
        }

        /// <summary>
        /// Clears the shared static list, runs the native visit, which fills it through
        /// CollectParametersAction, then returns a copy. Later calls therefore do not change lists
        /// already returned. The local callback delegate only needs to live for the synchronous
        /// ApiVisit call.
        /// </summary>
        public static List<ProParameter> CollectParameters(ProModelitem modelItem)
        {
            parametersCollection.Clear();
            var callback = new ParameterActionCallback(CollectParametersAction);
            ApiVisit(modelItem.Handle, callback, IntPtr.Zero);
            return parametersCollection.ToList();
        }

        /// <summary>
        /// The handle here is never wrapped in a ProParameter, so nothing else frees it. It is
        /// deleted through the native call and then released explicitly with ApiFree. A name that
        /// is not found gives IntPtr.Zero, and the method then does nothing.
        /// </summary>
        public static void DeleteModelItemParameter(ProModelitem modelItem, string parameterName)
        {
            var paramHandle = ApiInitModelitem(modelItem.Handle, parameterName);
            if (paramHandle != IntPtr.Zero)
            {
                ApiDelete(paramHandle);
                ApiFree(paramHandle);
            }
        }

        public static void DeleteModelParameter(ProModel model, string parameterName)
        {
            var paramHandle = ApiInitModel(model.Handle, parameterName);
            if (paramHandle != IntPtr.Zero)
            {
                ApiDelete(paramHandle);
                ApiFree(paramHandle);
            }
        }

        /// <summary>
        /// Shared by every CollectParameters call, so it is valid only during a visit.
        /// </summary>
        private static List<ProParameter> parametersCollection = new List<ProParameter>();

        /// <summary>
        /// errorStatus and appData are ignored. Every visited parameter is added, and 0 is always
        /// returned.
        /// </summary>
        private static int CollectParametersAction(IntPtr proParameterHandle, int errorStatus, IntPtr appData)
        {
            // need to clone it, as it will be freed after this visiting function completes
            var clonedHandle = ApiClone(proParameterHandle);
            parametersCollection.Add(new ProParameter(clonedHandle));
            return 0; // continue
        }

        public static void Test()
        {
        }

        #endregion 

        #region Public interface

        /// <summary>
        /// Both arguments are dereferenced, so a null unitItem throws NullReferenceException here,
        /// unlike CreateParameter.
        /// </summary>
        public void SetUnitValue(ProParameterValue parameterValue, ProUnitItem unitItem)
        {
            ApiValueWithUnitsSet(Handle, parameterValue.Handle, unitItem.Handle);
        }

        /// <summary>
        /// Creates a new NOT_SET value and lets the native call fill it in the requested unit. The
        /// returned object owns its own handle.
        /// </summary>
        public ProParameterValue GetUnitValue(ProUnitItem unitItem)
        {
            var parameterValue = new ProParameterValue();
            ApiValueWithUnitsGet(Handle, parameterValue.Handle, unitItem.Handle);
            return parameterValue;
        }

        public ProParameterValue ParameterValue
        {
            get
            {
                // Each read allocates a new value object, and IntPtr.Zero asks for the value
                // without a unit. Changing the returned object does not change the parameter;
                // assign it back through the setter.
                var parameterValue = new ProParameterValue();
                ApiValueWithUnitsGet(Handle, parameterValue.Handle, IntPtr.Zero);
                return parameterValue;
            }

            set
            {
                ApiValueWithUnitsSet(Handle, value.Handle, IntPtr.Zero);
            }
        }

        /// <summary>
        /// Returns the raw native type code as an int without mapping it to
        /// ProParameterValue.ValueType.
        /// </summary>
        public int ParameterType => ApiParameterTypeGet(Handle);

        public string ParameterName
        {
            get
            {
                // The native call writes into a builder with a capacity of 40 characters.
                var buffer = new StringBuilder(40);
                ApiParameterNameGet(Handle, buffer);
                return buffer.ToString();
            }
        }
        #endregion
    }
}
