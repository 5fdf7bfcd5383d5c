using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP;

/// <summary>
/// Holds a list of merge conflicts. The Workspace displays these merge conflicts in a merge conflict dialog. This interface is queried by the versioning server.
/// </summary>
[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IVcsConflictDataList
{
    #region MethodsVisible
    /// <summary>
    /// Adds a merge conflict and returns it for further processing.
    /// </summary>
    [DispId(6520)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_AddNew(string argFilePath, int argOurModification, int argTheirModification);

    /// <summary>
    /// Adds a merge conflict which was created prior to adding it.
    /// </summary>
    [DispId(6522)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void Add(object argConflictData);

    /// <summary>
    /// Deletes a merge conflict.
    /// </summary>
    [DispId(6528)]
    void Delete(int argIndex);

    /// <summary>
    /// Removes all the items from the vault conflict data list.
    /// </summary>
    [DispId(6527)]
    void Clear();

    /// <summary>
    /// Gets the number of merge conflicts in the list.
    /// </summary>
    [DispId(6518)]
    int GetCount();

    /// <summary>
    /// Gets the merge conflict at the specified index.
    /// </summary>
    [DispId(6525)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_Get(int argIndex);
    #endregion
}
