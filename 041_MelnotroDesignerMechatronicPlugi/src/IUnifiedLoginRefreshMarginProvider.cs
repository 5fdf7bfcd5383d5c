/*
 * Declares one method that takes a debug-logging callback and returns an optional TimeSpan.
 */
using System;

namespace Melnotro.Designer.Mechatronic.Plugin.Server
{
    public interface IUnifiedLoginRefreshMarginProvider
    {
        TimeSpan? GetRefreshMarginOverride(Action<string> logDebug);
    }
}
