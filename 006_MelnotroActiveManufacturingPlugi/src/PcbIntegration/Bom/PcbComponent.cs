/*
 * Takes a snapshot of one board component as a flat map from parameter name to value, which the
 * BOM builder uses for grouping and columns. A fixed set of built-in properties is filled first,
 * then the component's own parameters are added, all read once at construction.
 */
using System.Collections.Generic;
using PCB;

namespace Melnotro.ActiveManufacturing.Plugin.PcbIntegration.Bom
{
    class PcbComponent : IBomComponent
    {
        private readonly IPCB_Component component;

        public PcbComponent(IPCB_Component component)
        {
            this.component = component;
            Parameters = new Dictionary<string, string>()
            {
                {"Comment", component.GetState_Comment().GetState_Text()},
                {"Description", component.GetState_SourceDescription()},
                {"Design Item ID", component.GetState_SourceCompDesignItemID()},
                {"Source", component.GetState_SourceComponentLibrary()},
                {"Height", component.GetState_Height().ToString()},
                {"Footprint", component.GetState_FootprintConfiguratorName()},
                {"Library", component.GetState_SourceFootprintLibrary()},
                {"Footprint Description", component.GetState_FootprintDescription()}
            };
            // Component parameters are written through the indexer, so one named like a built-in
            // key such as "Comment" replaces the built-in value instead of throwing.
            var primitiveParams = component as IPCB_PrimitiveParameters;
            for (int i = 0; i < primitiveParams.Count(); i++)
            {
                var param = primitiveParams.GetParameterByIndex(i);
                this.Parameters[param.GetName()] = param.GetValue();
            }
        }

        public IDictionary<string, string> Parameters { get; }

        /// <summary>
        /// The designator is read live from the board component on each access, not taken from the
        /// snapshot.
        /// </summary>
        public string Designator => component.GetState_SourceDesignator();

        public string GetParamValue(string paramName)
        {
            // An unknown name returns an empty string, which grouping then compares like any other
            // value.
            if (Parameters.ContainsKey(paramName))
                return Parameters[paramName];

            return string.Empty;
        }
    }
}
