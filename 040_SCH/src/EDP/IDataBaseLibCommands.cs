/*
 * Dispatch interface of commands against database library tables, each addressed by an int table
 * index. It has presence checks for components, datafile entities and models, keyed by a component
 * keys string. It also returns field value lists, WHERE clause text, table names for SQL and left
 * and right quote strings, and it can open a table browser.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace EDP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IDataBaseLibCommands
{
    [DispId(501508)]
    bool HasComponent(int argTableIndex, string argComponentKeys);

    [DispId(501509)]
    bool HasDatafileEntity(int argTableIndex, string argDatafileEntityName, string argDatafileType);

    [DispId(501510)]
    bool HasModel(int argTableIndex, string argComponentKeys, string argModelName, string argModelType);

    /// <summary>
    /// Returns the values of one field, chosen by its int index within the table, joined into a
    /// single comma-delimited string.
    /// </summary>
    [DispId(501511)]
    string GetCommaDelimitedFieldValues(int argTableIndex, int argFieldIndex);

    [DispId(501512)]
    void ShowTableBrowser();

    /// <summary>
    /// GetWhereClause takes the same table index and component keys string as the Has methods, and
    /// returns SQL text as a string.
    /// </summary>
    [DispId(501513)]
    string GetWhereClause(int argTableIndex, string argComponentKeys);

    [DispId(501514)]
    string GetLeftQuote();

    [DispId(501515)]
    string GetRightQuote();

    [DispId(501516)]
    string GetTableNameForSQL(int argTableIndex);

    /// <summary>
    /// The field type and database type come back as raw ints through hidden members.
    /// </summary>
    [DispId(501517)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetFieldTypeAt(int argTableIndex, int argFieldIndex);

    [DispId(501518)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetDatabaseType();
}
