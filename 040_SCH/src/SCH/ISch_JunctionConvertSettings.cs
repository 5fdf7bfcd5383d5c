/*
 * Describes a standalone dispatch settings object for junction conversion, whose options are each
 * read and written through a Get/Set pair. The whole option set can also be written out to an
 * options writer or read back from a reader.
 */
namespace SCH
{
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("00020400-0000-0000-C000-000000000046")]
    public interface ISch_JunctionConvertSettings
    {
        [DispId(0x7ac17), EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetJunctionConversion();
        [DispId(0x7ac18), EditorBrowsable(EditorBrowsableState.Never)]
        void SetJunctionConversion(int argValue);
        [DispId(0x7ac19)]
        int GetMiterSize();
        [DispId(0x7ac1a)]
        void SetMiterSize(int argValue);
        [DispId(0x7ac1b)]
        bool GetBatchMode();
        [DispId(0x7ac1c)]
        void SetBatchMode(bool argValue);
        [DispId(0x7ac1d)]
        bool GetShowDialog();
        [DispId(0x7ac1e)]
        void SetShowDialog(bool argValue);
        /// <summary>
        /// Both arguments are typed object, so the writer and reader pass through as plain dispatch
        /// references whose kind this signature does not check.
        /// </summary>
        [DispId(0x7ac1f), EditorBrowsable(EditorBrowsableState.Never)]
        void Export_ToIniFile(object argOptionsWriter);
        [DispId(0x7ac20), EditorBrowsable(EditorBrowsableState.Never)]
        void Import_FromIniFile(object argOptionsReader);
    }
}
