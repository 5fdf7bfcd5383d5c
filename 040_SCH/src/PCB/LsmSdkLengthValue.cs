/*
 * Wraps an SLsmSdkLengthValue so it can be handed out through the ILsmSdkLengthValue interface.
 * Its properties and Get methods read and write the same data field. It can be built empty, from a
 * value of the data type, or by copying the three values out of another ILsmSdkLengthValue.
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
    /// Implements the ILsmSdkLengthValue interface.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class LsmSdkLengthValue : ILsmSdkLengthValue
    {
        /// <summary>
        /// Single store behind every property and Get method, so a setter change shows at once in
        /// GetHasValue, GetValue and GetLengthUnit.
        /// </summary>
        SLsmSdkLengthValue data;
        /// <summary>
        /// LsmSdkLengthValue
        /// </summary>
        public LsmSdkLengthValue() { }
        /// <summary>
        /// LsmSdkLengthValue
        /// </summary>
        /// <param name="argVal">SLsmSdkLengthValue</param>
        public LsmSdkLengthValue(SLsmSdkLengthValue argVal)
        {
            data = argVal;
        }
        /// <summary>
        /// LsmSdkLengthValue
        /// </summary>
        /// <param name="argVal">ILsmSdkLengthValue</param>
        public LsmSdkLengthValue(ILsmSdkLengthValue argVal)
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
            data.LengthUnit = argVal.GetLengthUnit();
        }
        /// <summary>Data</summary>
        public SLsmSdkLengthValue Data
        {
            // Reads or replaces HasValue, Value and LengthUnit together.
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
        /// <summary>LengthUnit</summary>
        public TLsmSdkLengthUnit LengthUnit
        {
            get { return data.LengthUnit; }
            set { data.LengthUnit = value; }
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
        /// <summary>GetLengthUnit</summary>
        /// <returns>TLsmSdkLengthUnit</returns>
        public TLsmSdkLengthUnit GetLengthUnit()
        {
            return data.LengthUnit;
        }
    }
}
