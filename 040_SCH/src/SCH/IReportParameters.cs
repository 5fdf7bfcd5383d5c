/*
 * Declares a late-bound COM interface for report parameters, read as name and value pairs by count
 * and index.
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
    public interface IReportParameters
    {
        [DispId(0x7ad7f)]
        int GetParameterCount();
        /// <summary>
        /// GetParameterName and GetParameterValue take the same argIndex, so one index gives one
        /// pair.
        /// </summary>
        [DispId(0x7ad80)]
        string GetParameterName(int argIndex);
        [DispId(0x7ad81)]
        string GetParameterValue(int argIndex);
    }
}
