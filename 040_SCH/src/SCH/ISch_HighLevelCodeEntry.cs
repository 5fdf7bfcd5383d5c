using System.Runtime.InteropServices;
using System.ComponentModel;

namespace SCH
{
    /// <summary>
    /// Exposes the high-level code attributes of a sheet entry, on top of the members inherited
    /// from ISch_SheetEntry. Because the interface is IDispatch-only, every call is resolved at run
    /// time by its DispId, not by member order. Renaming or reordering members is harmless, but
    /// changing a DispId breaks the binding. The Guid is the standard IDispatch interface ID, which
    /// every interface in these files shares, so it does not tell one interface from another.
    /// DataType, EntryType and Role travel as plain ints and are hidden from the editor, so values
    /// set through them are not checked against any enum in this file. SymbolInfo returns an
    /// untyped object that callers must cast themselves.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface ISch_HighLevelCodeEntry : ISch_SheetEntry, ISch_GraphicalObject, ISch_BasicContainer
    {
        /// <summary>
        /// Sets the State of property Sch_HighLevelCodeEntry::DataIdentifier.
        /// </summary>
        [DispId(502890)]
        void SetState_DataIdentifier(string argValue);

        /// <summary>
        /// Sets the State of property Sch_HighLevelCodeEntry::DataType.
        /// </summary>
        [DispId(502891)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_DataType(int argValue);

        /// <summary>
        /// Sets the State of property Sch_HighLevelCodeEntry::DataWidth.
        /// </summary>
        [DispId(502892)]
        void SetState_DataWidth(int argValue);

        /// <summary>
        /// Sets the State of property Sch_HighLevelCodeEntry::EntryType.
        /// </summary>
        [DispId(502893)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_EntryType(int argValue);

        /// <summary>
        /// Sets the State of property Sch_HighLevelCodeEntry::ParentRoutine.
        /// </summary>
        [DispId(502894)]
        void SetState_ParentRoutine(string argValue);

        /// <summary>
        /// Returns the State of property Sch_HighLevelCodeEntry::DataIdentifier.
        /// </summary>
        [DispId(502895)]
        string GetState_DataIdentifier();

        /// <summary>
        /// Returns the State of property Sch_HighLevelCodeEntry::DataType.
        /// </summary>
        [DispId(502896)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetState_DataType();

        /// <summary>
        /// Returns the State of property Sch_HighLevelCodeEntry::DataWidth.
        /// </summary>
        [DispId(502897)]
        int GetState_DataWidth();

        /// <summary>
        /// Returns the State of property Sch_HighLevelCodeEntry::EntryType.
        /// </summary>
        [DispId(502898)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetState_EntryType();

        /// <summary>
        /// Returns the State of property Sch_HighLevelCodeEntry::ParentRoutine.
        /// </summary>
        [DispId(502899)]
        string GetState_ParentRoutine();

        /// <summary>
        /// Invokes method Sch_HighLevelCodeEntry::SymbolInfo.
        /// </summary>
        [DispId(502900)]
        object SymbolInfo();

        /// <summary>
        /// Sets the State of property Sch_HighLevelCodeEntry::Role.
        /// </summary>
        [DispId(510248)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_Role(int argValue);

        /// <summary>
        /// Returns the State of property Sch_HighLevelCodeEntry::Role.
        /// </summary>
        [DispId(510249)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetState_Role();

        /// <summary>
        /// Returns the State of property Sch_HighLevelCodeEntry::DataTypeString.
        /// </summary>
        [DispId(510250)]
        string GetState_DataTypeString();
    }
}
