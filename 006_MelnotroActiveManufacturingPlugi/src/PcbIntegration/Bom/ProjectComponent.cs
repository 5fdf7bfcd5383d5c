/*
 * Holds one project component's designator and a name-to-value map of its parameters. Values come
 * from its variation when there is one, and from the component itself otherwise.
 */
namespace Melnotro.ActiveManufacturing.Plugin.PcbIntegration.Bom
{
    using System;
    using System.Collections.Generic;

    using EDP;

    internal class ProjectComponent : IBomComponent
    {
        private readonly IComponent component;

        public ProjectComponent(IComponent component, IComponentVariation componentVariation)
        {
            this.component = component;
            this.Parameters = new Dictionary<string, string>();

            // With no variation, all of the component's own parameters are copied; Dictionary.Add
            // throws if two of them share a name.
            if (componentVariation == null)
            {
                int cnt = ((IDMObject)component).DM_ParameterCount();
                for (int i = 0; i < cnt; i++)
                {
                    IParameter parameter = ((IDMObject)component).DM_Parameters(i);
                    this.Parameters.Add(parameter.DM_Name(), parameter.DM_Value());
                }
            }
            else
            {
                // Varied values go in first. Only for an in-library variation are the component's
                // remaining parameters added, and they never override a varied value. For example,
                // a variation Value=4k7 on a component with Value=10k and Footprint=0603 gives
                // Value=4k7 and Footprint=0603. Other variation kinds keep only the varied
                // parameters.
                int cnt = componentVariation.DM_VariationCount();
                for (int i = 0; i < cnt; i++)
                {
                    IParameterVariation paramVariation = componentVariation.DM_Variations(i);
                    this.Parameters.Add(paramVariation.DM_ParameterName(), paramVariation.DM_VariedValue());
                }

                if (componentVariation.DM_VariationKind() == TVariationKind.eVariationKind_InLibrary)
                {
                    cnt = ((IDMObject)component).DM_ParameterCount();
                    for (int i = 0; i < cnt; i++)
                    {
                        IParameter parameter = ((IDMObject)component).DM_Parameters(i);
                        string paramName = parameter.DM_Name();
                        if (!this.Parameters.ContainsKey(paramName))
                        {
                            this.Parameters.Add(paramName, parameter.DM_Value());
                        }
                    }
                }
            }
        }

        public IDictionary<string, string> Parameters { get; }
        public string Designator => this.component.DM_PhysicalDesignator();

        /// <summary>
        /// A missing name yields an empty string rather than throwing, and ProjectBom's grouping
        /// relies on this when comparing components.
        /// </summary>
        public string GetParamValue(string paramName)
        {
            return this.Parameters.ContainsKey(paramName) ? this.Parameters[paramName] : String.Empty;
        }
    }
}
