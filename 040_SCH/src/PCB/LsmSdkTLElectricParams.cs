using PCB;
using System.Runtime.InteropServices;

namespace PCB
{
    /// <summary>
    /// [Transmission line electrical parameters structure]
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class LsmSdkTLElectricParams : ILsmSdkTLElectricParams
    {
        /// <summary>
        /// Backing structure holding six optional electrical values, each stored as a
        /// nullable-double structure.
        /// </summary>
        private SLsmSdkTLElectricParams data;

        public LsmSdkTLElectricParams()
        {

        }

        /// <summary>
        /// Copies the structure by value, including all six nested entries.
        /// </summary>
        public LsmSdkTLElectricParams( SLsmSdkTLElectricParams argVal)
        {
            data = argVal;
        }

        /// <summary>
        /// A null source leaves every entry with HasValue false and Value zero.
        /// </summary>
        public LsmSdkTLElectricParams(ILsmSdkTLElectricParams argVal)
        {
            if(argVal == null)
                return;

            // Each entry passes through a LsmSdkNullableDouble wrapper, so a null entry from the
            // source becomes "no value" instead of throwing. Values are copied as given, with no
            // unit conversion.
            data.Zohm = new LsmSdkNullableDouble(argVal.GetZohm()).Data;
            data.Zeohm = new LsmSdkNullableDouble(argVal.GetZeohm()).Data;
            data.Zoohm = new LsmSdkNullableDouble(argVal.GetZoohm()).Data;
            data.TPnsperm = new LsmSdkNullableDouble(argVal.GetTPnsperm()).Data;
            data.LnHperm = new LsmSdkNullableDouble(argVal.GetLnHperm()).Data;
            data.CpFperm = new LsmSdkNullableDouble(argVal.GetCpFperm()).Data;
        }
        
        /// <summary>
        /// [Transmission line electrical parameters structure]
        /// </summary>
        public SLsmSdkTLElectricParams Data
        {
            // Returns a copy of the whole structure; editing a nested entry on it does not change
            // this object.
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
        /// [Transmission line electrical parameters structure]
        /// </summary>
        public SLsmSdkNullableDouble Zohm
        {
            get
            {
                // Returns the entry by value; setting HasValue or Value on the result does not
                // write back here.
                return data.Zohm;
            }
            set
            {
                data.Zohm = value;
            }
        }
        
        /// <summary>
        /// [Transmission line electrical parameters structure]
        /// </summary>
        public SLsmSdkNullableDouble Zeohm
        {
            get
            {
                return data.Zeohm;
            }
            set
            {
                data.Zeohm = value;
            }
        }
        
        /// <summary>
        /// [Transmission line electrical parameters structure]
        /// </summary>
        public SLsmSdkNullableDouble Zoohm
        {
            get
            {
                return data.Zoohm;
            }
            set
            {
                data.Zoohm = value;
            }
        }
        
        /// <summary>
        /// [Transmission line electrical parameters structure]
        /// </summary>
        public SLsmSdkNullableDouble TPnsperm
        {
            get
            {
                return data.TPnsperm;
            }
            set
            {
                data.TPnsperm = value;
            }
        }
        
        /// <summary>
        /// [Transmission line electrical parameters structure]
        /// </summary>
        public SLsmSdkNullableDouble LnHperm
        {
            get
            {
                return data.LnHperm;
            }
            set
            {
                data.LnHperm = value;
            }
        }
        
        /// <summary>
        /// [Transmission line electrical parameters structure]
        /// </summary>
        public SLsmSdkNullableDouble CpFperm
        {
            get
            {
                return data.CpFperm;
            }
            set
            {
                data.CpFperm = value;
            }
        }
        /// <summary>
        /// [Transmission line electrical parameters structure]
        /// </summary>
        public ILsmSdkNullableDouble GetZohm()
        {
            // Each getter returns a new wrapper over a copy; changes made through it are not
            // stored in this object.
            return new LsmSdkNullableDouble(data.Zohm);
        }
        /// <summary>
        /// [Transmission line electrical parameters structure]
        /// </summary>
        public ILsmSdkNullableDouble GetZeohm()
        {
            return new LsmSdkNullableDouble(data.Zeohm);
        }
        /// <summary>
        /// [Transmission line electrical parameters structure]
        /// </summary>
        public ILsmSdkNullableDouble GetZoohm()
        {
            return new LsmSdkNullableDouble(data.Zoohm);
        }
        /// <summary>
        /// [Transmission line electrical parameters structure]
        /// </summary>
        public ILsmSdkNullableDouble GetTPnsperm()
        {
            return new LsmSdkNullableDouble(data.TPnsperm);
        }
        /// <summary>
        /// [Transmission line electrical parameters structure]
        /// </summary>
        public ILsmSdkNullableDouble GetLnHperm()
        {
            return new LsmSdkNullableDouble(data.LnHperm);
        }
        /// <summary>
        /// [Transmission line electrical parameters structure]
        /// </summary>
        public ILsmSdkNullableDouble GetCpFperm()
        {
            return new LsmSdkNullableDouble(data.CpFperm);
        }
    }
}
