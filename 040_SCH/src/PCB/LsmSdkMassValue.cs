/*
 * Wraps an SLsmSdkMassValue so it can be handed out through the ILsmSdkMassValue interface. Its
 * properties and Get methods read and write the same data field. It can be built empty, from a
 * value of the data type, or by copying the three values out of another ILsmSdkMassValue.
 * ClassInterface(None) means COM clients reach it only through the interfaces it implements.
 */
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using EDP;
using DXP;
using PCB;
namespace PCB
{
    /// <summary>
    /// Implements the ILsmSdkMassValue interface.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class LsmSdkMassValue : ILsmSdkMassValue
    {
        /// <summary>
        /// Single store behind every property and Get method, so a setter change shows at once in
        /// GetHasValue, GetValue and GetMassUnit.
        /// </summary>
        SLsmSdkMassValue data;
        /// <summary>
        /// LsmSdkMassValue
        /// </summary>
        public LsmSdkMassValue() { }
        /// <summary>
        /// LsmSdkMassValue
        /// </summary>
        /// <param name="argVal">SLsmSdkMassValue</param>
        public LsmSdkMassValue(SLsmSdkMassValue argVal)
        {
            data = argVal;
        }
        /// <summary>
        /// LsmSdkMassValue
        /// </summary>
        /// <param name="argVal">ILsmSdkMassValue</param>
        public LsmSdkMassValue(ILsmSdkMassValue argVal)
        {
            // A null source leaves data at its default value instead of throwing.
            if (argVal == null)
            {
                return;
            }
            // The three values are read once through the source's getters, so later changes to
            // argVal are not seen here.
            data.HasValue = argVal.GetHasValue();
            data.Value = argVal.GetValue();
            data.MassUnit = argVal.GetMassUnit();
        }
        /// <summary>Data</summary>
        public SLsmSdkMassValue Data
        {
            // Reads or replaces HasValue, Value and MassUnit together.
            get { return data; }
            set { data = value; }
        }
        /// <summary>HasValue</summary>
        public bool HasValue
        {
            get { return data.HasValue; }
            set { data.HasValue = value; }
        }
        /// <summary>Value</summary>
        public double Value
        {
            get { return data.Value; }
            set { data.Value = value; }
        }
        /// <summary>MassUnit</summary>
        public TLsmSdkMassUnit MassUnit
        {
            get { return data.MassUnit; }
            set { data.MassUnit = value; }
        }
        /// <summary>GetHasValue</summary>
        /// <returns>bool</returns>
        public bool GetHasValue()
        {
            return data.HasValue;
        }
        /// <summary>GetValue</summary>
        /// <returns>double</returns>
        public double GetValue()
        {
            return data.Value;
        }
        /// <summary>GetMassUnit</summary>
        /// <returns>TLsmSdkMassUnit</returns>
        public TLsmSdkMassUnit GetMassUnit()
        {
            return data.MassUnit;
        }
    }
}
