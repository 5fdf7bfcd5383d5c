/*
 * Wraps an SMBAMat4 of sixteen double entries named M00 through M33 and exposes each entry as a
 * property and as an IMBAMat4 getter. The constructors fill the entries from nothing, from a raw
 * SMBAMat4, or from any IMBAMat4 by calling its sixteen getters one by one. Properties and getters
 * all read and write the same data field, so a value set through M12 is what GetM12 returns.
 */
using EDP;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace EDP
{
    [ClassInterface(ClassInterfaceType.None)]
    public class MBAMat4 : IMBAMat4
    {
        public MBAMat4() { }

        public MBAMat4(SMBAMat4 argVal)
        {
            data = argVal;
        }

        /// <summary>
        /// Copies entry by entry through the interface, so any IMBAMat4 implementation can be
        /// converted and not only this class; a null source leaves every entry at its default.
        /// </summary>
        public MBAMat4(IMBAMat4 argVal)
        {
            if(argVal == null) return;
            // Each getter feeds the entry of the same name, so the layout is kept exactly: the
            // source's GetM03 value lands in M03 and never in M30.
            data.M00 = argVal.GetM00();
            data.M01 = argVal.GetM01();
            data.M02 = argVal.GetM02();
            data.M03 = argVal.GetM03();
            data.M10 = argVal.GetM10();
            data.M11 = argVal.GetM11();
            data.M12 = argVal.GetM12();
            data.M13 = argVal.GetM13();
            data.M20 = argVal.GetM20();
            data.M21 = argVal.GetM21();
            data.M22 = argVal.GetM22();
            data.M23 = argVal.GetM23();
            data.M30 = argVal.GetM30();
            data.M31 = argVal.GetM31();
            data.M32 = argVal.GetM32();
            data.M33 = argVal.GetM33();
        }

        /// <summary>
        /// Single backing value shared by the Data property, the sixteen entry properties and the
        /// getters.
        /// </summary>
        private SMBAMat4 data;

        /// <summary>
        /// Replacing Data swaps all sixteen entries at once, whereas an entry property changes only
        /// one.
        /// </summary>
        public SMBAMat4 Data {
            get => data;
            set => data = value;
        }
        public double M00 {
            get => data.M00;
            set => data.M00 = value;
        }
        public double M01 {
            get => data.M01;
            set => data.M01 = value;
        }
        public double M02 {
            get => data.M02;
            set => data.M02 = value;
        }
        public double M03 {
            get => data.M03;
            set => data.M03 = value;
        }
        public double M10 {
            get => data.M10;
            set => data.M10 = value;
        }
        public double M11 {
            get => data.M11;
            set => data.M11 = value;
        }
        public double M12 {
            get => data.M12;
            set => data.M12 = value;
        }
        public double M13 {
            get => data.M13;
            set => data.M13 = value;
        }
        public double M20 {
            get => data.M20;
            set => data.M20 = value;
        }
        public double M21 {
            get => data.M21;
            set => data.M21 = value;
        }
        public double M22 {
            get => data.M22;
            set => data.M22 = value;
        }
        public double M23 {
            get => data.M23;
            set => data.M23 = value;
        }
        public double M30 {
            get => data.M30;
            set => data.M30 = value;
        }
        public double M31 {
            get => data.M31;
            set => data.M31 = value;
        }
        public double M32 {
            get => data.M32;
            set => data.M32 = value;
        }
        public double M33 {
            get => data.M33;
            set => data.M33 = value;
        }

        /// <summary>
        /// The getters mirror the properties one to one so the class satisfies IMBAMat4, whose
        /// getters the copy constructor relies on.
        /// </summary>
        public double GetM00() { return data.M00; }
        public double GetM01() { return data.M01; }
        public double GetM02() { return data.M02; }
        public double GetM03() { return data.M03; }
        public double GetM10() { return data.M10; }
        public double GetM11() { return data.M11; }
        public double GetM12() { return data.M12; }
        public double GetM13() { return data.M13; }
        public double GetM20() { return data.M20; }
        public double GetM21() { return data.M21; }
        public double GetM22() { return data.M22; }
        public double GetM23() { return data.M23; }
        public double GetM30() { return data.M30; }
        public double GetM31() { return data.M31; }
        public double GetM32() { return data.M32; }
        public double GetM33() { return data.M33; }
    }
}
