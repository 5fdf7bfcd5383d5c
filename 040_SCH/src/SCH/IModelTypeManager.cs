/*
 * Declares a dispatch interface that looks up model types and model datafile types. Each family
 * has a count, an index lookup and one or two string lookups. Every lookup returns an untyped
 * object hidden from code completion.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace SCH;

/// <summary>
/// Interface for ModelTypeManager
/// </summary>
[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IModelTypeManager
{
    [DispId(503267)]
    int ModelTypeCount();
    /// <summary>
    /// Index lookup meant to be driven by ModelTypeCount; the caller must cast the returned object.
    /// </summary>
    [DispId(503268)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_ModelTypeAt(int argnIndex);
    /// <summary>
    /// Two string lookups over the same model types, one keyed by name and one keyed by server
    /// name.
    /// </summary>
    [DispId(503269)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_ModelTypeFromName(string argName);
    [DispId(503270)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_ModelTypeFromServerName(string argName);
    /// <summary>
    /// A separate collection with its own count, index lookup and lookup by a kind string.
    /// </summary>
    [DispId(503271)]
    int ModelDatafileTypeCount();
    [DispId(503272)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_ModelDatafileTypeAt(int argnIndex);
    [DispId(503273)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_ModelDatafileTypeFromKind(string argKind);
}
