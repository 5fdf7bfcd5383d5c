/*
 * Implements the analytics interface for export by forwarding event and value tracking to the
 * host's analytics monitor under the fixed feature name CoDesigner. The remaining properties are
 * plain storage, enabled is fixed, and Start and Stop do nothing.
 */
using System;
using System.ComponentModel.Composition;
using DXP;
using Melnotro.Designer.Mechatronic.Contracts.Analitycs;

namespace Melnotro.Designer.Mechatronic.Platform.Services.Analitycs
{
    [Export(typeof(IAnalyticsService))]    
    public class AnalyticsService : IAnalyticsService
    {
        public string ProductVersion { get; set; }
        public string MCADType { get; set; }
        public string MCADVersion { get; set; }
        public bool? IsOnPermServer { get; set; }
        public bool? IsMelnotroUser { get; set; }
        public string PdmName { get; set; }
        public string Organisation { get; set; }
        public string UserId { get; set; }
        public string UserName { get; set; }
        public string UserEmail { get; set; }
        /// <summary>
        /// Always reports enabled, and assigned values are discarded.
        /// </summary>
        public bool IsEnabled { get => true; set { } }
        public string InstallationID => "";

        public void Start()
        {
        }

        public void Stop()
        {
        }

        public void TrackEvent(string eventId)
        {
            // Replace removes every occurrence of "CoDesigner.", so "CoDesigner.Export" is tracked
            // as "Export".
            GlobalVars.AnalyticsMonitor.TrackFeature("CoDesigner", eventId.Replace("CoDesigner.", ""));
        }
        public void TrackValue(string valueId, long value)
        {
            // The long is narrowed to int by a cast, so values outside the int range are not
            // passed on intact.
            GlobalVars.AnalyticsMonitor.TrackFeatureValue("CoDesigner", valueId.Replace("CoDesigner.", ""), (int)value);
        }
    }
}
