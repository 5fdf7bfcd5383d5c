/*
 * Reinterprets the eight bytes of a double as two 32-bit ints and back, by overlaying the fields
 * at explicit offsets.
 */
namespace Melnotro.Designer.Mechatronic.SolidWorks.Plugin
{
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Explicit)]
    internal struct SwIntToDoublePacker
    {
        [FieldOffset(0)]
        private int m_Int1;
        [FieldOffset(4)]
        private int m_Int2;
        [FieldOffset(0)]
        private double m_Double;

        /// <summary>
        /// The double is assigned last because the latest write wins on the shared bytes.
        /// </summary>
        private SwIntToDoublePacker(double dValue)
        {
            m_Int1 = 0;
            m_Int2 = 0;
            m_Double = dValue;
        }

        /// <summary>
        /// Here the double is zeroed first so the two int writes land on top of it.
        /// </summary>
        private SwIntToDoublePacker(int iValue1, int iValue2)
        {
            m_Double = 0; // be sure to initialize all fields!
            m_Int1 = iValue1;
            m_Int2 = iValue2;
        }

        public static void Unpack(double dIn, out int iOut1, out int iOut2)
        {
            var p = new SwIntToDoublePacker(dIn);
            iOut1 = p.m_Int1;
            iOut2 = p.m_Int2;
        }

        /// <summary>
        /// Unpack reverses this exactly.
        /// </summary>
        public static void Pack(int iIn1, int iIn2, out double dOut)
        {
            var p = new SwIntToDoublePacker(iIn1, iIn2);
            dOut = p.m_Double;
        }
    }
}
