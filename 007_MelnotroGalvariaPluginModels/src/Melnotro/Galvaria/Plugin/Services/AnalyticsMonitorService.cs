/*
 * Forwards usage tracking calls to the host's analytics monitor under one fixed scope, dropping
 * each call whenever the monitor is absent or reports itself disabled.
 */
using Melnotro.Galvaria.Contracts.Services;
using DXP;

namespace Melnotro.Galvaria.Plugin.Services
{
    internal sealed class AnalyticsMonitorService : IAnalyticsMonitorService
    {
        /// <summary>
        /// Resolved once, when the type is first initialized, from the global client; it may be
        /// null, which the per-call checks allow for.
        /// </summary>
        private static readonly IAnalyticsMonitor Monitor = IClientAPI_InterfaceHelper.GetAnalyticsMonitor(IClientHelper.GetClientAPI(GlobalVars.Client));
        private static readonly string Scope = "GalvariaPanel";

        public void TrackFeature(string feature)
        {
            // Comparing with != true treats both a null monitor and a false result as disabled, so
            // tracking is skipped in either case.
            if (Monitor?.GetEnabled() != true)
            {
                return;
            }

            Monitor?.TrackFeature(Scope, feature);
        }

        public void TrackFeatureStart(string feature)
        {

            if (Monitor?.GetEnabled() != true)
            {
                return;
            }

            Monitor?.TrackFeatureStart(Scope, feature);
        }

        public void TrackFeatureStop(string feature)
        {

            if (Monitor?.GetEnabled() != true)
            {
                return;
            }

            Monitor?.TrackFeatureStop(Scope, feature);
        }

        public void TrackFeatureCancel(string feature)
        {
            if (Monitor?.GetEnabled() != true)
            {
                return;
            }

            Monitor?.TrackFeatureCancel(Scope, feature);
        }
        
        public void TrackValue(string name, int value)
        {
           if(Monitor?.GetEnabled() != true)
            {
                return;
            }

            Monitor?.TrackFeatureValue(Scope, name, value);
        }

        public void TrackValueBoolean(string name, bool value)
        {
            if (Monitor?.GetEnabled() != true)
            {
                return;
            }

            // No null-conditional is needed here, since the guard above already returned when
            // Monitor was null.
            Monitor.TrackFeatureBoolean(Scope, name, value);
        }
    }
}
