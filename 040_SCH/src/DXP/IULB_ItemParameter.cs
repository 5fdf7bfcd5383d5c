/*
 * Declares a late-bound COM view of an item parameter record. It has paired setters and getters
 * for the value, the real value, the type and the owning item GUID. Each call is dispatched
 * through IDispatch by its DispId.
 */
using System;
using System.Runtime.InteropServices;

namespace DXP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IULB_ItemParameter : IEDM_Record, IEDM_Object
    {
        [DispId(5187)]
        void SetParameterValue(string argValue);

        [DispId(5188)]
        void SetItemGUID(string argValue);

        [DispId(5189)]
        void SetParameterRealValue(double argValue);

        [DispId(5190)]
        void SetParameterType(string argValue);

        [DispId(5191)]
        string GetParameterValue();

        [DispId(5192)]
        string GetItemGUID();

        [DispId(5193)]
        double GetParameterRealValue();

        [DispId(5194)]
        string GetParameterType();
    }
}
