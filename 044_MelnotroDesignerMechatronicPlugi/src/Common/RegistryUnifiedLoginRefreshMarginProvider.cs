/*
 * Reads an optional per-user registry value giving the Unified Login refresh margin in minutes. It
 * returns that margin as a TimeSpan, or null when no usable override is stored, and is exported
 * through MEF under the provider interface.
 */
using System;
using System.ComponentModel.Composition;
using Melnotro.Designer.Mechatronic.Plugin.Server;
using Microsoft.Win32;

namespace Melnotro.Designer.Mechatronic.Plugin.Common
{
    [Export(typeof(IUnifiedLoginRefreshMarginProvider))]
    internal sealed class RegistryUnifiedLoginRefreshMarginProvider : IUnifiedLoginRefreshMarginProvider
    {
        private const string ConfigRoot = @"Software\Melnotro\CoDesigner";
        private const string RefreshMarginMinutesKey = "UnifiedLoginRefreshMarginMinutes";

        public TimeSpan? GetRefreshMarginOverride(Action<string> logDebug)
        {
            using (var key = Registry.CurrentUser.OpenSubKey(ConfigRoot))
            {
                var value = key?.GetValue(RefreshMarginMinutesKey);
                // A missing key and a missing value both end here, so no override applies.
                if (value == null)
                {
                    return null;
                }

                try
                {
                    // Convert.ToInt32 accepts a stored DWORD or a numeric string; text that is not
                    // a number throws and is treated as no override.
                    var minutes = Convert.ToInt32(value);
                    // Negative values fall through to the final null return, while zero is
                    // accepted as a margin.
                    if (minutes >= 0)
                    {
                        logDebug?.Invoke($"Unified Login refresh margin registry override is active: {minutes} minutes.");
                        return TimeSpan.FromMinutes(minutes);
                    }
                }
                catch
                {
                    return null;
                }
            }

            return null;
        }
    }
}
