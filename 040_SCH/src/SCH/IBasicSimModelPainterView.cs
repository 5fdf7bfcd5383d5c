/*
 * Configures a simulation model painter view: the model path can only be set, while the
 * show-parameters flag can be set and read.
 */
using System;
using System.Runtime.InteropServices;

namespace SCH
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IBasicSimModelPainterView
    {
        [DispId(508167)]
        void SetModelPath(string argModelPath);

        [DispId(508210)]
        void SetShowParameters(bool argValue);

        [DispId(508211)]
        bool GetShowParameters();
    }
}
