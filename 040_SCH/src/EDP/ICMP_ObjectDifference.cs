/*
 * Declares a late-bound dispatch interface for one object-level difference. It carries the
 * object's handle, kind and group, old and new object references, old and new layer ids and net
 * names, and metadata and apply-priority values. Nested property differences and property values
 * are kept as two count-and-index collections. Every call is resolved at run time through
 * IDispatch by its DispId, so each number must match the one the COM server exposes. Reordering
 * the members is harmless, but changing a DispId breaks that call.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace EDP
{
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  [Guid("00020400-0000-0000-C000-000000000046")]
  public interface ICMP_ObjectDifference : ICMP_Difference
  {
    [DispId(526509)] string GetHandle();
    [DispId(526660)] void SetHandle(string argValue);
    [DispId(526531)] string GetObjectKind();
    [DispId(526645)] void SetObjectKind(string argValue);
    /// <summary>
    /// The changes kind crosses the boundary as a plain int. Members marked EditorBrowsable Never
    /// stay callable but are hidden from IntelliSense.
    /// </summary>
    [DispId(526532)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetChangesKind();
    [DispId(526648)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetChangesKind(int argValue);
    /// <summary>
    /// Index-based read that pairs with GetPropertyDifferenceCount. The element comes back as an
    /// untyped object, which the caller must cast to the interface it expects.
    /// </summary>
    [DispId(526501)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetPropertyDifference(int argIndex);
    [DispId(526500)] int GetPropertyDifferenceCount();
    [DispId(526646)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void AddPropertyDifference(object argDifference);
    /// <summary>
    /// Takes an int kind and returns an object, whereas AddPropertyDifference takes an existing
    /// object and returns nothing.
    /// </summary>
    [DispId(526656)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_AddNewPropertyDifference(int argKind);
    [DispId(526663)] void DeletePropertyDifference(int argIndex);
    [DispId(526652)] void ClearPropertyDifferences();
    [DispId(526516)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetPropertyValue(int argIndex);
    [DispId(526536)] int GetPropertyValueCount();
    [DispId(526649)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void AddPropertyValue(object argValue);
    [DispId(526640)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_AddNewPropertyValue();
    [DispId(526654)] void DeletePropertyValue(int argIndex);
    [DispId(526659)] void ClearPropertyValues();
    /// <summary>
    /// The old and new sides are passed as untyped object references, so a wrong type shows up only
    /// at run time.
    /// </summary>
    [DispId(526606)] object GetOldObject();
    [DispId(526642)] void SetOldObject(object argValue);
    [DispId(526575)] object GetNewObject();
    [DispId(526658)] void SetNewObject(object argValue);
    [DispId(528049)] int GetOldLayerId();
    [DispId(528045)] void SetOldLayerId(int argValue);
    [DispId(528047)] int GetNewLayerId();
    [DispId(528043)] void SetNewLayerId(int argValue);
    [DispId(528050)] string GetOldNetName();
    [DispId(528041)] void SetOldNetName(string argValue);
    [DispId(528040)] string GetNewNetName();
    [DispId(528046)] void SetNewNetName(string argValue);
    /// <summary>
    /// The expansion result is returned as an untyped object. The bool flag is the only input.
    /// </summary>
    [DispId(528148)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_ExpandObjectDifferences(bool argRecursive);
    [DispId(528197)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_ExpandObjectDifferencesWithCallback(object argNeedExpandCallback);
    /// <summary>
    /// Identifies the entry by an unsigned id rather than an index, and reports its outcome through
    /// the bool result, unlike the void index-based Delete methods.
    /// </summary>
    [DispId(528238)] bool RemoveDifference(uint argDifferenceId);
    [DispId(528322)] string GetMetadata();
    [DispId(528323)] void SetMetadata(string argValue);
    [DispId(529364)] int GetApplyPriority();
    [DispId(529363)] void SetApplyPriority(int argValue);
    [DispId(530500)] string GetObjectGroup();
    [DispId(530499)] void SetObjectGroup(string argValue);
  }
}
