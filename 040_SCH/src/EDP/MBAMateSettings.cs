/*
 * Holds a mate's offset vector and rotation in one SMBAMateSettings value. The property exposes
 * the raw offset as an SMBAVec3, while GetOffset returns it wrapped as an IMBAVec3.
 */
using EDP;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace EDP
{
    [ClassInterface(ClassInterfaceType.None)]
    public class MBAMateSettings : IMBAMateSettings
    {
        public MBAMateSettings() { }

        public MBAMateSettings(SMBAMateSettings argVal)
        {
            data = argVal;
        }

        public MBAMateSettings(IMBAMateSettings argVal)
        {
            if(argVal == null) return;
            // The offset passes through MBAVec3 to turn the interface back into its raw value, so
            // a null offset becomes the default vector instead of raising an exception.
            data.Offset = new MBAVec3(argVal.GetOffset()).Data;
            data.Rotation = argVal.GetRotation();
        }

        private SMBAMateSettings data;

        public SMBAMateSettings Data {
            get => data;
            set => data = value;
        }
        public SMBAVec3 Offset {
            get => data.Offset;
            set => data.Offset = value;
        }
        public double Rotation {
            get => data.Rotation;
            set => data.Rotation = value;
        }

        public IMBAVec3 GetOffset() { return new MBAVec3(data.Offset); }
        public double GetRotation() { return data.Rotation; }
    }
}
