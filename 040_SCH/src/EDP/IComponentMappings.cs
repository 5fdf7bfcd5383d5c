/*
 * Dispatch interface for the result of matching components between a source and a target. It lists
 * unmatched source components, unmatched target components, and matched components split into
 * source and target sides. Each indexed getter is hidden, returns an untyped object and is paired
 * with a count method.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace EDP;

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IComponentMappings : IDMObject
{
    [DispId(500579)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_DM_UnmatchedSourceComponent(int argIndex);

    [DispId(500580)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_DM_UnmatchedTargetComponent(int argIndex);

    [DispId(500581)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_DM_MatchedSourceComponent(int argIndex);

    [DispId(500582)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_DM_MatchedTargetComponent(int argIndex);

    /// <summary>
    /// The two matched getters share the single count DM_MatchedComponentCount, while each
    /// unmatched list has its own count.
    /// </summary>
    [DispId(500583)]
    int DM_UnmatchedSourceComponentCount();

    [DispId(500584)]
    int DM_UnmatchedTargetComponentCount();

    [DispId(500585)]
    int DM_MatchedComponentCount();
}
