using System;
using System.Runtime.InteropServices;

namespace DXP
{
    /// <summary>
    /// Callback pair matching the cache's update start and finish, each invoked with no arguments.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ILastRevisionsCacheCallback
    {
        [DispId(6424)] void UpdateFinishedCallback();
        [DispId(6425)] void UpdateStartedCallback();
    }
}
