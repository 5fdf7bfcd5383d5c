/*
 * Contract returning an optional TimeSpan margin override, given a callback for debug messages.
 */
using System;

namespace Melnotro.Designer.Mechatronic.Plugin.Server
{
    public interface IUnifiedLoginRefreshMarginProvider
    {
        TimeSpan? GetRefreshMarginOverride(Action<string> logDebug);
    }
}
