/*
 * Converts the signal handle, returned as an object, into a nuint via UIntPtrHelper.
 */
using System;

namespace DXP;

public static class IThreadSynchronizeHelper
{
    public static nuint GetSignalHandle(this IThreadSynchronize threadsynchronizeIntf)
    {
        return UIntPtrHelper.FromObject(threadsynchronizeIntf.Internal_GetSignalHandle());
    }
} // IThreadSynchronizeHelper
