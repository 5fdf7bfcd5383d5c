/*
 * Holds the identity constants of the application logic component and combines them into one
 * ComponentReference, built once during static initialization.
 */
using System;
using Melnotro.Infrastructure.Components;

namespace Melnotro.ActiveManufacturing.Components
{
    public static class AmfAppLogicComponentReferences
    {
        public const string AmfAppLogicComponentId = "{802FC038-D814-4140-A8D5-0BE220561D85}";
        public const string AmfAppLogicComponentVersion = "1.0.0.0";

        public const string AmfAppLogicComponentName = "AmfAppLogic";
        public const string AmfAppLogicComponentDescription = "Active Manufacturing Application Logic";

        /// <summary>
        /// Guid.Parse and Version.Parse run in the static initializer, so a malformed constant
        /// would surface as a TypeInitializationException on first use of the class.
        /// </summary>
        public static readonly ComponentReference AmfAppLogicComponent = new ComponentReference(
            id: new ComponentId(Guid.Parse(AmfAppLogicComponentId), Version.Parse(AmfAppLogicComponentVersion)),
            name: AmfAppLogicComponentName,
            description: AmfAppLogicComponentDescription);
    }
}
