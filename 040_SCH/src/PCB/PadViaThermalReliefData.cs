using PCB;
using System.Runtime.InteropServices;

namespace PCB
{
    /// <summary>
    /// [Reserved for future extensions]
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class PadViaThermalReliefData : IPadViaThermalReliefData
    {
        /// <summary>
        /// Backing structure holding the thermal relief settings. All seven fields are read and
        /// written through this one copy.
        /// </summary>
        private SPadViaThermalReliefData data;

        public PadViaThermalReliefData()
        {

        }

        /// <summary>
        /// Copies the structure by value.
        /// </summary>
        public PadViaThermalReliefData( SPadViaThermalReliefData argVal)
        {
            data = argVal;
        }

        /// <summary>
        /// A null source leaves the widths, the entry count and the expansion at zero, and each
        /// enum at its zero member.
        /// </summary>
        public PadViaThermalReliefData(IPadViaThermalReliefData argVal)
        {
            if(argVal == null)
                return;

            // Every field is read through its getter so any IPadViaThermalReliefData
            // implementation can be copied. No field is checked against the others; for example,
            // Entries is stored even when the connect style would not use it.
            data.DefinedType = argVal.GetDefinedType();
            data.ConnectStyle = argVal.GetConnectStyle();
            data.AirGapWidth = argVal.GetAirGapWidth();
            data.ConductorWidth = argVal.GetConductorWidth();
            data.Rotation = argVal.GetRotation();
            data.Entries = argVal.GetEntries();
            data.Expansion = argVal.GetExpansion();
        }
        
        /// <summary>
        /// [Reserved for future extensions]
        /// </summary>
        public SPadViaThermalReliefData Data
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
        public TThermalReliefDefinedType DefinedType
        {
            get
            {
                return data.DefinedType;
            }
            set
            {
                data.DefinedType = value;
            }
        }
        /// <summary>
        /// [Reserved for future extensions]
        /// </summary>
        public TPlaneConnectStyle ConnectStyle
        {
            get
            {
                return data.ConnectStyle;
            }
            set
            {
                data.ConnectStyle = value;
            }
        }
        
        /// <summary>
        /// [Reserved for future extensions]
        /// </summary>
        public int AirGapWidth
        {
            get
            {
                return data.AirGapWidth;
            }
            set
            {
                data.AirGapWidth = value;
            }
        }
        
        /// <summary>
        /// [Reserved for future extensions]
        /// </summary>
        public int ConductorWidth
        {
            get
            {
                return data.ConductorWidth;
            }
            set
            {
                data.ConductorWidth = value;
            }
        }
        
        /// <summary>
        /// [Reserved for future extensions]
        /// </summary>
        public TPolygonReliefAngle Rotation
        {
            get
            {
                return data.Rotation;
            }
            set
            {
                data.Rotation = value;
            }
        }
        /// <summary>
        /// [Reserved for future extensions]
        /// </summary>
        public uint Entries
        {
            // Unsigned, so a negative entry count cannot be stored; the value is copied through
            // unchanged, with no upper limit checked.
            get
            {
                return data.Entries;
            }
            set
            {
                data.Entries = value;
            }
        }
        /// <summary>
        /// [Reserved for future extensions]
        /// </summary>
        public int Expansion
        {
            // Signed, so the expansion can be stored as a negative value; it is copied through
            // unchanged.
            get
            {
                return data.Expansion;
            }
            set
            {
                data.Expansion = value;
            }
        }
        /// <summary>
        /// [Reserved for future extensions]
        /// </summary>
        public TThermalReliefDefinedType GetDefinedType()
        {            
            return data.DefinedType;
        }
        /// <summary>
        /// [Reserved for future extensions]
        /// </summary>
        public TPlaneConnectStyle GetConnectStyle()
        {            
            return data.ConnectStyle;
        }
        /// <summary>
        /// [Reserved for future extensions]
        /// </summary>
        public int GetAirGapWidth()
        {            
            return data.AirGapWidth;
        }
        /// <summary>
        /// [Reserved for future extensions]
        /// </summary>
        public int GetConductorWidth()
        {            
            return data.ConductorWidth;
        }
        /// <summary>
        /// [Reserved for future extensions]
        /// </summary>
        public TPolygonReliefAngle GetRotation()
        {            
            return data.Rotation;
        }
        /// <summary>
        /// [Reserved for future extensions]
        /// </summary>
        public uint GetEntries()
        {            
            return data.Entries;
        }
        /// <summary>
        /// [Reserved for future extensions]
        /// </summary>
        public int GetExpansion()
        {            
            return data.Expansion;
        }
    }
}
