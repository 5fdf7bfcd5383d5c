/*
 * Declares a required parameter with a name, a unit, a visibility flag and a required flag, each
 * as a getter and setter pair. Its list looks entries up by parameter name, offers a
 * find-or-create call with the same name, and returns entries by index.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
namespace ComponentLib
{
// ----------------------------------------------------------------------
    // INTERFACE: IRequiredParameter
    // ----------------------------------------------------------------------
    [Guid ("00020400-0000-0000-C000-000000000046")]  // IID_IDispatch
    [InterfaceType (ComInterfaceType.InterfaceIsIDispatch)]
    public interface IRequiredParameter : IAbstractObject
    {
        [DispId(0x0007ca53)]
        string
            GetParameterName();

        [DispId(0x0007ca54)]
        void
            SetParameterName(string argValue);

        [DispId(0x0007ca55)]
        string
            GetParameterUnit();

        [DispId(0x0007ca56)]
        void
            SetParameterUnit(string argValue);

        /// <summary>
        /// The ids for Visible and IsRequired are far from those of the name and unit members.
        /// Dispatch ids need not be consecutive, but each must match the host exactly.
        /// </summary>
        [DispId(0x0007cad0)]
        bool
            GetVisible();

        [DispId(0x0007cad1)]
        void
            SetVisible(bool argValue);

        [DispId(0x0007cb0d)]
        bool
            GetIsRequired();

        [DispId(0x0007cb0e)]
        void
            SetIsRequired(bool argValue);
    }


// ----------------------------------------------------------------------
    // INTERFACE: IRequiredParameterList
    // ----------------------------------------------------------------------
    [Guid ("00020400-0000-0000-C000-000000000046")]  // IID_IDispatch
    [InterfaceType (ComInterfaceType.InterfaceIsIDispatch)]
    public interface IRequiredParameterList : IAbstractObjectList, IAbstractObject
    {
        [DispId(0x0007ca57)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        int
            Add(object argItem);

        /// <summary>
        /// The parameter name is the lookup key, and returned entries are untyped objects that must
        /// be cast before use.
        /// </summary>
        [DispId(0x0007ca58)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        object
            internal_Find(string argParameterName);

        [DispId(0x0007ca59)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        object
            internal_FindOrCreate(string argParameterName);

        [DispId(0x0007ca5a)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        object
            internal_Get(int argI);
    }
}
