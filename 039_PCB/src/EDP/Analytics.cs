/*
 * Builds dotted scope strings from the current server and workspace connection state and sends
 * feature usage, numeric values and exception summaries to an analytics monitor reached through
 * the global client. Every tracking method first resolves the monitor and checks that it is
 * enabled, so calls are silently dropped when the client, its API or the monitor is missing or
 * tracking is off. GetScope supplies the prefix that the other helpers join to a sub-scope with a
 * dot.
 */
using System;
using DXP;

namespace EDP
{

    public static class Analytics
    {
        /// <summary>
        /// Returns one of two fixed labels when connected to a server, chosen by whether a
        /// workspace is also connected, and an empty string when there is no server connection.
        /// </summary>
        public static string GetScope()
        {
            if ( Utils.IsConnectedToServer() )
            {
                if ( !Utils.IsConnectedToWorkspace() )
                    return "EVS";

                return "A365";
            }

            return string.Empty;
        }

        private static string GetFullScope( string subScope )
        {
            var scope = GetScope();

            if ( !string.IsNullOrEmpty( scope ) )
                return scope + "." + subScope;

            return subScope;
        }

        /// <summary>
        /// Gives the same result as GetFullScope: with the "EVS" scope and input "Pcb" it returns
        /// "EVS.Pcb", and with no server connection just "Pcb".
        /// </summary>
        public static string ConcatScope( string scope )
        {
            var preScope = GetScope();

            if ( !string.IsNullOrEmpty( preScope ) )
                preScope += ".";

            return preScope + scope;
        }

        /// <summary>
        /// False when any link of the null-conditional chain is null, so callers never dereference
        /// a missing monitor.
        /// </summary>
        static bool GetMonitor( out DXP.IAnalyticsMonitor monitor )
        {
            monitor = DXP.GlobalVars.Client?.GetClientAPI()?.GetAnalyticsMonitor();
            return monitor != null;
        }

        /// <summary>
        /// Sends the bare scope, which is empty when not connected, unlike the overloads below that
        /// join a sub-scope to it.
        /// </summary>
        public static void TrackFeature( string feature )
        {
            if ( GetMonitor( out var monitor ) && monitor.GetEnabled() )
                monitor.TrackFeature( GetScope(), feature );
        }

        public static void TrackServerScopeFeature( string subScope, string feature )
        {
            if ( GetMonitor( out var monitor ) && monitor.GetEnabled() )
                monitor.TrackFeature( GetFullScope( subScope ), feature );
        }

        public static void TrackServerScopeFeature( string subScope, string feature, int value )
        {
            if ( GetMonitor( out var monitor ) && monitor.GetEnabled() )
                monitor.TrackFeatureValue( GetFullScope( subScope ), feature, value );
        }

        public static void TrackFeatureException( string scope, string feature, Exception exception )
        {
            if ( exception == null )
                return;

            if ( GetMonitor( out var monitor ) && monitor.GetEnabled() )
            {
                // Example: server without workspace, scope "Pcb" and feature "Load" give
                // "EVS.Pcb.Load"; an InvalidOperationException whose message has lines "a" and "b"
                // is sent as "InvalidOperationException.a;b", and a null message as
                // "InvalidOperationException.".
                string actualScope = ConcatScope( scope ) + "." + feature;
                string value = exception.Message?.Replace( Environment.NewLine, ";" ) ?? string.Empty;
                value = exception.GetType().Name + "." + value;
                monitor.TrackFeature( actualScope, value );
            }
        }
    }
}
