/*
 * Declares one stage of a life cycle definition, holding its level, the GUID of its owning
 * definition and an indexed list of states. States are managed with a count, a hidden getter and
 * setter by index, a delete, an add and a clear, with records passed as untyped objects.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace DXP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IULB_LifeCycleStage : IEDM_Record, IEDM_Object
    {
        [DispId(1541)]
        void SetLevel(int argValue);

        [DispId(1542)]
        void SetDefinitionGUID(string argValue);

        [DispId(1543)]
        int GetLevel();

        [DispId(1544)]
        string GetDefinitionGUID();

        [DispId(1545)]
        int GetStateCount();

        [DispId(1546)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetState(int argIndex);

        [DispId(1547)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetState(int argIndex, object argRecord);

        [DispId(1548)]
        void DeleteState(int argIndex);

        [DispId(1549)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void AddState(object argRecord);

        [DispId(1550)]
        void ClearStates();
    }
}
