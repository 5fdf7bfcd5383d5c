/*
 * Extends the offset-and-rotation mate settings with a TMBAMateOrientation, all held in one
 * SMBAMateSettingsWithOrientation value. The properties expose the raw fields, while the interface
 * getters return the offset wrapped in a fresh MBAVec3.
 */
using EDP;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace EDP
{
    [ClassInterface(ClassInterfaceType.None)]
    public class MBAMateSettingsWithOrientation : IMBAMateSettingsWithOrientation
    {
        public MBAMateSettingsWithOrientation() { }

        public MBAMateSettingsWithOrientation(SMBAMateSettingsWithOrientation argVal)
        {
            data = argVal;
        }

        public MBAMateSettingsWithOrientation(IMBAMateSettingsWithOrientation argVal)
        {
            if(argVal == null) return;
            // Because the offset is converted through MBAVec3, a null offset from the source
            // becomes the default vector. A null source skips all three fields.
            data.Offset = new MBAVec3(argVal.GetOffset()).Data;
            data.Rotation = argVal.GetRotation();
            data.Orientation = argVal.GetOrientation();
        }

        private SMBAMateSettingsWithOrientation data;

        public SMBAMateSettingsWithOrientation Data {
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
        public TMBAMateOrientation Orientation {
            get => data.Orientation;
            set => data.Orientation = value;
        }

        /// <summary>
        /// Each call builds a new MBAVec3 around the stored offset, so two calls return two
        /// distinct objects.
        /// </summary>
        public IMBAVec3 GetOffset() { return new MBAVec3(data.Offset); }
        public double GetRotation() { return data.Rotation; }
        public TMBAMateOrientation GetOrientation() { return data.Orientation; }
    }
}
