/*
 * Declares a late-bound COM interface for one processor register. It gives the register's index,
 * long and short names and width, and reads or writes its value as a uint, as four separate bytes,
 * or as a string. Import_FromCore and Export_ToCore move the value between this object and a core,
 * and the owning device is returned as object.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Runtime;
using System.Runtime.Versioning;
using DXP;
using SCH;
using PCB;

namespace SCH
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IProcessorRegister
    {
        [DispId(0x7b018)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetNexusDevice();
        [DispId(0x7b019)]
        void Import_FromCore();
        [DispId(0x7b01a)]
        void Export_ToCore();
        [DispId(0x7b01b)]
        int GetIndex();
        [DispId(0x7b01c)]
        string GetName();
        [DispId(0x7b01d)]
        string GetShortName();
        [DispId(0x7b01e)]
        int GetWidth();
        /// <summary>
        /// GetValue returns a 32-bit uint, and GetByte0 to GetByte3 return that value one byte at a
        /// time, four bytes in all.
        /// </summary>
        [DispId(0x7b01f)]
        uint GetValue();
        [DispId(0x7b020)]
        byte GetByte0();
        [DispId(0x7b021)]
        byte GetByte1();
        [DispId(0x7b022)]
        byte GetByte2();
        [DispId(0x7b023)]
        byte GetByte3();
        [DispId(0x7b024)]
        void SetValue(uint argNewValue);
        /// <summary>
        /// GetWideValue and SetWideValue pass the value as a string rather than as a uint.
        /// </summary>
        [DispId(0x7b025)]
        string GetWideValue();
        [DispId(0x7b026)]
        void SetWideValue(string argNewValue);
    }
}
