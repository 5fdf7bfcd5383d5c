/*
 * Holds one component's identity constants and combines them into a single static
 * ComponentReference built from a GUID, a version, a name and a description.
 */
using System;
using Melnotro.Infrastructure.Components;

namespace Melnotro.ActiveManufacturing.Components
{
    /// <summary>
    /// Defines component references for the AmfDxpPanelModule component.
    /// </summary>
    public static class AmfDxpPanelModuleComponentReferences
    {
        public const string AmfDxpPanelModuleComponentId = "{24634ABE-83B2-4D41-B1DD-31EDBF2A8942}";

        public const string AmfDxpPanelModuleComponentVersion = "1.0.0.0";

        public const string AmfDxpPanelModuleComponentName = "AmfPanelDxpModule";

        public const string AmfDxpPanelModuleComponentDescription = "AMF Panel for Altum Designer";

        /// <summary>
        /// Represents a reference to the AmfDxpPanelModule component.
        /// </summary>
        public static readonly ComponentReference AmfDxpPanelModuleComponent =
            new ComponentReference(new ComponentId(new Guid(AmfDxpPanelModuleComponentId), new Version(AmfDxpPanelModuleComponentVersion)),
                AmfDxpPanelModuleComponentName,
                AmfDxpPanelModuleComponentDescription);
    }
}
