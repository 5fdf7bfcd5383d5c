/*
 * Returns life cycle definitions from an asynchronous query. The hidden getters give the full set,
 * the first definition or one definition found by GUID, all as untyped objects.
 * SetLifeCycleDefinitions stores a set into the result.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace DXP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IULB_LifeCycleDefinitionsResult : IEDM_AsyncBasicResult, IEDM_AsyncResult
    {
        [DispId(1677)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetFirstLifeCycleDefinition();

        [DispId(1678)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetLifeCycleDefinitionByGUID(string argGUID);

        [DispId(1876)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetLifeCycleDefinitions();

        [DispId(1877)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetLifeCycleDefinitions(object argValue);
    }
}
