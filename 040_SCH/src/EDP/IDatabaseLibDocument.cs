/*
 * Declares a late-bound contract for a database library document, reached through IDispatch. Each
 * member is bound by its DispId, so those numbers must match the object on the other side, while
 * declaration order has no effect. Many members take an integer table index together with strings
 * holding table names, filters, SQL text or component keys. Several members return void or return
 * a second value, handing their results back through ref parameters. One member taking an untyped
 * results object is hidden from IntelliSense.
 */
namespace EDP;

using System.ComponentModel;
using System.Runtime.InteropServices;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IDatabaseLibDocument
{
    [DispId(500277)]
    void GetModelFieldNamesAt(int argnIndex, int argTableIndex, string argModelType, ref string argModelPathName, ref string argModelRefName, ref bool argOrcadModel);

    [DispId(500278)]
    void InitialiseExportToDatabase(string argDatabaseFileName);

    [DispId(500279)]
    void FinaliseExportFromDatabase();

    [DispId(500280)]
    void DisposeIfNotShowing();

    [DispId(500281)]
    void GetOrcadLibraryDetails(string argParseString, ref string argLibRef, ref string argLibPath);

    [DispId(500282)]
    string ExportNewRecordFromIntLib(string argTableName, string argFieldParameters);

    [DispId(500283)]
    string InitialiseExportFromIntLib(string argTableName);

    [DispId(500284)]
    string GetConnectionString();

    [DispId(500285)]
    string GetCommandString(int argTableIndex, string argFilterText, string argSQLWhereClause);

    [DispId(500286)]
    string GetFilterText(int argTableIndex, string argFilterColumnNames, string argFilterValue);

    [DispId(500287)]
    string GetParametersForComponent(int argTableIndex, string argComponentKeys);

    [DispId(500288)]
    int GetTableCount();

    [DispId(500289)]
    string GetFileName();

    [DispId(500290)]
    int GetKeyFieldCount(int argTableIndex);

    [DispId(500291)]
    string GetKeyField(bool argParameterName, int argTableIndex, int argKeyIndex);

    [DispId(500292)]
    string GetLibraryRefFieldName(int argTableIndex, ref bool argOrcadLibrary);

    [DispId(500293)]
    string GetLibraryPathFieldName(int argTableIndex);

    [DispId(500294)]
    int GetFieldCount(int argTableIndex);

    [DispId(500295)]
    string GetTableNameAt(int argnIndex);

    [DispId(500296)]
    string GetFieldNameAt(int argTableIndex, int argFieldIndex);

    [DispId(500297)]
    int GetTableIndex(string argTableName);

    [DispId(500298)]
    bool TableEnabled(int argnIndex);

    [DispId(500299)]
    int GetItemCount(string argCommand, ref string argnError);

    [DispId(500300)]
    bool TableContainsColumn(int argTableIndex, string argColumnName);

    [DispId(500301)]
    bool IsValidSQLStatementForTable(string argTableName, string argQuery);

    [DispId(500302)]
    int LoadAllRecordsLimit();

    [DispId(500303)]
    string ValidateSQLQuery(string argSqlQuery);

    [DispId(500304)]
    string GetDatafilePath(string argName, string argType, string argTableName, string argComponentKeys);

    [DispId(500305)]
    string GetSchLibPathForComponent(int argTableIndex, string argComponentKeys);

    [DispId(500306)]
    string GetSchLibRefForComponent(int argTableIndex, string argComponentKeys);

    [DispId(500307)]
    bool IsParameterDatabaseKey(int argTableIndex, string argParameterName);

    [DispId(500308)]
    string GetLibrarySearchPath();

    [DispId(500309)]
    bool GetSearchSubDirectories();

    [DispId(500310)]
    char OrcadDelimiter();

    [DispId(500311)]
    void SetConnectionString(string argConnectionString);

    [DispId(500312)]
    void ClearDatabaseTypeFields();

    [DispId(500313)]
    void CreateTableInDatabase(string argTableName, string argPrimaryKeyColumnName);

    [DispId(500314)]
    string GetParameterNameAt(int argTableIndex, int argFieldIndex);

    /// <summary>
    /// Hidden from IntelliSense. It returns void and takes an untyped object, so any results can
    /// only come back through the object passed in.
    /// </summary>
    [DispId(500315)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void GetAllComponentKeys(int argTableIndex, object argResults);
}
