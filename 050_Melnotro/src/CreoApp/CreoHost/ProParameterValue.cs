/*
 * Wraps a native parameter-value handle whose type is double, string, integer or not set. Each
 * constructor either creates a new native value of a given type or adopts an existing handle, and
 * ApiFree is passed as its release function. Every getter and setter goes straight to the native
 * handle, and Clone builds an independent copy by reading the value through the getter that
 * matches its type.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace CreoApp.CreoHost
{
    public class ProParameterValue : CreoApiObject
    {
        public const int MaxStringLength = 80;

        /// <summary>
        /// These numbers are passed to the native create call and read back from ApiValueTypeGet,
        /// so they must match the native side.
        /// </summary>
        public enum ValueType
        {
            DOUBLE = 50,
            STRING = 51,
            INTEGER = 52,
            NOT_SET = 58,
        }

        #region API
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ProParamValueWrapper_Create", CharSet = CharSet.Unicode)]
        private static extern IntPtr ApiCreate(int valueType);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ProParamValueWrapper_Free")]
        private static extern void ApiFree(IntPtr handle);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ProParamValueWrapper_SetDouble")]
        private static extern void ApiSetDouble(IntPtr handle, double value);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ProParamValueWrapper_SetInt")]
        private static extern void ApiSetInt(IntPtr handle, int value);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ProParamValueWrapper_SetString", CharSet = CharSet.Unicode)]
        private static extern void ApiSetString(IntPtr handle, string value);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ProParamValueWrapper_ValueTypeGet")]
        internal static extern int ApiValueTypeGet(IntPtr handle);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ProParamValueWrapper_GetDouble")]
        private static extern double ApiGetDouble(IntPtr handle);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ProParamValueWrapper_GetInt")]
        private static extern int ApiGetInt(IntPtr handle);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ProParamValueWrapper_GetString", CharSet = CharSet.Unicode)]
        internal static extern void ApiGetString(IntPtr handle, StringBuilder buffer);
        #endregion API

        /// <summary>
        /// Starts as NOT_SET. ProParameter uses this constructor to make an empty value for the
        /// native side to fill.
        /// </summary>
        public ProParameterValue() : base(ApiCreate((int)ValueType.NOT_SET), ApiFree) { }

        public ProParameterValue(ValueType valueType) : base(ApiCreate((int)valueType), ApiFree) { }

        public ProParameterValue(IntPtr handle) : base(handle, ApiFree) { }

        /// <summary>
        /// Queried from native code on each read, so it follows any type change made through the
        /// handle.
        /// </summary>
        public ValueType ParameterValueType => (ValueType)ApiValueTypeGet(Handle);

        public int IntegerValue
        {
            get => ApiGetInt(Handle);
            set => ApiSetInt(Handle, value);
        }

        public double DoubleValue
        {
            get => ApiGetDouble(Handle);
            set => ApiSetDouble(Handle, value);
        }

        public string StringValue
        {
            get
            {
                // The native call writes into a builder with a capacity of 100 characters.
                var buffer = new StringBuilder(100);
                ApiGetString(Handle, buffer);
                return buffer.ToString();

            }
            set => ApiSetString(Handle, value);
        }

        /// <summary>
        /// Allocates a new native value of the same type and copies through the matching property.
        /// For example, a DOUBLE holding 2.5 gives a new DOUBLE clone set to 2.5. NOT_SET, or any
        /// type code outside the enum, yields a clone of that type with no value copied.
        /// </summary>
        public ProParameterValue Clone()
        {
            var clone = new ProParameterValue(ParameterValueType);
            switch (ParameterValueType)
            {
                case ValueType.DOUBLE: clone.DoubleValue = DoubleValue; break;
                case ValueType.INTEGER: clone.IntegerValue = IntegerValue; break;
                case ValueType.STRING: clone.StringValue = StringValue; break;
                case ValueType.NOT_SET: break;
            }
            return clone;
        }
    }
}
