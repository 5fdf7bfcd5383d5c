/*
 * Holds a size record in a data field with two int fields, Cx and Cy, each readable through a GetX
 * method and a same-named property. It can be built empty, from a StagSIZE value, or from any
 * ItagSIZE.
 */
using System.Runtime.InteropServices;

namespace DXP {
    [ClassInterface(ClassInterfaceType.None)]
    public class tagSIZE : ItagSIZE {
        private StagSIZE data;public tagSIZE() { }
        public tagSIZE(StagSIZE argVal) {
            this.data = argVal;
        }
        public tagSIZE(ItagSIZE argVal) {
            // A null source leaves both fields at their defaults. Otherwise the constructor copies
            // Cx and then Cy through the source's getters.
            if (argVal == null) { return; }
            this.data.Cx = argVal.GetCx();
            this.data.Cy = argVal.GetCy();
        }
        public StagSIZE Data { get { return this.data; } set { this.data = value; } }
        public int GetCx() { return this.data.Cx; }
        public int Cx { get { return this.data.Cx; } set { this.data.Cx = value; } }
        public int GetCy() { return this.data.Cy; }
        public int Cy { get { return this.data.Cy; } set { this.data.Cy = value; } }
    }
}
