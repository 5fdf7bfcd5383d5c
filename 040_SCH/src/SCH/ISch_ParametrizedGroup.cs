/*
 * Base for groups that hold parameters, adding a bool-returning user import of parameters and a
 * reset of every parameter's position.
 */
namespace SCH
{
    using System;
    using System.Runtime.InteropServices;

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("00020400-0000-0000-C000-000000000046")]
    public interface ISch_ParametrizedGroup : ISch_GraphicalObject, ISch_BasicContainer
    {
        [DispId(0x7a924)]
        bool Import_FromUser_Parameters();
        [DispId(0x7a925)]
        void ResetAllSchParametersPosition();
    }
}
