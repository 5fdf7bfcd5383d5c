using PCB;
using System.Runtime.InteropServices;

namespace PCB
{
    /// <summary>
    /// [Reserved for future extensions]
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class SerialParameters : ISerialParameters
    {
        /// <summary>
        /// Backing structure; all five serial settings live here and are shared by the properties
        /// and getters.
        /// </summary>
        private SSerialParameters data;

        public SerialParameters()
        {

        }

        /// <summary>
        /// Copies the structure by value, so the wrapper and the caller hold separate settings
        /// afterwards.
        /// </summary>
        public SerialParameters( SSerialParameters argVal)
        {
            data = argVal;
        }

        /// <summary>
        /// A null source leaves every setting at the default value of its enum type, which is
        /// whatever member equals zero.
        /// </summary>
        public SerialParameters(ISerialParameters argVal)
        {
            if(argVal == null)
                return;

            // Each setting is read through its getter so any ISerialParameters implementation can
            // be copied; the order of the reads has no effect on the result.
            data.Parity = argVal.GetParity();
            data.DataBits = argVal.GetDataBits();
            data.StopBits = argVal.GetStopBits();
            data.Baud = argVal.GetBaud();
            data.HandShaking = argVal.GetHandShaking();
        }
        
        /// <summary>
        /// [Reserved for future extensions]
        /// </summary>
        public SSerialParameters Data
        {
            // Returns a copy; setting fields on the returned structure does not change this
            // object.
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
        /// [Reserved for future extensions]
        /// </summary>
        public TParity Parity
        {
            get
            {
                return data.Parity;
            }
            set
            {
                data.Parity = value;
            }
        }
        
        /// <summary>
        /// [Reserved for future extensions]
        /// </summary>
        public TDataBits DataBits
        {
            get
            {
                return data.DataBits;
            }
            set
            {
                data.DataBits = value;
            }
        }
        
        /// <summary>
        /// [Reserved for future extensions]
        /// </summary>
        public TStopBits StopBits
        {
            get
            {
                return data.StopBits;
            }
            set
            {
                data.StopBits = value;
            }
        }
        
        /// <summary>
        /// [Reserved for future extensions]
        /// </summary>
        public TBaud Baud
        {
            get
            {
                return data.Baud;
            }
            set
            {
                data.Baud = value;
            }
        }
        
        /// <summary>
        /// [Reserved for future extensions]
        /// </summary>
        public THandshaking HandShaking
        {
            get
            {
                return data.HandShaking;
            }
            set
            {
                data.HandShaking = value;
            }
        }
        /// <summary>
        /// [Reserved for future extensions]
        /// </summary>
        public TParity GetParity()
        {            
            return data.Parity;
        }
        /// <summary>
        /// [Reserved for future extensions]
        /// </summary>
        public TDataBits GetDataBits()
        {            
            return data.DataBits;
        }
        /// <summary>
        /// [Reserved for future extensions]
        /// </summary>
        public TStopBits GetStopBits()
        {            
            return data.StopBits;
        }
        /// <summary>
        /// [Reserved for future extensions]
        /// </summary>
        public TBaud GetBaud()
        {            
            return data.Baud;
        }
        /// <summary>
        /// [Reserved for future extensions]
        /// </summary>
        public THandshaking GetHandShaking()
        {            
            return data.HandShaking;
        }
    }
}
