/*
 * Builds a bill of materials straight from a compiled project. It reads the flattened document's
 * components and keeps the fitted ones with their variant-adjusted parameters. It then collects
 * every parameter name seen and groups components whose GroupBy values match into one item each.
 * The constructor runs these three steps in that order, because the later two both read the
 * component list that the first one fills.
 */
namespace Melnotro.ActiveManufacturing.Plugin.PcbIntegration.Bom
{
    using System.Collections.Generic;

    using EDP;

    internal class ProjectBom : IBom
    {
        private readonly IProject project;
        private readonly IProjectVariant projectVariant;
        private readonly IList<ProjectComponent> components;

        public ProjectBom(IProject project, IList<string> groupBy)
        {
            this.project = project;
            this.GroupBy = groupBy;
            this.Source = BomSource.Project;

            // Everything below tolerates a null projectVariant: the ?. then yields a null
            // variation, which IsFitted treats as fitted and ProjectComponent treats as the
            // component's own parameters.
            this.projectVariant = this.project.DM_CurrentProjectVariant();

            this.components = new List<ProjectComponent>();
            this.ParamNames = new List<string>();
            this.Items = new List<IBomItem>();

            this.GenerateComponents();
            this.GenerateParamNames();
            this.GroupComponents();
        }

        public IList<string> ParamNames { get; }
        public IList<IBomItem> Items { get; }
        public IList<string> GroupBy { get; }
        public BomSource Source { get; }

        private void GenerateComponents()
        {
            // Compiles only when the project reports that it needs it, so the flattened document
            // read next reflects the project's current state.
            if (this.project.DM_NeedsCompile())
            {
                this.project.DM_Compile();
            }

            IDocument flattenedDocument = this.project.DM_DocumentFlattened();

            for (int i = 0; i < flattenedDocument.DM_ComponentCount(); i++)
            {
                IComponent component = flattenedDocument.DM_Components(i);
                IComponentVariation componentVariation =
                    this.projectVariant?.DM_FindComponentVariationByUniqueId(component.DM_UniqueId());

                if (this.IsFitted(component, componentVariation))
                {
                    this.components.Add(new ProjectComponent(component, componentVariation));
                }
            }
        }

        private void GenerateParamNames()
        {
            // Designator and Quantity lead the list. After them, each component's parameter names
            // are appended in first-seen order with duplicates skipped. For example, R1 {Comment,
            // Value} and C1 {Value, Voltage} give Designator, Quantity, Comment, Value, Voltage.
            this.ParamNames.Add("Designator");
            this.ParamNames.Add("Quantity");

            foreach (ProjectComponent component in this.components)
            {
                foreach (KeyValuePair<string, string> keyValuePair in component.Parameters)
                {
                    if (!this.ParamNames.Contains(keyValuePair.Key))
                    {
                        this.ParamNames.Add(keyValuePair.Key);
                    }
                }
            }
        }

        /// <summary>
        /// Each component not yet placed starts a new item, and every later unplaced component
        /// whose values match on all GroupBy names joins it. Values come from GetParamValue, so a
        /// parameter missing on both sides compares equal as an empty string. With GroupBy
        /// {Comment}, R1 "10k", R2 "1k" and R3 "10k" give items {R1, R3} and {R2}. An empty GroupBy
        /// puts every component into one item.
        /// </summary>
        private void GroupComponents()
        {
            var processedComponents = new List<ProjectComponent>();

            for (var i = 0; i < this.components.Count; i++)
            {
                ProjectComponent component = this.components[i];
                // Contains uses reference equality here, since ProjectComponent does not override
                // Equals, so each component object is placed in exactly one item.
                if (!processedComponents.Contains(component))
                {
                    var bItem = new BomItem();
                    bItem.AddComponent(component);
                    processedComponents.Add(component);

                    for (var j = i + 1; j < this.components.Count; j++)
                    {
                        ProjectComponent projComponent = this.components[j];
                        if (!processedComponents.Contains(projComponent))
                        {
                            var eqParams = true;
                            foreach (string paramName in this.GroupBy)
                            {
                                if (component.GetParamValue(paramName) != projComponent.GetParamValue(paramName))
                                {
                                    eqParams = false;
                                    break;
                                }
                            }

                            if (eqParams)
                            {
                                bItem.AddComponent(projComponent);
                                processedComponents.Add(projComponent);
                            }
                        }
                    }

                    this.Items.Add(bItem);
                }
            }
        }

        /// <summary>
        /// Graphical, hardware, mechanical and unknown kinds are never fitted. Any other component
        /// counts as fitted unless its variation kind is eVariationKind_Unitemplated; a null
        /// variation compares unequal, so it counts as fitted.
        /// </summary>
        private bool IsFitted(IComponent compnent, IComponentVariation componentVariation)
        {
            TComponentKind componentKind = compnent.DM_ComponentKind();
            if (componentKind == TComponentKind.eGraphical ||
                componentKind == TComponentKind.eHardware ||
                componentKind == TComponentKind.eMechanical ||
                componentKind == TComponentKind.eUnknown)
            {
                return false;
            }

            return componentVariation?.DM_VariationKind() != TVariationKind.eVariationKind_Unitemplated;
        }
    }
}
