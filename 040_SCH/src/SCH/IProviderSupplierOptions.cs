/*
 * Declares a late-bound COM interface for read-only options. Its four getters return a filename,
 * data, a GUID and a provider supplier GUID, all as strings.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime;
using System.Runtime.Versioning;
using DXP;
using SCH;
using PCB;

namespace SCH
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IProviderSupplierOptions
    {
        [DispId(0x7d6cf)]
        string GetFilename();
        [DispId(0x7d6d0)]
        string GetData();
        /// <summary>
        /// The DispIds skip from 0x7d6d0 to 0x7d6d4. IProviderSupplierOptionsList and
        /// IProviderSupplierOptionsListResult use the values in between.
        /// </summary>
        [DispId(0x7d6d4)]
        string GetGUID();
        [DispId(0x7d6d5)]
        string GetProviderSupplierGuid();
    }
}
