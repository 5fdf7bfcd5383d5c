/*
 * Carries a double together with a HasValue flag in one private record, reachable through
 * properties and through the ILsmSdkNullableDouble getters. LsmSdkTLElectricParams stores six of
 * these records and wraps one in a new LsmSdkNullableDouble each time one of its getters is
 * called. When it copies from another instance, it converts each value back through this class's
 * interface constructor and Data.
 */
using PCB;
using System.Runtime.InteropServices;

namespace PCB
{
    /// <summary>
    /// [Nullable double structure]
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class LsmSdkNullableDouble : ILsmSdkNullableDouble
    {
        private SLsmSdkNullableDouble data;

        public LsmSdkNullableDouble()
        {

        }

        public LsmSdkNullableDouble( SLsmSdkNullableDouble argVal)
        {
            data = argVal;
        }

        public LsmSdkNullableDouble(ILsmSdkNullableDouble argVal)
        {
            // A null source returns early, leaving data as the parameterless constructor leaves
            // it; a copied parameter whose getter gave null ends up in that state.
            if(argVal == null)
                return;

            data.HasValue = argVal.GetHasValue();
            data.Value = argVal.GetValue();
        }
        
        /// <summary>
        /// [Nullable double structure]
        /// </summary>
        public SLsmSdkNullableDouble Data
        {
            get
            {
                return data;
            }
            set
            {
                data = value;
            }
        }
        
        /// <summary>
        /// [Nullable double structure]
        /// </summary>
        public bool HasValue
        {
            get
            {
                return data.HasValue;
            }
            set
            {
                data.HasValue = value;
            }
        }
        
        /// <summary>
        /// [Nullable double structure]
        /// </summary>
        public double Value
        {
            get
            {
                // Value is returned whatever HasValue holds, and neither setter touches the other
                // field, so a caller that sets one must also set the other to keep them
                // consistent.
                return data.Value;
            }
            set
            {
                data.Value = value;
            }
        }
        /// <summary>
        /// [Nullable double structure]
        /// </summary>
        public bool GetHasValue()
        {            
            return data.HasValue;
        }
        /// <summary>
        /// [Nullable double structure]
        /// </summary>
        public double GetValue()
        {            
            return data.Value;
        }
    }
}
