/*
 * Wraps an SMBA_SDK_Mat4 of sixteen float entries named s00 through s33 and offers each as a
 * property and as an IMBA_SDK_Mat4 getter. It has the same shape as MBAMat4 but keeps single
 * precision and lower-case names. The entries are filled empty, from a raw value, or from any
 * IMBA_SDK_Mat4 by calling its getters.
 */
using EDP;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace EDP
{
    [ClassInterface(ClassInterfaceType.None)]
    public class MBA_SDK_Mat4 : IMBA_SDK_Mat4
    {
        public MBA_SDK_Mat4() { }

        public MBA_SDK_Mat4(SMBA_SDK_Mat4 argVal)
        {
            data = argVal;
        }

        /// <summary>
        /// Reads all sixteen getters of the source into the matching entries, so any implementation
        /// of the interface can be turned into this class; a null source leaves every entry at its
        /// default.
        /// </summary>
        public MBA_SDK_Mat4(IMBA_SDK_Mat4 argVal)
        {
            if(argVal == null) return;
            // Values stay float throughout: a source entry of 0.1f is stored as that same float,
            // with no widening to double as in MBAMat4.
            data.s00 = argVal.Gets00();
            data.s01 = argVal.Gets01();
            data.s02 = argVal.Gets02();
            data.s03 = argVal.Gets03();
            data.s10 = argVal.Gets10();
            data.s11 = argVal.Gets11();
            data.s12 = argVal.Gets12();
            data.s13 = argVal.Gets13();
            data.s20 = argVal.Gets20();
            data.s21 = argVal.Gets21();
            data.s22 = argVal.Gets22();
            data.s23 = argVal.Gets23();
            data.s30 = argVal.Gets30();
            data.s31 = argVal.Gets31();
            data.s32 = argVal.Gets32();
            data.s33 = argVal.Gets33();
        }

        /// <summary>
        /// Single backing value that the Data property, the entry properties and the getters all
        /// read and write.
        /// </summary>
        private SMBA_SDK_Mat4 data;

        /// <summary>
        /// Setting Data replaces all sixteen entries together.
        /// </summary>
        public SMBA_SDK_Mat4 Data {
            get => data;
            set => data = value;
        }
        public float s00 {
            get => data.s00;
            set => data.s00 = value;
        }
        public float s01 {
            get => data.s01;
            set => data.s01 = value;
        }
        public float s02 {
            get => data.s02;
            set => data.s02 = value;
        }
        public float s03 {
            get => data.s03;
            set => data.s03 = value;
        }
        public float s10 {
            get => data.s10;
            set => data.s10 = value;
        }
        public float s11 {
            get => data.s11;
            set => data.s11 = value;
        }
        public float s12 {
            get => data.s12;
            set => data.s12 = value;
        }
        public float s13 {
            get => data.s13;
            set => data.s13 = value;
        }
        public float s20 {
            get => data.s20;
            set => data.s20 = value;
        }
        public float s21 {
            get => data.s21;
            set => data.s21 = value;
        }
        public float s22 {
            get => data.s22;
            set => data.s22 = value;
        }
        public float s23 {
            get => data.s23;
            set => data.s23 = value;
        }
        public float s30 {
            get => data.s30;
            set => data.s30 = value;
        }
        public float s31 {
            get => data.s31;
            set => data.s31 = value;
        }
        public float s32 {
            get => data.s32;
            set => data.s32 = value;
        }
        public float s33 {
            get => data.s33;
            set => data.s33 = value;
        }

        /// <summary>
        /// The getters repeat the property reads so the class satisfies IMBA_SDK_Mat4, whose
        /// getters the copy constructor calls.
        /// </summary>
        public float Gets00() { return data.s00; }
        public float Gets01() { return data.s01; }
        public float Gets02() { return data.s02; }
        public float Gets03() { return data.s03; }
        public float Gets10() { return data.s10; }
        public float Gets11() { return data.s11; }
        public float Gets12() { return data.s12; }
        public float Gets13() { return data.s13; }
        public float Gets20() { return data.s20; }
        public float Gets21() { return data.s21; }
        public float Gets22() { return data.s22; }
        public float Gets23() { return data.s23; }
        public float Gets30() { return data.s30; }
        public float Gets31() { return data.s31; }
        public float Gets32() { return data.s32; }
        public float Gets33() { return data.s33; }
    }
}
