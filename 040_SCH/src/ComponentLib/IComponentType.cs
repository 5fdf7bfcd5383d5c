/*
 * Declares a COM dispatch interface for a component type. It holds a value string and a default
 * value string, each exposed as a Get/Set method pair.
 */
using System;
using System.Runtime.InteropServices;

namespace ComponentLib
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IComponentType : IAbstractObject
    {
        [DispId(513439)]
        String GetValue();
        [DispId(513440)]
        void SetValue(String argValue);

        [DispId(513441)]
        String GetDefaultValue();
        [DispId(513442)]
        void SetDefaultValue(String argValue);
    }
}
