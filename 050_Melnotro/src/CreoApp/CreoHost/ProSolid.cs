/*
 * Forwards regeneration and accuracy reads and writes for a solid to the native host library,
 * using the Handle inherited from ProModel. Regenerate and SetAccuracy return the native int
 * status as ProError, while the accuracy getters keep only the values the native call writes.
 */
using System;
using System.Runtime.InteropServices;

namespace CreoApp.CreoHost
{
    /// <summary>
    /// A solid model (part or assembly) over the same native model handle as ProModel: regeneration and
    /// the model accuracy.
    /// </summary>
    public class ProSolid : ProModel
    {
        /// <summary>Kind of the model accuracy; passed to the native side as int.</summary>
        public enum AccuracyValueType
        {
            /// <summary>
            /// These numbers cross to the native side unchanged through the int casts in
            /// SetAccuracy and AccuracyType, so they must keep these values.
            /// </summary>
            RELATIVE = 1,
            ABSOLUTE = 2,
        }

        const string LibraryName = "Melnotro.Designer.PtcCreo.HostLib.dll";

        [DllImport(LibraryName, EntryPoint = "ProSolidWrapper_Regenerate", CallingConvention = CallingConvention.Cdecl)]
        static extern int ApiRegenerate(IntPtr solid);
        [DllImport(LibraryName, EntryPoint = "ProSolidWrapper_AccuracyGet", CallingConvention = CallingConvention.Cdecl)]
        static extern int ApiAccuracyGet(IntPtr solid, ref int accuracyType, ref double accuracy);
        [DllImport(LibraryName, EntryPoint = "ProSolidWrapper_AccuracySet", CallingConvention = CallingConvention.Cdecl)]
        static extern int ApiAccuracySet(IntPtr solid, int accuracyType, double accuracy);

        public ProSolid(IntPtr handle) : base(handle)
        {
        }

        public ProError Regenerate()
        {
            return (ProError)ApiRegenerate(Handle);
        }

        /// <summary>
        /// Both getters make the same native call, which fills type and accuracy together; each
        /// keeps one output, so reading both calls it twice.
        /// </summary>
        public AccuracyValueType AccuracyType
        {
            get
            {
                // Zero is what the property returns if the native call writes nothing.
                int type = 0;
                double accuracy = 0;
                ApiAccuracyGet(Handle, ref type, ref accuracy);
                return (AccuracyValueType)type;
            }
        }

        public double Accuracy
        {
            get
            {
                int type = 0;
                double accuracy = 0;
                ApiAccuracyGet(Handle, ref type, ref accuracy);
                return accuracy;
            }
        }

        public ProError SetAccuracy(AccuracyValueType accuracyType, double accuracy)
        {
            return (ProError)ApiAccuracySet(Handle, (int)accuracyType, accuracy);
        }
    }
}
