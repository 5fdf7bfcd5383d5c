/*
 * Sends integer performance measurements under a "Performance" sub-scope of the current analytics
 * scope, using the global analytics monitor directly rather than the client API chain.
 */
using EDP;

namespace EDP
{
    public static class PerformanceAnalytics
    {
        public static string GetPerformanceScope()
        {
            var scope = Analytics.GetScope();

            if ( !string.IsNullOrEmpty( scope ) )
                scope += ".";

            return scope + "Performance";
        }

        public static void TrackFeatureValuePerformance( string argFeature, int argValue )
        {
            var monitor = DXP.GlobalVars.AnalyticsMonitor;
            // A null monitor compares unequal to true, so it is treated exactly like a disabled
            // one.
            if ( monitor?.GetEnabled() != true )
                return;

            monitor.TrackFeatureValue( GetPerformanceScope(), argFeature, argValue );
        }
    }
}
