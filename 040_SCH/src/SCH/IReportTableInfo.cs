/*
 * Declares a late-bound COM interface for a titled report table. Its rows are read one at a time
 * and cells are read by column.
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
    public interface IReportTableInfo
    {
        [DispId(0x7adcb)]
        string GetTitle();
        [DispId(0x7adcc)]
        int GetColumnCount();
        /// <summary>
        /// Moving between rows keeps state. GetCurRowCell takes only a column, so the row it reads
        /// is the one picked by the last SetFirstRow or SetNextRow call, and each of these returns
        /// a bool.
        /// </summary>
        [DispId(0x7adcd)]
        bool SetFirstRow();
        [DispId(0x7adce)]
        bool SetNextRow();
        [DispId(0x7adcf)]
        string GetCurRowCell(int argColumn);
    }
}
